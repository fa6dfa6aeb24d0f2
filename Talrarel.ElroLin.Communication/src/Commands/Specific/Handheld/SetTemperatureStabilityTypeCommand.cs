/*
 * Carries a StabilityType for temperature through SetCommand, with StabilityTypeTransformer as the
 * transformer type. SetTemperatureStabilityCommand sends the matching float criterion under a
 * separate code class.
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
    /// Sets the EXO user's desired setting for temperature auto-stability over time.
    /// </summary>
    internal class SetTemperatureStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// Creates a new SetTemperatureAutoStableTypeCommandCode for each instance and forwards the
        /// enum value as given, with no check against the defined StabilityType members.
        /// </summary>
        internal SetTemperatureStabilityTypeCommand(uint destination, StabilityType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTemperatureAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
