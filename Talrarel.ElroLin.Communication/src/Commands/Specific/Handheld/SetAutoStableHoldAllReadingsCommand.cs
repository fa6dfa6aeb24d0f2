/*
 * Sends a bool for whether auto stable holds all readings, converted by BoolTransformer through
 * the generic set command.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting whether or not auto stable holds all readings.
    /// </summary>
    internal class SetAutoStableHoldAllReadingsCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// Passes the flag and a new SetAutoStableHoldAllReadingsCommandCode to the base; no other
        /// work happens here.
        /// </summary>
        internal SetAutoStableHoldAllReadingsCommand(
            uint destination,
            bool inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAutoStableHoldAllReadingsCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
