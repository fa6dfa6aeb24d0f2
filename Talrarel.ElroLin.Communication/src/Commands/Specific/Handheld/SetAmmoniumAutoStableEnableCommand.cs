/*
 * Sends a bool setting for ammonium auto stable through the generic set command. BoolTransformer
 * turns the flag into its payload, and SetAmmoniumAutoStableEnableCommandCode names the target.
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
    /// Command for setting whether or not the ammonium auto stable number has been set or not.
    /// </summary>
    internal class SetAmmoniumAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the flag through the base constructor at build time, so each instance always
        /// sends the same value. A new command code object is created for each instance.
        /// </summary>
        internal SetAmmoniumAutoStableEnableCommand(
            uint destination,
            bool inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAmmoniumAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
