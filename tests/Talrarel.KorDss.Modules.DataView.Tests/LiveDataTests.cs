using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Unity;
using Xunit;
using IMessenger = GalaSoft.MvvmLight.Messaging.IMessenger;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The live data jobs, the module started as the shell starts it and the stand-in handheld
    /// connected through the shell's connection manager; the ribbon's commands run as its buttons
    /// give them.
    /// </summary>
    public class LiveDataTests : DataViewRig
    {
        private readonly ShellStandIn _shell = new ShellStandIn();
        private readonly StandInConnection _device;
        private readonly IUnityContainer _container;
        private readonly ViewDataRibbonTabViewModel _ribbon;
        private readonly LiveDataViewModel _liveData;
        private readonly List<string> _told = new List<string>();

        public LiveDataTests()
        {
            _device = new StandInConnection(_shell);
            _container = StartModule(_shell, _device.Manager);
            var messenger = _container.Resolve<IMessenger>();
            messenger.Register<MeasurementRecordingStartingMessage>(this, m => _told.Add("starting"));
            messenger.Register<MeasurementRecordingStoppingMessage>(this, m => _told.Add("stopping"));
            _ribbon = _container.Resolve<ViewDataRibbonTabViewModel>();
            _liveData = _container.Resolve<LiveDataViewModel>();
        }

        [Fact]
        public void Connected_TheRowsHoldTheStandInsParameters_AndAChangedValueShowsInTheNextReadingsRow()
        {
            _device.Connect();

            var temperature = Row(ParamCode.Temp_C);
            StandInConnection.Await(() => temperature.Measurements.Count == 1, "no first reading");
            Assert.Equal(new[] { "15C301001", "15D302002", "15H100123" }, new[] { temperature, Row(ParamCode.ODOSat), Row(ParamCode.Baro_mmHg) }.Select(x => x.SensorSerialNumber));
            _device.Temperature.Value = 23.5f;

            _ribbon.SetMeasurementIntervalCommand.Execute(null);

            StandInConnection.Await(() => temperature.Measurements.Count == 2, "no reading when the interval was set");
            Assert.Equal(new[] { 23.5, 21.5, 23.5, 22.5 }, new[] { temperature.CurrentValue, temperature.MinValue, temperature.MaxValue, temperature.Average });
            Assert.Equal(new[] { 98.5, 760 }, new[] { Row(ParamCode.ODOSat).CurrentValue, Row(ParamCode.Baro_mmHg).CurrentValue });
            Assert.EndsWith("0:00:01", _ribbon.CurrentDataIntervalText);
        }

        [Fact]
        public void RecordingTwoReadingsAtAChosenSite_SavesOneSessionOfBothAtThatSite_AndTellsOfItsStartAndStop()
        {
            Sites.Save(new Site { Name = "North Pier", Description = "Jetty" });
            Sites.Save(new Site { Name = "South Dock" });
            _device.Connect();
            var temperature = Row(ParamCode.Temp_C);
            StandInConnection.Await(() => temperature.Measurements.Count == 1, "no first reading");
            var selectSite = (SelectSiteViewModel)_container.Resolve<ISelectSiteViewModel>();
            selectSite.OnNavigatedTo(null);
            selectSite.SiteNameSearch = "PIER";
            selectSite.SelectedSite = selectSite.FilteredDataList.Single();
            SelectSiteViewModel.CurrentSite = selectSite.SelectedSite.Model;
            selectSite.ApplyCommand.Execute(null);
            temperature.Measurements.CollectionChanged += (sender, e) =>
            {
                if (temperature.Measurements.Count == 3)
                {
                    _ribbon.StopRecordingCommand.Execute(null);
                }
            };

            _ribbon.StartRecordingCommand.Execute(null);
            _ribbon.SetMeasurementIntervalCommand.Execute(null);

            StandInConnection.Await(() => _ribbon.IsNotRecording, "the recording did not stop");
            var session = Sessions.GetAll().Single();
            Assert.Equal("Current Site: North Pier", _ribbon.CurrentSiteNameText);
            Assert.Equal("North Pier", session.State.Site.Name);
            Assert.Equal(new[] { 21.5, 21.5 }, session.MultiSensorParameterMeasurements.Select(x => x.SensorParameterMeasurements[new SensorParameter(ParamCode.Temp_C, "15C301001")]));
            Assert.Equal(new[] { "starting", "stopping" }, _told);
        }

        [Fact]
        public void CaptureSingle_SavesOneReadingAtTheDefaultSite()
        {
            _device.Connect();

            _ribbon.CaptureSingleMeasurementCommand.Execute(null);

            var session = Sessions.GetAll().Single();
            Assert.Equal("Default", session.State.Site.Name);
            Assert.Equal(98.5, session.MultiSensorParameterMeasurements.Single().SensorParameterMeasurements[new SensorParameter(ParamCode.ODOSat, "15D302002")]);
            Assert.True(_liveData.CaptureSingleTextDisplayTrigger);
            Assert.Empty(_told);
        }

        [Fact]
        public void WithNoHandheldConnected_TheLiveViewSaysSo_AndRecordingDoesNotStart()
        {
            _container.Resolve<IMessenger>().Send(new NavigateViewLiveDataMessage());

            Assert.Equal("Talrarel.KorDss.Modules.DataView.Views.LiveDataView", _shell.Navigations.Last());
            Assert.Equal(Visibility.Visible, _liveData.NoConnectedDevicesTextVisibility);
            Assert.False(_ribbon.StartRecordingCommand.CanExecute(null));
            _ribbon.StartRecordingCommand.Execute(null);
            Assert.True(_ribbon.IsNotRecording);
            Assert.False(_ribbon.CaptureSingleMeasurementCommand.CanExecute(null));
            Assert.Empty(_told);
        }

        [Fact]
        public void DisconnectingWhileRecording_SavesWhatWasRecorded_AndTheLiveViewSaysNoHandheld()
        {
            _device.Connect();
            var temperature = Row(ParamCode.Temp_C);
            StandInConnection.Await(() => temperature.Measurements.Count == 1, "no first reading");
            _ribbon.StartRecordingCommand.Execute(null);
            _ribbon.SetMeasurementIntervalCommand.Execute(null);
            StandInConnection.Await(() => temperature.Measurements.Count == 2, "no recorded reading");

            _device.Manager.DisconnectCurrentDevice();

            Assert.NotEmpty(Sessions.GetAll().Single().MultiSensorParameterMeasurements);
            Assert.Equal(new[] { "starting", "stopping" }, _told);
            Assert.Equal(Visibility.Visible, _liveData.NoConnectedDevicesTextVisibility);
            Assert.False(_ribbon.StartRecordingCommand.CanExecute(null));
        }

        public override void Dispose()
        {
            _device.Dispose();
            base.Dispose();
        }

        private ParameterDataGridRowItemViewModel Row(ParamCode parameter)
        {
            return _liveData.ParameterDataGridRows.Single(x => x.ParamCode == parameter);
        }
    }
}
