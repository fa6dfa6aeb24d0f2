/*
 * Builds a CommonCommander for a given messenger. It wires in a CommandExecuter whose verification
 * command talks over that same messenger, and all three share the factory's packet factory. Each
 * call creates new command, executer and commander objects, and only the packet factory is reused
 * across calls.
 */
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class CommonCommanderFactory : ICommonCommanderFactory
    {
        private readonly IPacketFactory _packetFactory;

        public CommonCommanderFactory(IPacketFactory packetFactory)
        {
            _packetFactory = packetFactory;
        }

        public ICommonCommander Create(IMessenger messenger)
        {
            var verifyCommunication = new VerifyCommunicationsCommand(messenger, _packetFactory);
            var commandExecuter = new CommandExecuter(verifyCommunication);
            return new CommonCommander(commandExecuter, messenger, _packetFactory);
        }
    }
}
