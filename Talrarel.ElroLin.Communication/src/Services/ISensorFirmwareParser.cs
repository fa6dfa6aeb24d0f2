/*
 * Parses a file string into TFirmware, which is constrained to SensorFirmware of a TCode derived
 * from CodeSection.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    interface ISensorFirmwareParser<TFirmware, TCode> 
    where TFirmware : SensorFirmware<TCode> 
    where TCode : CodeSection
    {
        TFirmware Parse(string file);
    }
}
