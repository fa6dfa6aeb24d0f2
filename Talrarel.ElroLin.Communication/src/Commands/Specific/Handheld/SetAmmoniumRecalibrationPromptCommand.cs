/*
 * Sends one caller-chosen byte as the ammonium recalibration prompt through the multi-byte set
 * command base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the ammonium recalibration prompt.
    /// </summary>
    internal class SetAmmoniumRecalibrationPromptCommand : SetBytesCommand
    {
        #region Constructor

        /// <summary>
        /// Wraps the byte in a one-element array before the base gets it, so a value of 3 is sent
        /// as { 3 } and the payload is always one byte long.
        /// </summary>
        internal SetAmmoniumRecalibrationPromptCommand(
            uint destination,
            byte inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAmmoniumRecalibrationPromptCommandCode(), new[] { inputData }, messenger, packetFactory)
        {
        }

        #endregion
    }
}
