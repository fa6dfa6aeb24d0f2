using System.Collections.Generic;
using System.Windows.Forms;
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.KorDss.Shell.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The first-run wizard's view model as the shell window gets it. The stand-in wizard draws no
    /// buttons, so its Finish is run as the window's handler runs it.
    /// </summary>
    [Collection("data folder")]
    public class WizardTests
    {
        [Fact]
        public void PremiumModeWithARefusedKey_KeepsNextBlocked_AndFinishLeavesTheFallbackFeatureSet()
        {
            using (var rig = new ShellRig())
            {
                SettingsTests.MakeSettingsFolder(rig);
                var shown = new ShownMessageBoxes();
                rig.Container.RegisterInstance<IMessageBoxWrapper>(shown);
                var wizard = rig.Container.Resolve<IWizardViewModel>();
                wizard.ResetSettings();
                wizard.EnablePremiumMode = true;
                Assert.False(wizard.CanGoNext);

                wizard.NewLicenseKeyText = "not a licence key";
                wizard.SetLicenseCmd.Execute(null);

                Assert.False(wizard.CanGoNext);
                Assert.Equal(new[] { rig.Container.Resolve<ShellTranslations>().InvalidLicenseKeyEntered }, shown.Titles);
                var licence = rig.Container.Resolve<ILicenseFeatureSetManager>();
                Assert.False(licence.RefreshLicensedFeatureSet());
                Assert.Equal(FeatureSetType.Level3, licence.CurrentFeatureSetType);
            }
        }

        /// <summary>
        /// The message boxes the wizard would show, kept for the test to read.
        /// </summary>
        private sealed class ShownMessageBoxes : IMessageBoxWrapper
        {
            public readonly List<string> Titles = new List<string>();

            public DialogResult Show(string message, string title)
            {
                Titles.Add(title);
                return DialogResult.OK;
            }
        }
    }
}
