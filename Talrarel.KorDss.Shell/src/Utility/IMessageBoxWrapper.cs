/*
 * Declares showing a message with a title and returning the WinForms DialogResult.
 */
using System.Windows.Forms;

namespace Talrarel.KorDss.Shell.Utility
{
    public interface IMessageBoxWrapper
    {
        DialogResult Show(string message, string title);
    }
}
