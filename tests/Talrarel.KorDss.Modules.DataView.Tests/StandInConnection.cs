using System;
using System.Linq;
using System.Threading;
using Castle.DynamicProxy;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.ZenteNo.Services;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The stand-in handheld with a sonde, a CT and an ODO sensor on COM7, found by the program's
    /// own scanners and Level3 factories and connected through the shell's connection manager
    /// (its firmware update service doing nothing).
    /// </summary>
    internal sealed class StandInConnection : IDisposable
    {
        public readonly StandInParameter Temperature = new StandInParameter(ParamCode.Temp_C, 21.5f);
        public readonly StandInHandheld Handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123")
        {
            UnitId = "Lake Station",
            FirmwareVersion = new ushort[] { 2, 0, 3 },
            HardwareVersion = new ushort[] { 1, 2 },
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly ConnectionManager Manager;
        private readonly StandInSerialBus _bus = new StandInSerialBus();
        private readonly DeviceProvider _provider;

        public StandInConnection(ShellStandIn shell)
        {
            var sonde = Handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456"));
            var ct = sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, "15C301001") { Parameters = { Temperature } });
            ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            sonde.Attach(2, new StandInDevice(0x0302, ProbeType.ODO_Exo, "15D302002") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            _bus.Plug("COM7", Handheld);
            var messengerFactory = new Level3MessengerFactory(new CrcCalculator(), new SleepService(), new DateTimeProvider());
            var scanner = new DeviceScanner(messengerFactory, new Level3PacketFactory(new SequenceGenerator()));
            _provider = new DeviceProvider(
                new AttachedSerialDeviceScanner(_bus, _bus, new SerialDeviceObserver(_bus, _bus, _bus)),
                scanner,
                new Level3DeviceFactory(scanner, messengerFactory));
            Manager = new ConnectionManager(_provider, shell, new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IFirmwareUpdateService>(shell), new FirmwareFileService(""));
        }

        /// <summary>
        /// Connects the handheld as the home screen does, with the description the scan found.
        /// </summary>
        public void Connect()
        {
            DeviceJob.Within(() =>
            {
                Manager.ConnectToDevice(_provider.Scan().Single());
                return 0;
            });
        }

        /// <summary>
        /// Waits until the condition holds, failing the test after 20 seconds.
        /// </summary>
        public static void Await(Func<bool> condition, string what)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, what);
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Manager.DisconnectCurrentDevice();
            _provider.Dispose();
        }
    }
}
