/*
 * Sets up a file picker that lets the user select several instrument configuration files at once,
 * limited to .cxml under a translated label.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Helpers;

namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    public class InstrumentConfigImportOpenFileDialog : OpenFileDialogAdapter, IInstrumentConfigImportOpenFileDialog
    {
        public InstrumentConfigImportOpenFileDialog(IShellTranslations translations)
        {
            Multiselect = true;
            Filter = translations.ProDSSConfigurationFiles + "|*.cxml";
        }
    }
}
