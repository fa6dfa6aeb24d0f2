/*
 * Returns a new ExtendedFirmwareParser on each call and keeps no state of its own.
 */
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    class DeviceFirmwareParserFactory
    {
        public ExtendedFirmwareParser Create()
        {
            return new ExtendedFirmwareParser();
        }
    }
}
