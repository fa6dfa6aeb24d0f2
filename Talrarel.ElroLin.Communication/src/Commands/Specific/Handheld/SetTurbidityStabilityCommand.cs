/*
 * Places a float turbidity auto-stability criterion into SetCommand. FloatTransformer is the
 * transformer type, and SetTurbidityAutoStabilityCommandCode is fixed as the command code.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired auto-stability criteria for turbidity.
    /// </summary>
    internal class SetTurbidityStabilityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// The float is forwarded without validation, and a new command code instance is created
        /// for every command built.
        /// </summary>
        internal SetTurbidityStabilityCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTurbidityAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
