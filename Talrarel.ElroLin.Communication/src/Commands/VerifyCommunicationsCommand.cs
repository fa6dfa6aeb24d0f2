/*
 * Checks whether the link answers by running a GetAllDeviceInfoCommand and turning success or any
 * exception into a bool. Each Execute call builds a new inner command from the stored messenger
 * and packet factory, and the device information it returns is discarded.
 */
using Talrarel.ElroLin.Communication.Commands.Common;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    internal class VerifyCommunicationsCommand : IVerifyCommunicationCommand, IGetCommand<bool>
    {
        private IMessenger _messenger;
        private IPacketFactory _packetFactory;

        internal VerifyCommunicationsCommand(IMessenger messenger, IPacketFactory packetFactory)
        {
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        /// <summary>
        /// Returns true only when the inner Execute finishes without throwing.
        /// </summary>
        public bool Execute()
        {
            // The command is aimed at address 0.
            var allDeviceInfoCommand = new GetAllDeviceInfoCommand(0, _messenger, _packetFactory);
            try
            {
                allDeviceInfoCommand.Execute();
                return true;
            }
            catch
            {
                // The catch has no filter, so every exception type becomes false, and the cause is
                // not kept.
                return false;
            }
        }
    }
}
