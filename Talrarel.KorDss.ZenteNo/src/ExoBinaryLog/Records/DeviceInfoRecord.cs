/*
 * Holds the fixed device-info fields and derives from them a ProbeType and an ASCII serial number.
 */
using System.Text;

using Talrarel.Common.Enums;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class DeviceInfoRecord
    {
        public ushort Product { get; set; }
        public ushort Model { get; set; }
        public ushort SubModel { get; set; }
        public byte Ports { get; set; }
        public byte[] MfgSerialNumberBytes { get; set; }

        public ProbeType DeviceType
        {
            get
            {
                // Packs the fields as decimal digit groups. For example, product 2, model 3,
                // submodel 1 and ports 4 give 2030104.
                return (ProbeType) (1000000*Product + 10000*Model + 100*SubModel + Ports);
            }
        }

        public string MfgSerialNumber
        {
            get
            {
                // Throws if MfgSerialNumberBytes is null.
                return Encoding.ASCII.GetString(MfgSerialNumberBytes, 0, MfgSerialNumberBytes.Length);
            }
        }
    }
}
