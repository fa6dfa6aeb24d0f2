/*
 * Builds and sends a StartAppUpload message for one device through the
 * InitiateCodeUploadCommandExecuter base. The constructor gives the base the commander and the
 * device address. Send then creates the message from the stored DeviceDescription and hands it to
 * the base Send overload, returning its bool.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Commands
{
    internal class StartAppUploadCommandExecuter : InitiateCodeUploadCommandExecuter
    {
        /// <summary>
        /// Kept as a reference, so firmware version changes made to the description before Send are
        /// reflected in the message.
        /// </summary>
        private readonly DeviceDescription _deviceDescription;

        internal StartAppUploadCommandExecuter(DeviceDescription deviceDescription, ICommonCommander commonCommander)
            :  base(commonCommander, deviceDescription.Address)
        {
            _deviceDescription = deviceDescription;
        }

        internal override bool Send()
        {
            // The address, firmware version and PCB serial number are read now, at send time, not
            // at construction.
            var data = new StartAppUpload(_deviceDescription.Address, _deviceDescription.FirmwareVersion, _deviceDescription.PcbSerialNumber);
            return Send(data);
        }
    }
}
