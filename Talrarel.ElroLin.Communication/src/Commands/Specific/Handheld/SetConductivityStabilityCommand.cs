/*
 * Sends a float as the conductivity auto stable value through the generic set command, converted
 * by FloatTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the conductivity auto stable.
    /// </summary>
    internal class SetConductivityStabilityCommand : SetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// Uses SetConductivityAutoStabilityCommandCode, whose name differs from this class's name.
        /// The float is forwarded unchanged, with no range check here.
        /// </summary>
        internal SetConductivityStabilityCommand(
            uint destination,
            float input,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetConductivityAutoStabilityCommandCode(), input, messenger, packetFactory)
        {
        }

        #endregion
    }
}
