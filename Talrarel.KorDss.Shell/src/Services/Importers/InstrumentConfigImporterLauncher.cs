/*
 * Binds the instrument-config open-file dialog, thread launcher and import message sender to the
 * shared ImporterLauncher base, adding no logic of its own.
 */
using Talrarel.KorDss.Shell.Services.OpenFileDialogs;

namespace Talrarel.KorDss.Shell.Services.Importers
{
    public class InstrumentConfigImporterLauncher : ImporterLauncher, IInstrumentConfigImporterLauncher
    {
        /// <summary>
        /// All three dependencies pass unchanged to the base constructor, in dialog, thread
        /// launcher, sender order.
        /// </summary>
        public InstrumentConfigImporterLauncher(
            IInstrumentConfigImportOpenFileDialog openFileDialog,
            IThreadLauncher threadLauncher,
            ImportInstrumentConfigMessageSender messageSender)
            : base(openFileDialog, threadLauncher, messageSender)
        {
        }
    }
}
