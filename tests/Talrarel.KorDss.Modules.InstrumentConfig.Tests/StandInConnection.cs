using System;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.ZenteNo.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// The stand-in handheld with a sonde and a CT sensor on COM7, connected through the program's
    /// own scanners and Level3 factories; it serves as the connection manager the shell owns.
    /// </summary>
    internal sealed class StandInConnection : IConnectionManager
    {
        public readonly StandInHandheld Handheld = CreateHandheld();
        private readonly StandInSerialBus _bus = new StandInSerialBus();
        private readonly DeviceProvider _provider;

        public StandInConnection()
        {
            _bus.Plug("COM7", Handheld);
            var messengerFactory = new Level3MessengerFactory(new CrcCalculator(), new SleepService(), new DateTimeProvider());
            var scanner = new DeviceScanner(messengerFactory, new Level3PacketFactory(new SequenceGenerator()));
            _provider = new DeviceProvider(
                new AttachedSerialDeviceScanner(_bus, _bus, new SerialDeviceObserver(_bus, _bus, _bus)),
                scanner,
                new Level3DeviceFactory(scanner, messengerFactory));
            ConnectedDevice = DeviceJob.Within(() =>
            {
                _provider.Scan();
                var handheld = _provider.CreateConnectedHandheld(Handheld.SerialNumber);
                handheld.UpdateRouteTable();
                return handheld;
            });
        }

        public IHandheld ConnectedDevice { get; set; }

        public bool IsConnected
        {
            get { return ConnectedDevice != null; }
        }

        /// <summary>
        /// The stand-in handheld with a sonde and a CT sensor behind it.
        /// </summary>
        public static StandInHandheld CreateHandheld()
        {
            var handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123")
            {
                UnitId = "Lake Station",
                FirmwareVersion = new ushort[] { 2, 0, 3 },
                HardwareVersion = new ushort[] { 1, 2 },
                Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
            };
            var sonde = handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456"));
            var ct = sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, "15C301001") { Parameters = { new StandInParameter(ParamCode.Temp_C, 21.5f) } });
            ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            return handheld;
        }

        public void Dispose()
        {
            _provider.Dispose();
        }

        public ErrorParamDelegate NewErrorNotification { get; set; }
        public bool FwUpdateInProgress { get { return false; } }
        public bool DevicesNeedFirmwareUpdate { get { return false; } }
        public void ConnectToDevice(DeviceDescription deviceDescription) { throw new NotSupportedException(); }
        public void DisconnectCurrentDevice() { throw new NotSupportedException(); }
        public void EnsureAllFirmwareIsUpToDate(bool promptUserIfOptionalUpgradeExists) { throw new NotSupportedException(); }
        public string GetCurrentlyConnectedSerialNumber() { return Handheld.SerialNumber; }
        public bool StartSync() { throw new NotSupportedException(); }
        public void CancelSync() { throw new NotSupportedException(); }
        public event DeviceConnectedEventHandler DeviceConnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceDisconnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceUnexpectedlyDisconnectedEvent;
        public event NewRouteTableEventHandler NewRouteTableEvent;
        public event ProbeTypesEventHandler DeviceProbesAddedEvent;
        public event ProbeTypesEventHandler DeviceProbesRemovedEvent;
        public event FirmwareUpdateCompleteEventHandler FirmwareUpdateCompleteEvent;
    }
}
