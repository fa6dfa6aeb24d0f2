/*
 * Sets the ODO recalibration prompt through SetBytesCommand rather than SetCommand. The value is
 * sent as raw bytes with no transformer type, and the single input byte is the whole payload.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    ///<summary>
    /// Sets whether the user should be prompted to recalibrate a ODO sensor.
    /// </summary>
    internal class SetOdoRecalibrationPromptCommand : SetBytesCommand
    {
        /// <summary>
        /// The byte is wrapped in a new one-element array before the base call, because
        /// SetBytesCommand takes a byte array. No value range is enforced, so all 256 byte values
        /// pass through.
        /// </summary>
        internal SetOdoRecalibrationPromptCommand(uint destination, byte inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOdoRecalibrationPromptCommandCode(), new byte[]{ inputData }, messenger, packetFactory)
        {
        }
    }
}
