/*
 * Declares a set command that writes an OperatingMode enum value to a destination, encoded by
 * OperatingModeTransformer. The command code takes no arguments, so only the destination address
 * and the mode vary.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class SetSondeOperatingModeCommand : SetCommand<OperatingMode, OperatingModeTransformer>
    {
        internal SetSondeOperatingModeCommand(uint destination, OperatingMode inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetSondeOperatingModeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
