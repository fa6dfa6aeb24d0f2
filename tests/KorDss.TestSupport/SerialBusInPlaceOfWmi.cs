using System;
using System.Linq;
using HandheldStandIn;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Serial;
using Unity;
using Unity.Extension;
using Unity.Lifetime;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Registers the stand-in bus wherever the shell registers the WMI serial scanner, the WMI
    /// attach and detach watchers and (unless told not to) the serial port factory.
    /// </summary>
    public sealed class SerialBusInPlaceOfWmi : UnityContainerExtension
    {
        private readonly Type[] _busServices;
        private readonly StandInSerialBus _bus;

        public SerialBusInPlaceOfWmi(StandInSerialBus bus, bool alsoAsSerialPortFactory = true)
        {
            _bus = bus;
            _busServices = new[] { typeof(IAttachedSerialDeviceDescriptorScanner), typeof(IAttachedEventWatcher), typeof(IDetachedEventWatcher) };
            if (alsoAsSerialPortFactory)
            {
                _busServices = _busServices.Concat(new[] { typeof(ISerialPortFactory) }).ToArray();
            }
        }

        protected override void Initialize()
        {
            Context.Registering += (sender, e) =>
            {
                if (_busServices.Contains(e.TypeFrom))
                {
                    Container.RegisterInstance(e.TypeFrom, null, _bus, new ExternallyControlledLifetimeManager());
                }
            };
        }
    }
}
