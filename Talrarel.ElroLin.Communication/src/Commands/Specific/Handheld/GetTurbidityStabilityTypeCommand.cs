/*
 * Requests the turbidity stability type as a StabilityType, converted by the same
 * StabilityTypeTransformer that the temperature variant uses.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the turbidity stability type.
    /// </summary>
    internal class GetTurbidityStabilityTypeCommand : GetCommand<StabilityType, StabilityTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Pairs this command with GetTurbidityAutoStableTypeCommandCode and forwards the
        /// destination, messenger and factory to the base as given.
        /// </summary>
        internal GetTurbidityStabilityTypeCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTurbidityAutoStableTypeCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
