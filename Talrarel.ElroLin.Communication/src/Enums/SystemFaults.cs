/*
 * Fault codes count up from LowBattery = 0. Port1OverPower is 7, so PortN is N + 6, ending at
 * Port16OverPower = 22, while Unknown sits apart at 0xFFFF.
 */
namespace Talrarel.ElroLin.Communication.Enums {
    public enum SystemFaults {
        LowBattery = 0,
        LowExternalVoltage,
        LowRealTimeClockBattery,
        MicroSDCardFault,
        BluetoothFault,
        SensorAddressFault,
        PowerFPGAFault,
        Port1OverPower,
        Port2OverPower,
        Port3OverPower,
        Port4OverPower,
        Port5OverPower,
        Port6OverPower,
        Port7OverPower,
        Port8OverPower,
        Port9OverPower,
        Port10OverPower,
        Port11OverPower,
        Port12OverPower,
        Port13OverPower,
        Port14OverPower,
        Port15OverPower,
        Port16OverPower,
        Unknown = 0xFFFF
    }
}
