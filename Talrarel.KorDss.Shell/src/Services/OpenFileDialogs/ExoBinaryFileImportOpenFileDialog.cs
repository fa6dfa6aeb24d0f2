/*
 * Sets up a file picker that lets the user select several binary measured-data files at once,
 * filtered to .bin under a translated label.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Helpers;

namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    public class ExoBinaryFileImportOpenFileDialog : OpenFileDialogAdapter, IExoBinaryFileImportOpenFileDialog
    {
        public ExoBinaryFileImportOpenFileDialog(IShellTranslations translations)
        {
            Multiselect = true;
            Filter = translations.ProDSSMeasuredDataFiles + "|*.bin";
        }
    }
}
