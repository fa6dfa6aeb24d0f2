/*
 * Puts the float auto-stability criterion for ORP into a SetCommand, tied to
 * SetOrpAutoStabilityCommandCode, with FloatTransformer as the transformer type. The class keeps
 * no state beyond what the base holds.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired auto-stability criteria for ORP.
    /// </summary>
    internal class SetOrpStabilityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Creates a new command code for each instance and forwards the float without checks, so
        /// no range is enforced at this level.
        /// </summary>
        internal SetOrpStabilityCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOrpAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
