// Stand-in for Fluent.RibbonWindow: the window that hosts a ribbon; a plain WPF window.
using System.Windows;

namespace Fluent
{
    /// <summary>
    /// A window meant to hold a ribbon.
    /// </summary>
    public class RibbonWindow : Window
    {
    }
}
