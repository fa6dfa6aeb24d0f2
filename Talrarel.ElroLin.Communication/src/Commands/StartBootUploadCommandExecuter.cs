/*
 * Builds and sends a StartBootUpload message for one device. It has the same shape as the
 * app-upload executer, and only the message type differs. The device address goes to the base at
 * construction, and the message fields are read from the stored description when Send runs.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Commands
{
    internal class StartBootUploadCommandExecuter : InitiateCodeUploadCommandExecuter
    {
        /// <summary>
        /// Held by reference and read again on each Send call.
        /// </summary>
        private readonly DeviceDescription _deviceDescription;

        internal StartBootUploadCommandExecuter(DeviceDescription deviceDescription, ICommonCommander commonCommander)
            : base(commonCommander, deviceDescription.Address)
        {
            _deviceDescription = deviceDescription;
        }

        internal override bool Send()
        {
            // The message takes the address, firmware version and PCB serial number, in that
            // order; the base Send overload returns the outcome.
            var data = new StartBootUpload(_deviceDescription.Address, _deviceDescription.FirmwareVersion, _deviceDescription.PcbSerialNumber);
            return Send(data);
        }
    }
}
