/*
 * Sends a StabilityType choice for turbidity via SetCommand, with StabilityTypeTransformer as the
 * transformer type. The float criterion for turbidity goes through SetTurbidityStabilityCommand
 * under its own code class.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired setting for turbidity auto-stability over time.
    /// </summary>
    internal class SetTurbidityStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// Builds a new SetTurbidityAutoStableTypeCommandCode for each instance and forwards the
        /// enum value without checks, so undefined StabilityType casts reach the base unchanged.
        /// </summary>
        internal SetTurbidityStabilityTypeCommand(uint destination, StabilityType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTurbidityAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
