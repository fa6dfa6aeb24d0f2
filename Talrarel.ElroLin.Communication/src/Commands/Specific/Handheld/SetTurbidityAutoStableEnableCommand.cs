using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether to auto-log a turbidity sample when stability or sample count is reached.
    /// </summary>
    internal class SetTurbidityAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The boolean is encoded by BoolTransformer under the turbidity auto-stable enable code.
        /// The turbidity threshold and type are sent by separate commands.
        /// </summary>
        internal SetTurbidityAutoStableEnableCommand(uint destination, bool inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTurbidityAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
