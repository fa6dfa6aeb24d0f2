/*
 * Sends a chloride StabilityType through the generic set command, converted by
 * StabilityTypeTransformer like the other stability-type setters.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the chloride stability type.
    /// </summary>
    internal class SetChlorideStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Pairs this command with SetChlorideAutoStableTypeCommandCode. The parameter is named
        /// input rather than inputData, but it is passed on the same way.
        /// </summary>
        internal SetChlorideStabilityTypeCommand(
            uint destination,
            StabilityType input,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetChlorideAutoStableTypeCommandCode(), input, messenger, packetFactory)
        {
        }

        #endregion
    }
}
