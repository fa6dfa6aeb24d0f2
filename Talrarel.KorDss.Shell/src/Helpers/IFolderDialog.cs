/*
 * Folder picker: read SelectedPath after ShowDialog returns its Windows Forms DialogResult.
 */
using System.Windows.Forms;

namespace Talrarel.KorDss.Shell.Helpers
{
    public interface IFolderDialog
    {
        DialogResult ShowDialog();
        string SelectedPath { get; }
    }
}
