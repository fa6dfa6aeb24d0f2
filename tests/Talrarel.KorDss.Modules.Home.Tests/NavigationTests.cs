using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.Home.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The home tiles and the Home ribbon tab, and the messages the module answers.
    /// </summary>
    public class NavigationTests
    {
        [Fact]
        public void TilesAndRibbonButtons_SelectTheRibbonTabBeforeThePage()
        {
            using (var rig = new HomeRig())
            {
                var messenger = rig.Container.Resolve<IMessenger>();
                var sent = new List<string>();
                messenger.Register<object>(sent, true, message => sent.Add(message.GetType().Name));

                rig.Container.Resolve<IHomeViewModel>().NavigateToViewStaticDataCommand.Execute(null);
                rig.Container.Resolve<IHomeScreenRibbonTabViewModel>().NavManageSitesCmd.Execute(null);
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
