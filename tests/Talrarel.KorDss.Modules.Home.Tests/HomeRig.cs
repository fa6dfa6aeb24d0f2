using System;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Home.Domain;
using Talrarel.KorDss.Modules.Home.Services;
using Talrarel.KorDss.Modules.Home.ViewModels;
using Talrarel.KorDss.Shell.Settings;
using Unity;
using Unity.Lifetime;
using Xunit;

// Every rig points the program's one data folder (CommonConst) at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The shell's services and the Home module's WPF-free classes, registered as
    /// HomeScreenContainerRegistrationService registers them (less the views, the home view model
    /// and the panel and its items, which need WPF), on an empty data folder. The module's start is
    /// followed as far as it names no view: its message handler registers and its attachment
    /// handler starts listening. A stand-in ProDSS handheld (a bulkhead with an ODO sensor behind
    /// it) waits to be plugged in on COM7; the processes that the module starts are kept.
    /// </summary>
    internal sealed class HomeRig : IDisposable
    {
        public const string Port = "COM7";

        public readonly DataFolder Data = new DataFolder();
        public readonly ShellServices Services = new ShellServices();
        public readonly StandInHandheld Handheld = new StandInHandheld(Address("10H100001"), ProbeType.ProDss, "10H100001")
        {
            UnitId = "Lake Station",
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Odo;
        public readonly ProcessLog Processes = new ProcessLog();

        /// <summary>
        /// With autoConnect, the setting that connects a handheld as it is attached is on.
        /// </summary>
        public HomeRig(bool autoConnect = false)
        {
            var bulkhead = Handheld.Attach(1, new StandInDevice(Address("10B200002"), ProbeType.Bulkhead_4Port_L3, "10B200002"));
            Odo = bulkhead.Attach(1, new StandInDevice(Address("10D300003"), ProbeType.ODO_Exo, "10D300003") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            // The language version, logging space and battery that connecting and the QC monitor read.
            Handheld.Hold(0xFF00, 0x56, new byte[] { 0, 0, 0, 12 });
            Handheld.Hold(0xFF00, 208, ElroLinFrame.BigEndian(512f));
            Handheld.Hold(0xFF00, 209, ElroLinFrame.BigEndian(80f));

            var home = typeof(IHomeModuleNavigatorService).Assembly;
            Container
                // In place of ProcessWrapper: no help viewer or browser runs here.
                .RegisterInstance<IProcessWrapper>(Processes)
                .RegisterType(typeof(IHomeModuleNavigatorService), home.GetType("Talrarel.KorDss.Modules.Home.Services.HomeModuleNavigatorService", true), Singleton())
                .RegisterType(typeof(IHomeMessageHandlerService), home.GetType("Talrarel.KorDss.Modules.Home.Services.HomeMessageHandlerService", true), Singleton())
                .RegisterType<IHandheldDeviceModelFactory, HandheldDeviceModelFactory>(Singleton())
                .RegisterType<IDeviceHub, DeviceHub>(Singleton())
                .RegisterType<IDeviceAttachmentHandler, DeviceAttachmentHandler>(Singleton())
                .RegisterType<HomeScreenRibbonTabViewModel>(Singleton())
                .RegisterType<IHomeScreenRibbonTabViewModel, HomeScreenRibbonTabViewModel>(Singleton());
            Container.Resolve<ISettingsManager>().EnableAutomaticHHConnection = autoConnect;
            Container.Resolve<IHomeMessageHandlerService>().Register();
            Container.Resolve<IDeviceAttachmentHandler>();
        }

        public IUnityContainer Container
        {
            get { return Services.Container; }
        }

        /// <summary>
        /// Plugs the stand-in in and waits until the module's device hub lists it.
        /// </summary>
        public HandheldDevice PlugIn()
        {
            Services.Bus.Plug(Port, Handheld);
            var hub = Container.Resolve<IDeviceHub>();
            HandheldDevice device = null;
            DeviceJob.WaitUntil(() => (device = hub.Devices.ToArray().FirstOrDefault(d => d.SerialNumber == Handheld.SerialNumber)) != null, "the attached handheld did not join the hub");
            return device;
        }

        /// <summary>
        /// The address the handheld gives the device with this serial number.
        /// </summary>
        public static uint Address(string serialNumber)
        {
            return UnitConversion.SerialNumToAddress(serialNumber, false);
        }

        public void Dispose()
        {
            Container.Resolve<IConnectionManager>().Dispose();
            Services.Dispose();
            Data.Dispose();
        }

        private static ContainerControlledLifetimeManager Singleton()
        {
            return new ContainerControlledLifetimeManager();
        }
    }
}
