using System;
using System.Collections.Generic;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;

namespace Talrarel.ElroLin.Communication.Tests
{
    /// <summary>
    /// A stand-in handheld with a sonde and three sensors plugged in on COM7, found through the
    /// program's own scanners, connections and messengers.
    /// </summary>
    internal sealed class StandInRig : IDisposable, IAvailableParamCodeProvider
    {
        /// <summary>
        /// The same client address goes to both the packet factory and the device factory, so
        /// scanning and the created devices use one address.
        /// </summary>
        public const uint ClientAddress = 0x00FE0001;

        public readonly StandInSerialBus Bus = new StandInSerialBus();
        public readonly StandInHandheld Handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123")
        {
            UnitId = "Lake Station",
            FirmwareVersion = new ushort[] { 2, 0, 3 },
            HardwareVersion = new ushort[] { 1, 2 },
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Sonde;
        public readonly StandInDevice Ct, Odo, Ph;
        public readonly DeviceProvider Provider;

        public StandInRig()
        {
            // Attach returns the attached device, so the sonde can take the three sensors below at
            // positions 1, 2 and 3.
            Sonde = Handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456") { Name = "Bay sonde" });
            Ct = Sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, "15C301001") { Parameters = { new StandInParameter(ParamCode.Temp_C, 21.5f), new StandInParameter(ParamCode.Cond_us_cm, 350f) } });
            Odo = Sonde.Attach(2, new StandInDevice(0x0302, ProbeType.ODO_Exo, "15D302002") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            // Hold gives the CT fixed values, each converted to big-endian float bytes by
            // ElroLinFrame.BigEndian. The third one is keyed by the SPC_us_cm parameter code cast
            // to ushort.
            Ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            Ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            Ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            Ph = Sonde.Attach(3, new StandInDevice(0x0303, ProbeType.PHORPCommon_Exo, "15P303003") { Parameters = { new StandInParameter(ParamCode.Ph, 7.25f) } });
            // The handheld goes onto the bus only after every device has been attached beneath it.
            Bus.Plug("COM7", Handheld);

            // One messenger factory is shared by the scanner and the device factory.
            var messengerFactory = new MessengerFactory(new CrcCalculator(), new SleepService(), new DateTimeProvider());
            var scanner = new DeviceScanner(messengerFactory, new PacketFactory(ClientAddress, new SequenceGenerator()));
            // The bus object fills every serial role that the attached-device scanner and its
            // observer take.
            Provider = new DeviceProvider(
                new AttachedSerialDeviceScanner(Bus, Bus, new SerialDeviceObserver(Bus, Bus, Bus)),
                scanner,
                new DeviceFactory(ClientAddress, scanner, this, messengerFactory));
        }

        /// <summary>
        /// The parameters the program shows.
        /// </summary>
        public IEnumerable<ParamCode> AvailableParams
        {
            get
            {
                return new[] { ParamCode.Baro_mmHg, ParamCode.Baro_mbar, ParamCode.Temp_C, ParamCode.Temp_F, ParamCode.Cond_us_cm, ParamCode.Cond_ms_cm, ParamCode.ODOSat, ParamCode.Ph };
            }
        }

        /// <summary>
        /// Scans and connects the stand-in handheld.
        /// </summary>
        public IHandheld Connect()
        {
            // Scan runs before the lookup by serial number, and both run inside one Within call.
            return DeviceJob.Within(() =>
            {
                Provider.Scan();
                return Provider.CreateConnectedHandheld(Handheld.SerialNumber);
            });
        }

        public void Dispose()
        {
            Provider.Dispose();
        }
    }
}
