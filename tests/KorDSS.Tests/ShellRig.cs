using System;
using System.Threading;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Domain.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// A stand-in ProDSS handheld on COM7 (a bulkhead with an ODO and a CT sensor behind it) and the
    /// shell's services as its registrations build them on an empty data folder.
    /// </summary>
    internal sealed class ShellRig : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        public readonly ShellServices Services = new ShellServices();
        public readonly StandInHandheld Handheld = new StandInHandheld(Address("10H100001"), ProbeType.ProDss, "10H100001")
        {
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Odo, Ct;

        public ShellRig()
        {
            var bulkhead = Handheld.Attach(1, new StandInDevice(Address("10B200002"), ProbeType.Bulkhead_4Port_L3, "10B200002"));
            Odo = bulkhead.Attach(1, new StandInDevice(Address("10D300003"), ProbeType.ODO_Exo, "10D300003") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            Ct = bulkhead.Attach(2, new StandInDevice(Address("10C300004"), ProbeType.CT_Exo, "10C300004") { Parameters = { new StandInParameter(ParamCode.Cond_us_cm, 350f) } });
            Ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            Ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            Ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            Handheld.Hold(0xFF00, 0x56, new byte[] { 0, 0, 0, 12 });
            Handheld.Hold(0xFF00, 208, ElroLinFrame.BigEndian(512f));
            Handheld.Hold(0xFF00, 209, ElroLinFrame.BigEndian(80f));
            Bus.Plug("COM7", Handheld);
        }

        public IUnityContainer Container
        {
            get { return Services.Container; }
        }

        public StandInSerialBus Bus
        {
            get { return Services.Bus; }
        }

        public ManualTimerFactory Timers
        {
            get { return Services.Timers; }
        }

        public PopupLog Popups
        {
            get { return Services.Popups; }
        }

        /// <summary>
        /// Connects the stand-in handheld through the shell's connection manager, as the home
        /// screen does with the description the device provider found.
        /// </summary>
        public IConnectionManager Connect()
        {
            return Services.Connect(Handheld.SerialNumber);
        }

        /// <summary>
        /// The address the handheld gives the device with this serial number.
        /// </summary>
        public static uint Address(string serialNumber)
        {
            return UnitConversion.SerialNumToAddress(serialNumber, false);
        }

        /// <summary>
        /// Waits for a signal, failing the test after the given seconds.
        /// </summary>
        public static void Await(WaitHandle signal, int seconds, string what)
        {
            Assert.True(signal.WaitOne(TimeSpan.FromSeconds(seconds)), what);
        }

        public void Dispose()
        {
            Container.Resolve<IConnectionManager>().Dispose();
            Services.Dispose();
            Data.Dispose();
        }
    }
}
