using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO's operating mode.
    /// </summary>
    internal class SetOperatingModeCommand : SetCommand<OperatingMode, OperatingModeTransformer>
    {
        /// <summary>
        /// Requests the setting of the EXO's operating mode
        /// to the given mode.
        /// </summary>
        internal SetOperatingModeCommand(uint destination, OperatingMode inputData,
                                           IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetOperatingModeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
