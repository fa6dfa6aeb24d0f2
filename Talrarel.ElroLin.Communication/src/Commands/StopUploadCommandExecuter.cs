/*
 * Builds and sends a StopUpload message for one device through the
 * InitiateCodeUploadCommandExecuter base. It has the same shape as the start executers, and the
 * message fields come from the DeviceDescription at the moment Send is called.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Commands
{
    internal class StopUploadCommandExecuter : InitiateCodeUploadCommandExecuter
    {
        /// <summary>
        /// Held by reference, so later changes to the description's settable properties appear in
        /// the next message.
        /// </summary>
        private readonly DeviceDescription _deviceDescription;

        internal StopUploadCommandExecuter(DeviceDescription deviceDescription, ICommonCommander commonCommander)
            : base(commonCommander, deviceDescription.Address)
        {
            _deviceDescription = deviceDescription;
        }

        internal override bool Send()
        {
            // Send may be called more than once; each call builds a new StopUpload.
            var data = new StopUpload(_deviceDescription.Address, _deviceDescription.FirmwareVersion, _deviceDescription.PcbSerialNumber);
            return Send(data);
        }
    }
}
