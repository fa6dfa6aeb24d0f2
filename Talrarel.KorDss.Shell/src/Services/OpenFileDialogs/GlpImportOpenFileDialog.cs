/*
 * Sets up a file picker that lets the user select several .gxml GLP files at once, shown under a
 * translated label.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Helpers;

namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    public class GlpImportOpenFileDialog : OpenFileDialogAdapter, IGlpImportOpenFileDialog
    {
        public GlpImportOpenFileDialog(IShellTranslations translations)
        {
            Multiselect = true;
            Filter = translations.ProDSSGLPFiles + "|*.gxml";
        }
    }
}
