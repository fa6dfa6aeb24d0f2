using System;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Modules.Home.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The attached-handhelds panel of the home view and its items.
    /// </summary>
    public class PanelTests
    {
        private static AttachedHandheldListItemViewModel PlugInAndList(HomeRig rig, IAttachedHandheldsPanelViewModel panel)
        {
            rig.Bus.Plug(HomeRig.Port, rig.Handheld);
            HomeRig.WaitUntil(() => panel.HasAnyDevices, "the attached handheld did not appear in the panel");
            return panel.Handhelds.Single();
        }

        [WpfFact]
        public void Handheld_AppearsInThePanel_AndLeavesItWhenDetached()
        {
            // The panel's list finds the item to remove by Equals, which WPF answers by reference
            // and Mono's WindowsBase does not answer at all.
            WpfFactAttribute.HashByReference<AttachedHandheldListItemViewModel>();
            WpfFactAttribute.HashByReference<Talrarel.KorDss.Modules.Home.Domain.HandheldDevice>();
            using (var rig = new HomeRig())
            {
                var panel = rig.Container.Resolve<IAttachedHandheldsPanelViewModel>();
                var item = PlugInAndList(rig, panel);
                Assert.Equal("Lake Station", item.UnitID);
                Assert.Equal(rig.Handheld.SerialNumber, item.SerialNumber);

                rig.Bus.Unplug(HomeRig.Port);

                HomeRig.WaitUntil(() => !panel.HasAnyDevices, "the detached handheld stayed in the panel");
                Assert.Empty(panel.Handhelds);
            }
        }

        [WpfFact]
        public void ToggleConnection_ConnectsAndDisconnects_AndChangesTheButtonText()
        {
            using (var rig = new HomeRig())
            {
                var translations = rig.Container.Resolve<IHomeScreenTranslations>();
                var item = PlugInAndList(rig, rig.Container.Resolve<IAttachedHandheldsPanelViewModel>());
                Assert.Equal(translations.Connect, item.ToggleConnectionStateButtonText);
                Assert.False(item.IsStartDownloadButtonEnabled);

                item.ToggleConnectionStateCommand.Execute(null);
                HomeRig.WaitUntil(() => item.IsConnected, "the handheld did not connect");
                Assert.Equal(translations.Disconnect, item.ToggleConnectionStateButtonText);
                Assert.True(item.IsStartDownloadButtonEnabled);
                item.ToggleConnectionStateCommand.Execute(null);

                Assert.False(item.IsConnected);
                Assert.Equal(translations.Connect, item.ToggleConnectionStateButtonText);
            }
        }

        /// <summary>
        /// Entries with no QC record (the handheld's barometer, a sensor's derived parameters) are
        /// NotStarted, which the lesser-score rule passes over, so the header takes the sensor's score.
        /// </summary>
        [WpfFact]
        public void QcScoreUpdate_RecoloursTheHeader()
        {
            using (var rig = new HomeRig())
            {
                var time = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, time, true, QcScore.Good);
                var item = PlugInAndList(rig, rig.Container.Resolve<IAttachedHandheldsPanelViewModel>());
                Assert.Equal(QcScore.Null.DisplayColor(), item.HeaderBackgroundBrush.Color);

                item.ConnectCommand.Execute(null);
                HomeRig.WaitUntil(() => item.HeaderBackgroundBrush.Color == QcScore.Good.DisplayColor(), "the header did not take the QC colour");
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, time.AddDays(1), false, QcScore.Bad);
                rig.Timers.Tick();

                HomeRig.WaitUntil(() => item.HeaderBackgroundBrush.Color == QcScore.Bad.DisplayColor(), "a QC update did not recolour the header");
            }
        }
    }
}
