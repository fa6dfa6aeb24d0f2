/*
 * Holds the float auto-stability criterion for ODO in a SetCommand, with FloatTransformer named as
 * the transformer. The class only binds SetOdoAutoStabilityCommandCode to that value type.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired auto-stability criteria for ODO.
    /// </summary>
    internal class SetOdoStabilityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Passes the float to the base without checks, so NaN or negative values are not rejected
        /// here. A new command code object is created for every command.
        /// </summary>
        internal SetOdoStabilityCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOdoAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
