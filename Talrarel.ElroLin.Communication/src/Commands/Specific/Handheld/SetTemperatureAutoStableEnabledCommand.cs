using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether to auto-log a temperature sample when stability or sample count is reached.
    /// </summary>
    internal class SetTemperatureAutoStableEnabledCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The boolean is encoded by BoolTransformer under the temperature auto-stable enabled
        /// code. It is independent of the temperature threshold and type commands.
        /// </summary>
        internal SetTemperatureAutoStableEnabledCommand(uint destination, bool inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTemperatureAutoStableEnabledCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
