/*
 * Sends one caller-chosen byte as the conductivity recalibration prompt through the multi-byte set
 * command base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the conductivity recalibration prompt.
    /// </summary>
    internal class SetConductivityRecalibrationPromptCommand : SetBytesCommand
    {
        #region Constructor

        /// <summary>
        /// Wraps the byte in a one-element array, so a value of 4 is sent as { 4 }. The base only
        /// ever receives a one-byte payload from this command.
        /// </summary>
        internal SetConductivityRecalibrationPromptCommand(
            uint destination,
            byte inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetConductivityRecalibrationPromptCommandCode(), new[] { inputData }, messenger, packetFactory)
        {
        }

        #endregion
    }
}
