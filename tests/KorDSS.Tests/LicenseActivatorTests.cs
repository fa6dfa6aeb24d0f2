using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The licence key entry as the shell's container builds it. The licence check stays in force:
    /// no key is made here, so every key tried is refused.
    /// </summary>
    [Collection("data folder")]
    public class LicenseActivatorTests
    {
        [Theory]
        [InlineData("LICENSE_KEY_PLACEHOLDER")]
        [InlineData("not a licence key")]
        public void RefusedKey_ShowsTheInvalidKeyMessageAndKeepsTheFallbackFeatureSet(string key)
        {
            using (var rig = new ShellRig())
            {
                SettingsTests.MakeSettingsFolder(rig);
                var translations = rig.Container.Resolve<ShellTranslations>();
                var activator = rig.Container.Resolve<ILicenseActivatorViewModel>();
                activator.NewLicenseKeyText = key;

                activator.ApplyDataSelectionWindowDialog.Execute(null);

                Assert.Equal(new[] { translations.AnInvalidLicenseKeyWasEntered + ". " + translations.PleaseTryAgain_extra }, rig.Popups.OkMessages);
                Assert.Equal(FeatureSetType.Level3.DisplayName(), activator.LicenseModeStr);
                Assert.Equal("LICENSE_KEY_PLACEHOLDER", new SettingsManager(rig.Container.Resolve<ISettingsPersister>()).LicenseKey);
            }
        }
    }
}
