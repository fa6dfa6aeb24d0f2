/*
 * Creates a HandheldDeviceModel for a HandheldDevice, passing the device hub and sync data
 * provider given at construction. Every model from one factory shares those two services, and each
 * call returns a new model.
 */
namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    using Talrarel.KorDss.Domain.Services;
    using Talrarel.KorDss.Modules.Home.Domain;

    public class HandheldDeviceModelFactory : IHandheldDeviceModelFactory
    {
        private readonly IDeviceHub _deviceHub;

        private readonly ISyncDataProvider _syncDataProvider;

        public HandheldDeviceModelFactory(IDeviceHub deviceHub, ISyncDataProvider syncDataProvider)
        {
            this._deviceHub = deviceHub;
            this._syncDataProvider = syncDataProvider;
        }

        public IHandheldDeviceModel Create(HandheldDevice handheldDevice)
        {
            return new HandheldDeviceModel(handheldDevice, this._deviceHub, this._syncDataProvider);
        }
    }
}
