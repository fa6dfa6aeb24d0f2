using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.DataView.Services;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The user's answer to the save dialog (whose wrapper needs WPF) and the program that opens
    /// the written file (Windows' own): the dialog gives the file the test chose, or is cancelled
    /// when none; opened files are kept.
    /// </summary>
    internal sealed class ExportFileChoice : ISaveFileDialog, IFileOpener
    {
        public readonly List<string> Opened = new List<string>();

        public string InitialDirectory { get; set; }
        public bool AddExtension { get; set; }
        public bool CheckPathExists { get; set; }
        public string DefaultExt { get; set; }
        public string Filter { get; set; }
        public bool OverwritePrompt { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// The file the user will choose; none cancels the dialog.
        /// </summary>
        public string Choice { get; set; }

        public bool? ShowDialog()
        {
            FileName = Choice;
            return Choice != null;
        }

        public void OpenFile(string filename)
        {
            Opened.Add(filename);
        }
    }
}
