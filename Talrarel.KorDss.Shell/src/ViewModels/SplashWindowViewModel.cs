/*
 * Builds the splash screen's version label by joining the translated version word and the assembly
 * version with one space.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Services;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public class SplashWindowViewModel : ISplashWindowViewModel
    {
        private readonly IAssemblyVersionProvider _assemblyVersionProvider;
        private readonly IShellTranslations _translations;

        public SplashWindowViewModel(IAssemblyVersionProvider assemblyVersionProvider, IShellTranslations translations)
        {
            _assemblyVersionProvider = assemblyVersionProvider;
            _translations = translations;
        }

        public string VersionText
        {
            // Rebuilt on each read; the class raises no change notification, so a binding keeps
            // whatever it first read.
            get { return _translations.Version + " " + _assemblyVersionProvider.AssemblyVersion; }
        }
    }
}
