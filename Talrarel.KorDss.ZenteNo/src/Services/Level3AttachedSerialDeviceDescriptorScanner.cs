/*
 * Serial device descriptor scanner constructed with the names listed in
 * Level3AppData.ValidDeviceNames.
 */
using Talrarel.ElroLin.Serial;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class Level3AttachedSerialDeviceDescriptorScanner : AttachedSerialDeviceDescriptorScanner
    {
        public Level3AttachedSerialDeviceDescriptorScanner() : base(Level3AppData.ValidDeviceNames)
        {
        }
    }
}
