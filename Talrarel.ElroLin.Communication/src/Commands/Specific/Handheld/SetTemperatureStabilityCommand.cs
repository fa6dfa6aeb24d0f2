/*
 * Binds the float temperature auto-stability criterion to SetTemperatureAutoStabilityCommandCode
 * in a SetCommand, naming FloatTransformer as the transformer. The class only fixes the code and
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
    /// Sets the EXO user's desired auto-stability criteria for temperature.
    /// </summary>
    internal class SetTemperatureStabilityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// The parameter is named input rather than inputData, but it is passed in the same
        /// position as in the sibling commands. The float goes to the base without checks.
        /// </summary>
        internal SetTemperatureStabilityCommand(uint destination, float input, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTemperatureAutoStabilityCommandCode(), input, messenger, packetFactory)
        {
        }
    }
}
