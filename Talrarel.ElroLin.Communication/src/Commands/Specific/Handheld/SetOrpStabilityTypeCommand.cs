/*
 * Carries the ORP stability type as a StabilityType enum through SetCommand, naming
 * StabilityTypeTransformer as the transformer. The matching float criterion for ORP is sent by
 * SetOrpStabilityCommand under its own code.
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
    /// Sets the EXO user's desired setting for ORP auto-stability over time.
    /// </summary>
    internal class SetOrpStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// Forwards the enum value without checking it against the defined StabilityType members,
        /// and builds a new SetOrpAutoStableTypeCommandCode for each command.
        /// </summary>
        internal SetOrpStabilityTypeCommand(uint destination, StabilityType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOrpAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
