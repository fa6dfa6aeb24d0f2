/*
 * Sends a StabilityType choice for nitrate through SetCommand, with StabilityTypeTransformer as
 * the transformer type argument. The numeric nitrate criterion is set through
 * SetNitrateStabilityCommand instead, which uses a different command code class.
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
    /// Sets the EXO user's desired setting for nitrate auto-stability over time.
    /// </summary>
    internal class SetNitrateStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// A new SetNitrateAutoStableTypeCommandCode is built for each instance. The enum value is
        /// handed to the base as is, so any StabilityType value, including an undefined cast value,
        /// reaches the base without a check here.
        /// </summary>
        internal SetNitrateStabilityTypeCommand(uint destination, StabilityType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetNitrateAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
