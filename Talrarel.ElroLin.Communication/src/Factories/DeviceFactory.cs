/*
 * Assembles a fully wired Handheld for one attached device. Create takes the device's connection,
 * gets a messenger for it and builds one packet factory. Every commander and the single
 * CommandExecuter share that messenger and packet factory, so all traffic to the device passes
 * through them. The scanner supplies the device description, and its address scopes the file
 * system service. The site file encoder and decoder, the language updater and the Device aggregate
 * are created anew on each call.
 */
using Talrarel.Common.Services;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class DeviceFactory : IDeviceFactory
    {
        private readonly DeviceScanner _scanner;
        private readonly IAvailableParamCodeProvider _availableParamCodeProvider;
        /// <summary>
        /// Passed to every PacketFactory built in Create.
        /// </summary>
        private readonly uint _clientAddress;
        private readonly IMessengerFactory _messengerFactory;

        public DeviceFactory(uint clientAddress, DeviceScanner scanner, IAvailableParamCodeProvider availableParamCodeProvider, IMessengerFactory messengerFactory)
        {
            _clientAddress = clientAddress;
            _scanner = scanner;
            _availableParamCodeProvider = availableParamCodeProvider;
            _messengerFactory = messengerFactory;
        }

        public IHandheld Create(IAttachedDevice attachedDevice)
        {
            var connection = attachedDevice.GetConnection();
            var dateTimeProvider = new DateTimeProvider();
            // With MessengerFactory, a connection it has already seen returns its cached
            // messenger, so repeated Create calls for the same connection share one messenger.
            var messenger = _messengerFactory.Create(connection);
            // Each Create call gets its own PacketFactory and SequenceGenerator instance.
            var packetFactory = new PacketFactory(_clientAddress, new SequenceGenerator());
            var verifyCommunication = new VerifyCommunicationsCommand(messenger, packetFactory);
            // The executer runs the verification command over the same messenger when any command
            // throws something other than a NakException.
            var commandExecuter = new CommandExecuter(verifyCommunication);

            var commonCommander = new CommonCommander(commandExecuter, messenger, packetFactory);

            var sondeCommander = new SondeCommander(commandExecuter, messenger, packetFactory);

            var handheldCommander = new HandheldCommander(commandExecuter, messenger, packetFactory);

            // The scanned description supplies both the address for the file system service and
            // the description handed to Handheld.
            var deviceDescription = _scanner.Scan(attachedDevice);

            var siteFileFactory = new SiteFileFactory(new AsciiEncodedUtf8FileNameEncoder(), new SiteFileContentBuilder(), new UnicodeStringTransformer());

            var siteFactory = new SiteFactory(new AsciiEncodedUtf8FileNameDecoder());

            var siteService = new HandheldFileSystemService(deviceDescription.Address, handheldCommander, commonCommander);

            var languageUpdater = new HandheldLanguageUpdater(siteService);

            return new Handheld(
                    messenger,
                    deviceDescription,
                    new Device(
                        commonCommander,
                        handheldCommander,
                        sondeCommander,
                        new SharedCommander(commandExecuter, messenger, packetFactory),
                        new OdoCommander(commandExecuter, messenger, packetFactory),
                        new PressureCommander(commandExecuter, messenger, packetFactory),
                        new ConductivityCommander(commandExecuter, messenger, packetFactory),
                        dateTimeProvider,
                        _availableParamCodeProvider,
                        new MediatorService()),
                    commonCommander,
                    handheldCommander,
                    commandExecuter,
                    siteFileFactory,
                    siteFactory,
                    siteService,
                    languageUpdater
                );
        }
    }
}
