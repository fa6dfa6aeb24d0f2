/*
 * Sends a GpsMode value under SetGpsChipPowerCommandCode, converted by GpsModeTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to GpsMode and its matching transformer.
    /// </summary>
    internal class SetGpsChipPowerCommand : SetCommand<GpsMode, GpsModeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Passes the mode to the base unchanged when the command is built.
        /// </summary>
        internal SetGpsChipPowerCommand(
            uint destination,
            GpsMode inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetGpsChipPowerCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
