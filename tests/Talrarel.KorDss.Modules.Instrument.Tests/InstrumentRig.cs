using System;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// A stand-in ProDSS handheld on COM5 with one bulkhead and four sensors behind it (ODO, CT,
    /// depth, turbidity), each sensor addressed by its serial number as the handheld addresses
    /// them. As the connection manager it connects the handheld through the program's own device
    /// provider and tells of its route table; the firmware check is set by the test.
    /// </summary>
    internal sealed class InstrumentRig : IConnectionManager
    {
        public readonly StandInSerialBus Bus = new StandInSerialBus();
        public readonly StandInHandheld Handheld = new StandInHandheld(Address("10H100001"), ProbeType.ProDss, "10H100001")
        {
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Bulkhead, Odo, Ct, Depth, Turbidity;
        private readonly DeviceProvider _provider;

        public InstrumentRig()
        {
            // A running WPF application has the pack: scheme registered, which the sensor images use.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(Type.GetType("System.IO.Packaging.PackUriHelper, WindowsBase, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", true).TypeHandle);
            Bulkhead = Handheld.Attach(1, new StandInDevice(Address("10B200002"), ProbeType.Bulkhead_4Port_L3, "10B200002"));
            Odo = Sensor(1, ProbeType.ProODO_L3, "10D300003", ParamCode.ODOSat);
            Ct = Sensor(2, ProbeType.CT_Exo, "10C300004", ParamCode.Cond_us_cm);
            Depth = Sensor(3, ProbeType.DepthVented_Exo, "10E300005", ParamCode.Depth_m);
            Turbidity = Sensor(4, ProbeType.Turb_Exo, "10F300006", ParamCode.Turb_FNU);
            // What the handheld reports of itself (battery, logging space) and the sensor settings
            // it reads: CT cell constant, TDS factor and reference temperature; depth offset,
            // mounting, latitude and altitude; the six turbidity to TSS coefficients.
            Handheld.Hold(0xFF00, 209, ElroLinFrame.BigEndian(80f));
            Handheld.Hold(0xFF00, 208, ElroLinFrame.BigEndian(1000f));
            Ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            Ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            Ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            Depth.Hold(34, 245, ElroLinFrame.BigEndian(0.5f));
            Depth.Hold(34, 246, new[] { (byte)DucerMounting.NonVented });
            Depth.Hold(34, 247, ElroLinFrame.BigEndian(45f));
            Depth.Hold(34, 248, ElroLinFrame.BigEndian(120f));
            Turbidity.Hold((ushort)ParamCode.ID22, 10, new byte[24]);
            Handheld.Calibrate((ushort)ParamCode.Baro_mmHg, new DateTime(2024, 3, 1, 9, 0, 0), true, QcScore.Good);
            Odo.Calibrate((ushort)ParamCode.ODOSat, new DateTime(2024, 3, 2, 9, 0, 0), true, QcScore.Good);
            Ct.Calibrate((ushort)ParamCode.Cond_us_cm, new DateTime(2024, 3, 3, 9, 0, 0), true, QcScore.Warning);
            Depth.Calibrate((ushort)ParamCode.Depth_m, new DateTime(2024, 3, 4, 9, 0, 0), true, QcScore.Good);
            Turbidity.Calibrate((ushort)ParamCode.Turb_FNU, new DateTime(2024, 3, 5, 9, 0, 0), true, QcScore.Good);
            Bus.Plug("COM5", Handheld);

            var messengerFactory = new MessengerFactory(new CrcCalculator(), new SleepService(), new DateTimeProvider());
            var scanner = new DeviceScanner(messengerFactory, new PacketFactory(0x00FE0001, new SequenceGenerator()));
            _provider = new DeviceProvider(
                new AttachedSerialDeviceScanner(Bus, Bus, new SerialDeviceObserver(Bus, Bus, Bus)),
                scanner,
                new DeviceFactory(0x00FE0001, scanner, new L3AvailableParamCodeProvider(), messengerFactory));
        }

        public event DeviceConnectedEventHandler DeviceConnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceDisconnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceUnexpectedlyDisconnectedEvent;
        public event NewRouteTableEventHandler NewRouteTableEvent;
        public event ProbeTypesEventHandler DeviceProbesAddedEvent;
        public event ProbeTypesEventHandler DeviceProbesRemovedEvent;
        public event FirmwareUpdateCompleteEventHandler FirmwareUpdateCompleteEvent;

        public ErrorParamDelegate NewErrorNotification { get; set; }
        public bool FwUpdateInProgress { get; private set; }
        public IHandheld ConnectedDevice { get; private set; }
        public bool DevicesNeedFirmwareUpdate { get; set; }
        public int FirmwareUpdates { get; private set; }

        public bool IsConnected
        {
            get { return ConnectedDevice != null; }
        }

        /// <summary>
        /// Connects the stand-in handheld, reads its route table and tells of it.
        /// </summary>
        public void Connect()
        {
            ConnectedDevice = DeviceJob.Within(() =>
            {
                _provider.Scan();
                var handheld = _provider.CreateConnectedHandheld(Handheld.SerialNumber);
                handheld.UpdateRouteTable();
                return handheld;
            });
            NewRouteTableEvent?.Invoke(ConnectedDevice.CurrentRouteInfo);
        }

        public void ConnectToDevice(DeviceDescription deviceDescription)
        {
            Connect();
        }

        public void DisconnectCurrentDevice()
        {
            Dispose();
        }

        public void EnsureAllFirmwareIsUpToDate(bool promptUserIfOptionalUpgradeExists)
        {
            FirmwareUpdates++;
        }

        public string GetCurrentlyConnectedSerialNumber()
        {
            return Handheld.SerialNumber;
        }

        public bool StartSync()
        {
            return false;
        }

        public void CancelSync()
        {
        }

        public void Dispose()
        {
            _provider.Dispose();
        }

        /// <summary>
        /// The address the handheld gives the device with this serial number.
        /// </summary>
        public static uint Address(string serialNumber)
        {
            return UnitConversion.SerialNumToAddress(serialNumber, false);
        }

        private StandInDevice Sensor(byte port, ProbeType type, string serialNumber, ParamCode parameter)
        {
            return Bulkhead.Attach(port, new StandInDevice(Address(serialNumber), type, serialNumber) { Parameters = { new StandInParameter(parameter, 1f) } });
        }
    }
}
