using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether to auto-log a pH sample when stability or sample count is reached.
    /// </summary>
    internal class SetPhAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The boolean is encoded by BoolTransformer under the pH auto-stable enable code. The pH
        /// threshold and type are set by their own commands.
        /// </summary>
        internal SetPhAutoStableEnableCommand(uint destination, bool inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetPhAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
