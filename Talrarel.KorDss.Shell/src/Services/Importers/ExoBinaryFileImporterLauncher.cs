using Talrarel.KorDss.Shell.Services.OpenFileDialogs;

namespace Talrarel.KorDss.Shell.Services.Importers
{
    /// <summary>
    /// Launches the exo6 binary file import form.
    /// </summary>
    public class ExoBinaryFileImporterLauncher : ImporterLauncher, IExoBinaryFileImporterLauncher
    {
        /// <summary>
        /// Initializes a new instance of the ExoBinaryFileImporterLauncher class.
        /// </summary>
        public ExoBinaryFileImporterLauncher(IExoBinaryFileImportOpenFileDialog openFileDialog, IThreadLauncher threadLauncher, ImportExoBinaryFileMessageSender messageSender) : base(openFileDialog, threadLauncher, messageSender)
        {
        }
    }
}
