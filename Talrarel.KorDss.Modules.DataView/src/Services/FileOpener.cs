/*
 * Opens a file by handing its path to Process.Start.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    using System.Diagnostics;

    internal class FileOpener : IFileOpener
    {
        public void OpenFile(string filename)
        {
            Process.Start(filename);
        }
    }
}
