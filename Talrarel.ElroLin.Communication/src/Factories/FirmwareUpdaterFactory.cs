/*
 * Chooses which firmware updater to build from a device description and hands each one a new
 * commander made from the caller's messenger. Sensors whose product is not the ProOdo product go
 * to the Exo sensor factory. A ProOdo bulkhead with model 14, sub-model 0 and no ports goes to the
 * ProOdo factory. Everything else, including a null description, gets an ExtendedFirmwareUpdater,
 * which alone also receives the sleep service and an IntelHexParser.
 */
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class FirmwareUpdaterFactory : IFirmwareUpdaterFactory
    {
        /// <summary>
        /// These two values are compared with ModelNumber.Product and ModelNumber.Model in both
        /// device checks.
        /// </summary>
        private const int ProOdoProduct = 65100;
        private const int ProOdoBulkheadModel = 14;

        private readonly ICommonCommanderFactory _commonCommanderFactory;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly ISleepService _sleepService;
        private readonly ExoSensorFirmwareUpdaterFactory _exoSensorFirmwareUpdaterFactory = new ExoSensorFirmwareUpdaterFactory();
        private readonly ProOdoSensorFirmwareUpdaterFactory _proOdoSensorFirmwareUpdaterFactory = new ProOdoSensorFirmwareUpdaterFactory();

        public FirmwareUpdaterFactory(ICommonCommanderFactory commonCommanderFactory, IDateTimeProvider dateTimeProvider, ISleepService sleepService)
        {
            _commonCommanderFactory = commonCommanderFactory;
            _dateTimeProvider = dateTimeProvider;
            _sleepService = sleepService;
        }

        public IFirmwareUpdater Create(IMessenger messenger, DeviceDescription deviceDescription)
        {
            // The Exo check excludes the ProOdo product, so it never claims a description that the
            // ProOdo check below could match, and the order of the two checks does not change the
            // outcome.
            if (IsExoSensor(deviceDescription))
            {
                return _exoSensorFirmwareUpdaterFactory.Create(deviceDescription, _commonCommanderFactory.Create(messenger), _dateTimeProvider);
            }

            if (IsProOdoBulkheadAndSensor(deviceDescription))
            {
                return _proOdoSensorFirmwareUpdaterFactory.Create(deviceDescription, _commonCommanderFactory.Create(messenger), _dateTimeProvider);
            }

            // This is the fallback for non-sensor devices, ProOdo devices that fail any bulkhead
            // condition, and null descriptions.
            return new ExtendedFirmwareUpdater(deviceDescription, new DeviceFirmwareParserFactory(), new IntelHexParser(), _commonCommanderFactory.Create(messenger), _dateTimeProvider, _sleepService);
        }

        /// <summary>
        /// All four conditions must hold. For example, product 65100 with model 14 but sub-model 1
        /// fails and falls through to the extended updater.
        /// </summary>
        private bool IsProOdoBulkheadAndSensor(DeviceDescription deviceDescription)
        {
            return deviceDescription != null
                && deviceDescription.ModelNumber.Product == ProOdoProduct
                && deviceDescription.ModelNumber.Model == ProOdoBulkheadModel
                && deviceDescription.ModelNumber.SubModel == 0
                && deviceDescription.Ports == 0;
        }

        private bool IsExoSensor(DeviceDescription deviceInfo)
        {
            // A null description yields false here, as it does in the ProOdo check that follows.
            return deviceInfo != null && TypeOfDevice.IsSensor(deviceInfo.Type) && deviceInfo.ModelNumber.Product != ProOdoProduct;
        }
    }
}
