/*
 * Sends a bool for auto stable continuous mode through the generic set command, converted by
 * BoolTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting whether or not auto stable continuous mode is enabled.
    /// </summary>
    internal class SetContinuousModeCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// The class name leaves out "AutoStable", but the code object is
        /// SetAutoStableContinuousModeCommandCode. Search by that name when tracing the code used.
        /// </summary>
        internal SetContinuousModeCommand(
            uint destination,
            bool input,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAutoStableContinuousModeCommandCode(), input, messenger, packetFactory)
        {
        }

        #endregion
    }
}
