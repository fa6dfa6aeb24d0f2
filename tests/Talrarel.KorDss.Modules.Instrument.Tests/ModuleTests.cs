using System.Threading;
using KorDss.TestSupport;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.Instrument.ViewModels;
using Talrarel.KorDss.Modules.Instrument.Views;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    [Collection("module")]
    public class ModuleTests
    {
        [WpfFact]
        public void TheStartedModuleShowsItsTabAndOnItsSelectionTheMap_WhileARecordingDisablesTheTab()
        {
            using (var host = new ModuleHost())
            {
                host.StartModule();
                var ribbon = host.Container.Resolve<InstrumentRibbonTabViewModel>();

                host.Messenger.Send(new NavigateToModuleMessage("Talrarel.KorDss.Modules.InstrumentConfig.Views.InstrumentConfigRibbonView"));
                host.Messenger.Send(new NavigateToModuleMessage(typeof(InstrumentRibbonTabView).ToString()));
                host.Messenger.Send(new MeasurementRecordingStartingMessage());
                var enabledWhileRecording = ribbon.InstrumentRibbonTabEnabled;
                host.Messenger.Send(new MeasurementRecordingStoppingMessage());

                Assert.Equal(new[] { typeof(InstrumentRibbonTabView).ToString() }, host.Shell.Ribbon);
                Assert.Equal(new[] { typeof(InstrumentMapView).ToString() }, host.Shell.MainArea);
                Assert.False(enabledWhileRecording);
                Assert.True(ribbon.InstrumentRibbonTabEnabled);
                Assert.Same(ribbon, host.Container.Resolve<IInstrumentRibbonTabViewModel>());
            }
        }

        [Fact]
        public void UpdateFirmwareIsOffUntilConnected_ThenUpdatesWhatNeedsIt_OrTellsAllIsUpToDate()
        {
            using (var host = new ModuleHost())
            {
                var command = host.Container.Resolve<InstrumentRibbonTabViewModel>().UpdateDeviceFirmwareCmd;
                var offBeforeConnecting = !command.CanExecute(null);
                host.Rig.Connect();

                command.Execute(null);
                host.Rig.DevicesNeedFirmwareUpdate = true;
                command.Execute(null);

                Assert.True(offBeforeConnecting);
                Assert.Equal(new[] { "All firmware is already up to date" }, host.Shell.Messages);
                Assert.True(SpinWait.SpinUntil(() => host.Rig.FirmwareUpdates == 1, 5000));
            }
        }
    }
}
