/*
 * Reads the description of one attached device. It opens a messenger on the device's connection
 * and runs the all-info and unit-ID commands through an executer built with a communications
 * check. The unit ID is optional: a device that answers that request with a NAK gets an empty ID
 * instead of failing the scan.
 */
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Common;
using Talrarel.ElroLin.Communication.Commands.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Services
{
    public class DeviceScanner
    {
        public DeviceScanner(IMessengerFactory messengerFactory, IPacketFactory packetFactory)
        {
            _messengerFactory = messengerFactory;
            _packetFactory = packetFactory;
        }

        public DeviceDescription Scan(IAttachedDevice device)
        {
            IMessenger messenger = _messengerFactory.Create(device.GetConnection());
            // One executer, built with the verify-communications command, runs both commands below
            // over the same messenger.
            var executer = new CommandExecuter(new VerifyCommunicationsCommand(messenger, _packetFactory));
            DeviceDescription deviceDescription =
                executer.Execute(new GetAllDeviceInfoCommand(0, messenger, _packetFactory));
            try
            {
                deviceDescription.UnitID = executer.Execute(new GetUnitIdStringCommand(0, messenger, _packetFactory));
            }
            catch (NakException)
            {
                // Only NakException is caught here. Any other error from this command reaches the
                // caller, and so does any error from the all-info command above.
                deviceDescription.UnitID = string.Empty;
            }
            return deviceDescription;
        }

        private readonly IMessengerFactory _messengerFactory;
        private readonly IPacketFactory _packetFactory;
    }
}
