/*
 * Wraps a float stability criterion for nitrate into a SetCommand and names FloatTransformer as
 * the transformer type. The class adds no members of its own; it only fixes the command code and
 * the value type.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired auto-stability criteria for nitrate.
    /// </summary>
    internal class SetNitrateStabilityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Every instance gets a new SetNitrateAutoStabilityCommandCode. Destination, messenger and
        /// packetFactory pass to the base unchanged, and the float goes through without any range
        /// check here.
        /// </summary>
        internal SetNitrateStabilityCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetNitrateAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
