/*
 * Builds a device tree, with a handheld carrying a sonde and the sonde carrying a CT and an ODO
 * probe, and plugs it into a serial bus on COM7. The constructor then scans the bus with the
 * program's scanners and Level3 factories, connects to the handheld by serial number, and reads
 * its route table, leaving the result in ConnectedDevice. As IConnectionManager it supports only
 * what the tests use: the connected device, IsConnected and the serial number. The other members
 * throw NotSupportedException or return false. Dispose releases the DeviceProvider.
 */
using System;
using System.Collections.Generic;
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

namespace Talrarel.KorDss.ZenteNo.Tests
{
    /// <summary>
    /// The stand-in handheld with a sonde, a CT and an ODO sensor on COM7, connected through the
    /// program's own scanners and this part's Level3 factories; it serves as the connection
    /// manager that the shell would own.
    /// </summary>
    internal sealed class HandheldRig : IConnectionManager
    {
        /// <summary>
        /// One bus object fills three roles in the serial scanner: both constructor arguments and
        /// the observer's three.
        /// </summary>
        public readonly StandInSerialBus Bus = new StandInSerialBus();
        /// <summary>
        /// The handheld's own barometer parameter shows up among the provider's readings next to
        /// the probe values.
        /// </summary>
        public readonly StandInHandheld Handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123")
        {
            UnitId = "Lake Station",
            FirmwareVersion = new ushort[] { 2, 0, 3 },
            HardwareVersion = new ushort[] { 1, 2 },
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Sonde;
        private readonly DeviceProvider _provider;

        public HandheldRig()
        {
            // Attach returns the attached device, which lets probes be hung on the sonde. Sonde
            // ports 1 and 2 are used here, leaving port 3 free.
            Sonde = Handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456") { Name = "Bay sonde" });
            var ct = Sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, "15C301001") { Parameters = { new StandInParameter(ParamCode.Temp_C, 21.456f), new StandInParameter(ParamCode.Cond_us_cm, 350f) } });
            // Fixed big-endian replies the CT returns for these key pairs. The device code reads
            // them when it asks.
            ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            Sonde.Attach(2, new StandInDevice(0x0302, ProbeType.ODO_Exo, "15D302002") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            // Plugged in before scanning so the scan finds the handheld on COM7.
            Bus.Plug("COM7", Handheld);

            // One messenger factory is shared by the scanner and the device factory.
            var messengerFactory = new Level3MessengerFactory(new CrcCalculator(), new SleepService(), new DateTimeProvider());
            var scanner = new DeviceScanner(messengerFactory, new Level3PacketFactory(new SequenceGenerator()));
            _provider = new DeviceProvider(
                new AttachedSerialDeviceScanner(Bus, Bus, new SerialDeviceObserver(Bus, Bus, Bus)),
                scanner,
                new Level3DeviceFactory(scanner, messengerFactory));
            // Scanning and connecting run inside DeviceJob.Within, like the tests' own device
            // calls. The route table is read so the probes are known before any test starts.
            ConnectedDevice = DeviceJob.Within(() =>
            {
                _provider.Scan();
                var handheld = _provider.CreateConnectedHandheld(Handheld.SerialNumber);
                handheld.UpdateRouteTable();
                return handheld;
            });
        }

        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        public IHandheld ConnectedDevice { get; private set; }

        public bool IsConnected
        {
            // Always connected, because the constructor fails if the handheld cannot be reached.
            get { return true; }
        }

        public void Dispose()
        {
            _provider.Dispose();
        }

        public ErrorParamDelegate NewErrorNotification { get; set; }
        public bool FwUpdateInProgress { get { return false; } }
        public bool DevicesNeedFirmwareUpdate { get { return false; } }
        /// <summary>
        /// Operations the tests must not reach throw, so an unexpected call fails the test.
        /// </summary>
        public void ConnectToDevice(DeviceDescription deviceDescription) { throw new NotSupportedException(); }
        public void DisconnectCurrentDevice() { throw new NotSupportedException(); }
        public void EnsureAllFirmwareIsUpToDate(bool promptUserIfOptionalUpgradeExists) { throw new NotSupportedException(); }
        /// <summary>
        /// Returns the handheld's serial number no matter what state the connection is in.
        /// </summary>
        public string GetCurrentlyConnectedSerialNumber() { return Handheld.SerialNumber; }
        public bool StartSync() { throw new NotSupportedException(); }
        public void CancelSync() { throw new NotSupportedException(); }
        /// <summary>
        /// Declared for the interface only. Nothing in this class raises these events.
        /// </summary>
        public event DeviceConnectedEventHandler DeviceConnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceDisconnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceUnexpectedlyDisconnectedEvent;
        public event NewRouteTableEventHandler NewRouteTableEvent;
        public event ProbeTypesEventHandler DeviceProbesAddedEvent;
        public event ProbeTypesEventHandler DeviceProbesRemovedEvent;
        public event FirmwareUpdateCompleteEventHandler FirmwareUpdateCompleteEvent;
    }
}
