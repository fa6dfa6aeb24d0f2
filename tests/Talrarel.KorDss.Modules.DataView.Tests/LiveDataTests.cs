using System;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.Controllers;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// Live data from the module's live data controller, the stand-in handheld connected through
    /// the shell's connection manager; the controller is called as the ribbon's buttons call it.
    /// </summary>
    [Collection("data folder")]
    public class LiveDataTests
    {
        private static readonly SensorParameter CtTemperature = new SensorParameter(ParamCode.Temp_C, ExoLog.CtSerial);
        private readonly LiveDataScreen _screen = new LiveDataScreen();

        [Fact]
        public void Connected_ReadingsReachTheLiveModel_AndARecordingIsSavedAsOneSessionAtTheChosenSite()
        {
            using (var rig = new DataViewRig())
            {
                var controller = StartLiveData(rig);
                rig.Resolve<ISiteRepository>().Save(new Site { Name = "North Pier", Description = "Jetty" });
                controller.SetCurrentSite(rig.Resolve<ISiteRepository>().GetAll().Single());
                rig.Connect();
                DeviceJob.WaitUntil(() => Values().Count == 1, "no first reading");
                Assert.True(_screen.IsDeviceConnected);
                Assert.Equal(new[] { "15C301001", "15D302002", "15H100123" }, new[] { ParamCode.Temp_C, ParamCode.ODOSat, ParamCode.Baro_mmHg }.Select(p => _screen.Model.AvailableSensorParameters.Single(x => x.Parameter == p).SensorSerialNumber));
                rig.Temperature.Value = 23.5f;
                // Stopped on the collection's own thread at the third reading, the second recorded.
                Values().CollectionChanged += (sender, e) =>
                {
                    if (Values().Count == 3)
                    {
                        controller.StopRecording();
                    }
                };

                controller.StartRecording();
                controller.CollectionInterval = TimeSpan.FromSeconds(1);

                DeviceJob.WaitUntil(() => !controller.IsRecording, "the recording did not stop");
                Assert.Equal(new[] { 21.5, 23.5, 23.5 }, Values().Take(3));
                var session = rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>().GetAll().Single();
                Assert.Equal("North Pier", session.State.Site.Name);
                Assert.Equal(new[] { 23.5, 23.5 }, session.MultiSensorParameterMeasurements.Select(x => x.SensorParameterMeasurements[CtTemperature]));
                Assert.Equal(new[] { "message: starting", "screen: recording", "message: stopping", "screen: recorded" }, _screen.Log);
            }
        }

        [Fact]
        public void RecordSinglePoint_SavesOneReadingAsASessionOfItsOwn_AndWithNoHandheldNothingIsRecorded()
        {
            using (var rig = new DataViewRig())
            {
                var controller = StartLiveData(rig);
                // The site the ribbon sets until one is chosen.
                controller.SetCurrentSite(new Site { Name = "Default" });
                var sessions = rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>();

                Assert.False(controller.RecordSinglePoint());
                controller.StartRecording();
                Assert.False(controller.IsRecording);
                Assert.Empty(sessions.GetAll());
                rig.Connect();
                Assert.True(controller.RecordSinglePoint());

                var session = sessions.GetAll().Single();
                Assert.Equal("Default", session.State.Site.Name);
                Assert.Equal(98.5, session.MultiSensorParameterMeasurements.Single().SensorParameterMeasurements[new SensorParameter(ParamCode.ODOSat, "15D302002")]);
                Assert.Equal(new[] { "screen: single point" }, _screen.Log);
            }
        }

        [Fact]
        public void DisconnectingWhileRecording_SavesWhatWasRecorded_AndTellsTheScreenNoHandheldIsConnected()
        {
            using (var rig = new DataViewRig())
            {
                var controller = StartLiveData(rig);
                controller.SetCurrentSite(new Site { Name = "Default" });
                var connectionManager = rig.Connect();
                DeviceJob.WaitUntil(() => Values().Count == 1, "no first reading");
                controller.StartRecording();
                controller.CollectionInterval = TimeSpan.FromSeconds(1);
                DeviceJob.WaitUntil(() => Values().Count == 2, "no recorded reading");

                connectionManager.DisconnectCurrentDevice();

                Assert.NotEmpty(rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>().GetAll().Single().MultiSensorParameterMeasurements);
                Assert.Equal(new[] { "message: starting", "screen: recording", "message: stopping", "screen: recorded" }, _screen.Log);
                Assert.False(_screen.IsDeviceConnected);
                Assert.False(controller.IsCollecting);
            }
        }

        /// <summary>
        /// The live data controller as the module builds it, driving the test's screen; the
        /// recording messages it sends to the other modules are logged with what the screen is
        /// told.
        /// </summary>
        private ILiveDataController StartLiveData(DataViewRig rig)
        {
            rig.Services.Container.RegisterInstance<ILiveDataViewModel>(_screen);
            var messenger = rig.Resolve<IMessenger>();
            messenger.Register<MeasurementRecordingStartingMessage>(this, m => _screen.Log.Enqueue("message: starting"));
            messenger.Register<MeasurementRecordingStoppingMessage>(this, m => _screen.Log.Enqueue("message: stopping"));
            return rig.Resolve<ILiveDataController>();
        }

        /// <summary>
        /// The CT's temperatures in the live model's grid.
        /// </summary>
        private ObservableCollection<double> Values()
        {
            return _screen.Model.ParameterValueDictionary[CtTemperature];
        }
    }
}
