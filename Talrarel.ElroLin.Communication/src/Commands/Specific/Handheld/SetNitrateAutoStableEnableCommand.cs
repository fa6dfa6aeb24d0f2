/*
 * Sends a bool setting for nitrate auto stable through the generic set command. BoolTransformer
 * turns the flag into its payload, and SetNitrateAutoStableEnableCommandCode names the target.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting whether or not the nitrate auto stable number has been set or not.
    /// </summary>
    internal class SetNitrateAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the flag through the base when the command is built, so an instance always sends
        /// the same value. A new command code object is created for each instance.
        /// </summary>
        internal SetNitrateAutoStableEnableCommand(
            uint destination,
            bool inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetNitrateAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
