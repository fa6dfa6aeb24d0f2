using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether to auto-log a ODO sample when stability or sample count is reached.
    /// </summary>
    internal class SetOdoAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The flag is encoded by BoolTransformer under the ODO auto-stable enable code. The ODO
        /// threshold and type are sent by their own commands, so each must be set separately.
        /// </summary>
        internal SetOdoAutoStableEnableCommand(uint destination, bool inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOdoAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
