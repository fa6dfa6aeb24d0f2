/*
 * Sends a BacklightMode value to the instrument through the generic set command, converted by
 * BacklightModeTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to BacklightMode and its matching transformer.
    /// </summary>
    internal class SetBacklightModeCommand : SetCommand<BacklightMode, BacklightModeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the mode through the base and creates a new SetBacklightModeCommandCode for each
        /// instance.
        /// </summary>
        internal SetBacklightModeCommand(
            uint destination,
            BacklightMode inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetBacklightModeCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
