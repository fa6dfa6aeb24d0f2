/*
 * Declares a get command that reads the SD card status from a destination as an SdCardStatusType
 * enum value, using BytesToSDCardStatusTypeTransformer. The command code needs no arguments.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetSDCardStatusCommand : GetCommand<SdCardStatusType, BytesToSDCardStatusTypeTransformer>
    {
        internal GetSDCardStatusCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetSDCardStatusCommandCode(), messenger, packetFactory)
        {
        }
    }

}
