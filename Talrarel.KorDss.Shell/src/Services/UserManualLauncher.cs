/*
 * Opens the user manual for the current language, falling back to the English manual, and queues a
 * not-found message when neither file exists.
 */
using System.IO;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Services
{
    public class UserManualLauncher : IUserManualLauncher
    {
        private readonly IPopupManager _popupManager;
        private readonly IUserManualFilePathProvider _userManualFilePathProvider;
        private readonly IShellTranslations _shellTranslations;
        private readonly IProcessWrapper _processWrapper;

        public UserManualLauncher(
            IPopupManager popupManager, 
            IUserManualFilePathProvider userManualFilePathProvider,
            IShellTranslations shellTranslations,
            IProcessWrapper processWrapper)
        {
            _popupManager = popupManager;
            _userManualFilePathProvider = userManualFilePathProvider;
            _shellTranslations = shellTranslations;
            _processWrapper = processWrapper;
        }

        public void Launch()
        {
            var helpFilePath = _userManualFilePathProvider.GetCurrentLanguagesHelpFilePath();

            // The fallback is taken only when the current-language file is missing; the English
            // path is then checked again below.
            if (!File.Exists(helpFilePath))
            {
                helpFilePath = _userManualFilePathProvider.GetEnglishLanguageHelpFilePath();
            }

            // This check applies to whichever path remains after the fallback.
            if (File.Exists(helpFilePath))
            {
                _processWrapper.Start(helpFilePath);
            }
            else
            {
                // Reached only when neither the current-language file nor the English file exists.
                _popupManager.EnqueueOkMessage(_shellTranslations.UserManualNotFound_extra, _shellTranslations.TheUserManualCannotBeLocated2);
            }
        }
    }
}
