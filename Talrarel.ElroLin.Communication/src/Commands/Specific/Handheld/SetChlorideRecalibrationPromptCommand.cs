/*
 * Sends one caller-chosen byte as the chloride recalibration prompt through the multi-byte set
 * command base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the chloride recalibration prompt.
    /// </summary>
    internal class SetChlorideRecalibrationPromptCommand : SetBytesCommand
    {
        #region Constructor

        /// <summary>
        /// Wraps the byte in a one-element array before passing it on, so a value of 2 is sent as {
        /// 2 } and the payload is always one byte.
        /// </summary>
        internal SetChlorideRecalibrationPromptCommand(
            uint destination,
            byte inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetChlorideRecalibrationPromptCommandCode(), new[] { inputData }, messenger, packetFactory)
        {
        }

        #endregion
    }
}
