using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Shell.Settings;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The first start as the shell window runs it around the first-run wizard: the start is saved
    /// as done, the wizard's licence page tries its key (split on ';') and its Finish refreshes the
    /// feature set. The wizard itself is WPF.
    /// </summary>
    [Collection("data folder")]
    public class WizardTests
    {
        [Fact]
        public void TheFirstStart_IsSavedAsDone_AndAKeyRefusedOnTheWizardLeavesTheFallbackFeatureSet()
        {
            using (var rig = new ShellRig())
            {
                SettingsTests.MakeSettingsFolder(rig);
                var settings = rig.Container.Resolve<ISettingsManager>();
                Assert.True(settings.FirstTimeStartup);
                settings.FirstTimeStartup = false;
                settings.Save();

                var licence = rig.Container.Resolve<ILicenseFeatureSetManager>();
                string message;
                Assert.False(licence.TrySaveNewLicenseKey("not a licence key", ';', out message));
                Assert.False(licence.RefreshLicensedFeatureSet());

                Assert.Equal(FeatureSetType.Level3, licence.CurrentFeatureSetType);
                Assert.False(new SettingsManager(rig.Container.Resolve<ISettingsPersister>()).FirstTimeStartup);
            }
        }
    }
}
