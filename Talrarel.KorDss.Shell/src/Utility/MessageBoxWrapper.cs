/*
 * Shows a Windows Forms message box behind an interface and returns which button the user pressed.
 */
using System.Windows.Forms;

namespace Talrarel.KorDss.Shell.Utility
{
    class MessageBoxWrapper: IMessageBoxWrapper
    {
        public DialogResult Show(string message, string title)
        {
            return MessageBox.Show(message, title);
        }
    }
}
