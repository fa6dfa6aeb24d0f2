/*
 * Sends one caller-chosen byte as the barometer recalibration prompt through the multi-byte set
 * command base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the baro recalibration prompt.
    /// </summary>
    internal class SetBaromRecalibrationPromptCommand : SetBytesCommand
    {
        #region Constructor

        /// <summary>
        /// Wraps the byte in a one-element array, so a value of 7 is sent as { 7 } and the payload
        /// length is always one.
        /// </summary>
        internal SetBaromRecalibrationPromptCommand(
            uint destination,
            byte inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetBaromRecalibrationPromptCommandCode(), new[] { inputData }, messenger, packetFactory)
        {
        }

        #endregion
    }
}
