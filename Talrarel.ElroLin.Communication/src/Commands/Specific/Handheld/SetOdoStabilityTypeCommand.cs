/*
 * Binds a StabilityType for ODO to SetOdoAutoStableTypeCommandCode in a SetCommand, with
 * StabilityTypeTransformer as the transformer type. It pairs with SetOdoStabilityCommand, which
 * carries the numeric criterion under a different code.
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
    /// Sets the EXO user's desired setting for ODO auto-stability over time.
    /// </summary>
    internal class SetOdoStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// Only the command code is fixed here. Destination, the enum value, messenger and
        /// packetFactory all go to the base in the order the base constructor takes them.
        /// </summary>
        internal SetOdoStabilityTypeCommand(uint destination, StabilityType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOdoAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
