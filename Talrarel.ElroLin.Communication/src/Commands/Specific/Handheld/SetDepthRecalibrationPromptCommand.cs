/*
 * Sends one caller-chosen byte as the depth recalibration prompt through the multi-byte set
 * command base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the depth recalibration prompt.
    /// </summary>
    internal class SetDepthRecalibrationPromptCommand : SetBytesCommand
    {
        #region Constructor

        /// <summary>
        /// Wraps the byte in a one-element array, so a value of 1 is sent as { 1 } and the payload
        /// is always exactly one byte.
        /// </summary>
        internal SetDepthRecalibrationPromptCommand(
            uint destination,
            byte inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetDepthRecalibrationPromptCommandCode(), new[] { inputData }, messenger, packetFactory)
        {
        }

        #endregion
    }
}
