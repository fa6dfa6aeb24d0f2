using System.Windows;

namespace Talrarel.KorDss.Shell.Helpers
{
    /// <summary>
    /// A plain window behind IWindow: the shell fills it with the first-start wizard.
    /// </summary>
    public class WindowWrapper : Window, IWindow
    {
    }
}
