using System.Collections.Generic;
using System.IO;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Home.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The Home ribbon tab (the home view's tiles call the same navigator, but the home view model
    /// needs WPF), and the messages the module answers.
    /// </summary>
    public class NavigationTests
    {
        /// <summary>
        /// The manual is looked for beside the program.
        /// </summary>
        [Fact]
        public void HelpAndSupport_OpenTheUserManualAndTheSupportPage_OrTellThatTheManualIsMissing()
        {
            var programDirectory = CommonConst.ExecutingAssemblyDirectoryName;
            using (var rig = new HomeRig())
            {
                try
                {
                    var ribbon = rig.Container.Resolve<IHomeScreenRibbonTabViewModel>();
                    CommonConst.ExecutingAssemblyDirectoryName = rig.Data.Path;
                    var manual = Path.Combine(rig.Data.Path, "KorDSS HTML Help_English.chm");

                    ribbon.GetHelpCmd.Execute(null);
                    File.WriteAllBytes(manual, new byte[0]);
                    ribbon.GetHelpCmd.Execute(null);
                    ribbon.ViewOnlineSupportCmd.Execute(null);

                    Assert.Equal(new[] { rig.Container.Resolve<IShellTranslations>().TheUserManualCannotBeLocated2 }, rig.Services.Popups.OkMessages);
                    Assert.Equal(new[] { manual, "http://www.support.example/support" }, rig.Processes.Started);
                }
                finally
                {
                    CommonConst.ExecutingAssemblyDirectoryName = programDirectory;
                }
            }
        }

        [Fact]
        public void NavigationButtons_SelectTheRibbonTabBeforeThePage()
        {
            using (var rig = new HomeRig())
            {
                var messenger = rig.Container.Resolve<IMessenger>();
                var sent = new List<string>();
                messenger.Register<object>(sent, true, message => sent.Add(message.GetType().Name));
                var ribbon = rig.Container.Resolve<IHomeScreenRibbonTabViewModel>();

                ribbon.NavViewStaticDataCmd.Execute(null);
                ribbon.NavManageSitesCmd.Execute(null);
                messenger.Unregister(sent);

                Assert.Equal(new[] { "NavigateToViewDataRibbonItemMessage", "NavigateViewStaticDataMessage", "NavigateToConfigInstrumentRibbonItemMessage", "NavigateManageSitesMessage" }, sent);
            }
        }

        [Fact]
        public void RecordingMessages_DisableTheRibbonTab_UntilTheRecordingStops()
        {
            using (var rig = new HomeRig())
            {
                var messenger = rig.Container.Resolve<IMessenger>();
                var ribbon = rig.Container.Resolve<IHomeScreenRibbonTabViewModel>();

                messenger.Send(new MeasurementRecordingStartingMessage());
                Assert.False(ribbon.HomeScreenRibbonEnabled);
                messenger.Send(new MeasurementRecordingStoppingMessage());
                Assert.True(ribbon.HomeScreenRibbonEnabled);
            }
        }
    }
}
