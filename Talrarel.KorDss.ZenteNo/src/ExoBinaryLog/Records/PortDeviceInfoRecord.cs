/*
 * Pairs a port number with the device information record for that port. Both are set by the
 * constructor and stay writable.
 */
namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class PortDeviceInfoRecord
    {
        public int Port { get; set; }
        public DeviceInfoRecord DeviceInfoRecord { get; set; }

        public PortDeviceInfoRecord(int port, DeviceInfoRecord deviceInfoRecord)
        {
            Port = port;
            DeviceInfoRecord = deviceInfoRecord;
        }
    }
}
