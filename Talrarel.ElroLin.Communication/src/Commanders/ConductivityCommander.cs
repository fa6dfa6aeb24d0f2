/*
 * Exposes conductivity operations on a device at a given address by building a fresh command
 * object per call, each given the address plus the shared messenger and packet factory, and
 * running it through the command executer. Setting the TDS coefficient reports failure as false,
 * while both getters let any exception from execution reach the caller.
 */
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Specific.Conductivity;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commanders
{
    internal class ConductivityCommander : IConductivityCommander
    {
        private readonly CommandExecuter _commander;
        private readonly IMessenger _messenger;
        private readonly PacketFactory _packetFactory;

        internal ConductivityCommander(CommandExecuter commander, IMessenger messenger, PacketFactory packetFactory)
        {
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        public bool SetTdsCoefficient(uint address, float data)
        {
            try
            {
                _commander.Execute(new SetTdsCoefficientCommand(address, data, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                // Every exception from execution, of any kind, becomes false here, so the caller
                // cannot tell what went wrong.
                return false;
            }
        }

        public float GetTdsCoefficient(uint address)
        {
            return _commander.Execute(new GetTdsCoefficientCommand(address, _messenger, _packetFactory));
        }
        
        public float GetCellConstantFactory(uint address)
        {
            return _commander.Execute(new GetCellConstantFactoryCommand(address, _messenger, _packetFactory));
        }
    }
}
