using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Modules.Instrument.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// Each settings panel, given the sensor's settings as the map reads them, sends what is typed
    /// to the stand-in sensor, read back here through the handheld.
    /// </summary>
    [Collection("module")]
    public class SensorSettingsTests
    {
        [Fact]
        public void CtAppliesTheReferenceTemperatureSpCondAndTds()
        {
            using (var host = new ModuleHost())
            {
                var ct = host.Container.Resolve<CTConfigViewModel>();
                ct.SetModel(host.ConnectAndMap().First(m => m.CTConfig != null).CTConfig);
                ct.IsCT20DegRefTempChecked = true;
                ct.CTSpCondStr = "1.5";
                ct.CTtdsConvStr = "0.64";

                ct.ApplyCurrentCTConfigSettings("10C300004");

                var sent = host.Rig.ConnectedDevice.GetCtConfig(InstrumentRig.Address("10C300004"));
                Assert.Equal(new object[] { CTReferenceTemp.Deg20, 1.5f, 0.64f }, new object[] { sent.SpCondReferenceTemp, sent.SpCond, sent.TdsConv });
                Assert.Equal(new[] { host.Translations.CTSettingsAppliedSuccessfully }, host.Shell.Messages);
            }
        }

        [Fact]
        public void DepthAppliesLatitudeOffsetAndAltitude_AndKeepsTheSensorsMounting()
        {
            using (var host = new ModuleHost())
            {
                var depth = host.Container.Resolve<DepthConfigViewModel>();
                depth.SetModel(host.ConnectAndMap().First(m => m.DepthConfig != null).DepthConfig);
                depth.DepthLatitudeStr = "12.5";
                depth.DepthOffsetStr = "0.25";
                depth.DepthAltitudeStr = "300";

                depth.ApplyCurrentDepthConfigSettings("10E300005");

                var sent = host.Rig.ConnectedDevice.GetDepthConfig(InstrumentRig.Address("10E300005"));
                Assert.Equal(new object[] { 12.5f, 0.25f, 300f, DucerMounting.NonVented }, new object[] { sent.LatitudeDegrees, sent.OffsetMeters, sent.AltitudeMeters, sent.Mounting });
                Assert.Equal(new[] { host.Translations.DepthSettingsAppliedSuccessfully }, host.Shell.Messages);
            }
        }

        [Fact]
        public void ProOdoAppliesTheCapsKValuesWithItsChecksum()
        {
            using (var host = new ModuleHost())
            {
                var odo = host.Container.Resolve<OdoMembraneConfigViewModel>();
                odo.IsProODO = true;
                odo.SetModel(host.ConnectAndMap().First(m => m.ODOMembraneConfig != null).ODOMembraneConfig);
                odo.K1Str = "3F800000";
                odo.K2Str = "40000000";
                odo.K3Str = "40400000";
                odo.K4Str = "40800000";
                odo.K5Str = "40A00000";
                // The negated byte sum of K1 to K5 (0x31F), low byte.
                odo.KCStr = "E1";

                odo.TryToApplyOdoSensorCapSettings("10D300003");

                var sent = host.Rig.ConnectedDevice.GetProOdoMembraneConfig();
                Assert.Equal("3F800000 40000000 40400000 40800000 40A00000 E1", string.Join(" ", sent.K1, sent.K2, sent.K3, sent.K4, sent.K5, sent.KC).ToUpper());
                Assert.Equal(new[] { host.Translations.ODOSettingsAppliedSuccessfully }, host.Shell.Messages);
            }
        }

        [Fact]
        public void TurbidityFitsThreePointsAndAppliesTheCoefficients()
        {
            using (var host = new ModuleHost())
            {
                var turbidity = host.Container.Resolve<TurbidityConfigViewModel>();
                host.ConnectAndMap();
                turbidity.ClearLastCalibrationLabels();
                turbidity.FNUNTUValue1 = "0";
                turbidity.TSSTurb1 = "1";
                turbidity.FNUNTUValue2 = "10";
                turbidity.TSSTurb2 = "21";
                turbidity.FNUNTUValue3 = "20";
                turbidity.TSSTurb3 = "81";

                turbidity.ApplyCurrentTurbConfigSettings("10F300006");

                // TSS = 1 + 0.2 FNU², the quadratic through the three points.
                var sent = host.Rig.ConnectedDevice.GetTurbidityConfig(InstrumentRig.Address("10F300006"));
                Assert.Equal(new[] { 1f, 0f, 0.2f, 0f, 0f, 0f }, new[] { sent.C1, sent.C2, sent.C3, sent.C4, sent.C5, sent.C6 }.Select(c => (float)System.Math.Round(c, 4)));
                Assert.Equal(new[] { host.Translations.TurbiditySettingsAppliedSuccessfully }, host.Shell.Messages);
            }
        }

        [Fact]
        public void AValueThatDoesNotParseIsRefusedWithThePanelsMessageAndNothingIsSent()
        {
            using (var host = new ModuleHost())
            {
                var depth = host.Container.Resolve<DepthConfigViewModel>();
                var turbidity = host.Container.Resolve<TurbidityConfigViewModel>();
                depth.SetModel(host.ConnectAndMap().First(m => m.DepthConfig != null).DepthConfig);
                depth.DepthLatitudeStr = "north";
                turbidity.ClearLastCalibrationLabels();
                turbidity.FNUNTUValue1 = "5";
                turbidity.TSSTurb1 = "7";
                turbidity.FNUNTUValue2 = "ten";
                turbidity.TSSTurb2 = "12";

                depth.ApplyCurrentDepthConfigSettings("10E300005");
                turbidity.ApplyCurrentTurbConfigSettings("10F300006");

                var depthHeld = host.Rig.ConnectedDevice.GetDepthConfig(InstrumentRig.Address("10E300005"));
                var turbidityHeld = host.Rig.ConnectedDevice.GetTurbidityConfig(InstrumentRig.Address("10F300006"));
                Assert.Equal(new object[] { 45f, 0.5f, 120f, 0f }, new object[] { depthHeld.LatitudeDegrees, depthHeld.OffsetMeters, depthHeld.AltitudeMeters, turbidityHeld.C1 });
                Assert.Equal(new[] { host.Translations.ErrorApplyingDepthSettings, host.Translations.ErrorApplyingTurbiditySettings }, host.Shell.Messages);
                Assert.Equal("45.00", depth.DepthLatitudeStr);
            }
        }
    }
}
