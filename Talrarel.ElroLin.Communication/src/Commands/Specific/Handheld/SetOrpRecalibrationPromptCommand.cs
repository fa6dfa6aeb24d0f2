/*
 * Sets the ORP recalibration prompt as a raw one-byte payload via SetBytesCommand. No transformer
 * type is involved, so the caller chooses the byte value directly.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    ///<summary>
    /// Sets whether the user should be prompted to recalibrate a ORP sensor.
    /// </summary>
    internal class SetOrpRecalibrationPromptCommand : SetBytesCommand
    {
        /// <summary>
        /// The input byte becomes a one-element array because the base takes byte[]. For example,
        /// an input of 1 is sent as the array { 1 }, with no validation of the value.
        /// </summary>
        internal SetOrpRecalibrationPromptCommand(uint destination, byte inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOrpRecalibrationPromptCommandCode(), new byte[]{ inputData }, messenger, packetFactory)
        {
        }
    }
}
