/*
 * Adapts the shared importer launcher to GLP imports by passing its GLP-specific file dialog,
 * thread launcher and message sender to the base class.
 */
using Talrarel.KorDss.Shell.Services.OpenFileDialogs;


namespace Talrarel.KorDss.Shell.Services.Importers
{
    public class GlpImporterLauncher : ImporterLauncher, IGlpImporterLauncher
    {
        /// <summary>
        /// Adds no logic of its own, so all launch behaviour comes from ImporterLauncher.
        /// </summary>
        public GlpImporterLauncher(IGlpImportOpenFileDialog openFileDialog, IThreadLauncher threadLauncher, ImportGlpMessageSender messageSender)
            : base( openFileDialog, threadLauncher, messageSender )
        {
        }
    }
}
