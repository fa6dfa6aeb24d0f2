/*
 * Declares a command that requests sonde faults through the non-generic GetBytesCommand, so it
 * sends no input and names no transformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetSondeFaultsCommand : GetBytesCommand
    {
        internal GetSondeFaultsCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetSondeFaultsCommandCode(), messenger, packetFactory)
        {
        }
    }
}
