using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Modules.Instrument.Models;
using Talrarel.KorDss.Modules.Instrument.Services;
using Talrarel.KorDss.Modules.Instrument.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    [Collection("module")]
    public class NetworkMapTests
    {
        [Fact]
        public void TheMapListsTheHandheldItsBulkheadAndItsSensorsWithTheirQcScoresAndCalibrations()
        {
            using (var host = new ModuleHost())
            {
                var manager = new NetworkManager(host.Shell, null);

                manager.CreateNewNetworkMap(host.ConnectAndMap());

                var handheld = Assert.Single(manager.MainList);
                var bulkhead = Assert.Single(handheld.BulkheadDescriptionCollection);
                // The barometer has no QC record (NotStarted), which ranks above every score, so the
                // handheld and its bulkhead show the lowest sensor score.
                Assert.Equal(new object[] { "ProDSS", "10H100001", QcScore.Warning, ParamCode.Baro_mmHg, "10B200002", QcScore.Warning },
                    new object[] { handheld.Description, handheld.SerialNumber, handheld.SmartQCScore, Assert.Single(handheld.ParamInfoCollection).CalParm, bulkhead.SerialNumber, bulkhead.SmartQCScore });
                Assert.Equal(
                    new[] { $"10D300003 {QcScore.Good} {ParamCode.ODOSat} 2", $"10C300004 {QcScore.Warning} {ParamCode.Cond_us_cm} 3", $"10E300005 {QcScore.Good} {ParamCode.Depth_m} 4", $"10F300006 {QcScore.Good} {ParamCode.Turb_FNU} 5" },
                    bulkhead.SensorDescriptionCollection.Select(s => s.SerialNumber + " " + s.SmartQCScore + " " + string.Join(",", s.ParamInfoCollection.Select(p => p.CalParm + " " + p.LastCalibrationDate?.Day))));
            }
        }

        [WpfFact]
        public void SelectingASensorListsItsCalibratedParametersAndOpensItsSettingsPanel()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var host = new ModuleHost())
                {
                    host.StartModule();
                    var map = host.Container.Resolve<InstrumentMapViewModel>();
                    host.ConnectAndMap();
                    var ct = map.MainList[0].BulkheadDescriptionCollection[0].SensorDescriptionCollection.Single(s => s.SerialNumber == "10C300004");

                    map.SensorDescriptionSelected(ct);

                    Assert.Equal(new DateTime(2024, 3, 3, 9, 0, 0).ToString(), Assert.Single(map.SensorCalParmList).SensorCalDateStr);
                    Assert.Equal(Visibility.Visible, map.CTConfigViewModel.CTConfigVis);
                    Assert.True(map.ApplySensorSettingCmd.CanExecute(null));
                }
            });
        }

        [Fact]
        public void AnUpdateReachesASensorOnALaterBulkhead()
        {
            var manager = new NetworkManager(new RecordingShell(), null);
            var handheld = new HandheldDescriptionViewModel { Address = 1 };
            var first = new BulkheadDescriptionViewModel { Address = 2 };
            first.SensorDescriptionCollection.Add(new SensorDescriptionViewModel(null) { Address = 3, SerialNumber = "a" });
            var second = new BulkheadDescriptionViewModel { Address = 4 };
            var sensor = new SensorDescriptionViewModel(null) { Address = 5, SerialNumber = "b", SmartQCScore = QcScore.Good };
            var odo = new ParamInfo { CalParm = ParamCode.ODOSat };
            sensor.ParamInfoCollection.Add(odo);
            second.SensorDescriptionCollection.Add(sensor);
            handheld.BulkheadDescriptionCollection.Add(first);
            handheld.BulkheadDescriptionCollection.Add(second);
            manager.MainList.Add(handheld);
            var calibrated = new DateTime(2024, 5, 6, 7, 8, 9);

            manager.UpdateNetworkMap(new List<DeviceMapInformation>
            {
                new DeviceMapInformation { Address = 5, DeviceType = ProbeType.ODO_Exo, Param = ParamCode.ODOSat, QCScore = QcScore.Warning, CalibrationDate = calibrated, FirmwareVersion = "2.1.0" },
                new DeviceMapInformation { Address = 4, DeviceType = ProbeType.Bulkhead_4Port_L3, FirmwareVersion = "3.0.0" }
            });

            Assert.Equal(new object[] { QcScore.Warning, calibrated, "2.1.0", "3.0.0" }, new object[] { sensor.SmartQCScore, odo.LastCalibrationDate, sensor.FirmwareVersion, second.FirmwareVersion });
        }
    }
}
