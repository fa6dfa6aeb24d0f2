using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether to auto-log a ORP sample when stability or sample count is reached.
    /// </summary>
    internal class SetOrpAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The boolean is encoded by BoolTransformer under the ORP auto-stable enable code. Each
        /// sensor has its own enable command, so this affects ORP only.
        /// </summary>
        internal SetOrpAutoStableEnableCommand(uint destination, bool inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOrpAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
