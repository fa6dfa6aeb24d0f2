using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CommonServiceLocator;
using HandheldStandIn;
using KorDss.TestSupport;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Home.Domain;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Unity;
using Xunit;

// Every rig points the program's one data folder (CommonConst) at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The program as the bootstrapper starts it on an empty data folder: the shell's container,
    /// then the Home module loaded by the type the bootstrapper names and initialized by Prism. A stand-in ProDSS handheld (a bulkhead with an ODO sensor behind it)
    /// waits to be plugged in on COM7; the stand-in bus takes the place of the WMI serial scanner,
    /// watchers and ports. Under Mono, whose WindowsBase dispatcher does not run, calls are
    /// dispatched on the calling thread and the timers tick when the test says.
    /// </summary>
    internal sealed class HomeRig : IDisposable
    {
        public const string Port = "COM7";

        public readonly string DataPath = Path.Combine(Path.GetTempPath(), "KorDss.Home.Tests", Guid.NewGuid().ToString("N"));
        public readonly StandInSerialBus Bus = new StandInSerialBus();
        public readonly StandInHandheld Handheld = new StandInHandheld(Address("10H100001"), ProbeType.ProDss, "10H100001")
        {
            UnitId = "Lake Station",
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Odo;
        public readonly IUnityContainer Container = new UnityContainer();
        public readonly Talrarel.KorDss.Shell.Tests.ManualTimerFactory Timers = new Talrarel.KorDss.Shell.Tests.ManualTimerFactory();
        private readonly string _userDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        /// <summary>
        /// Fills the container as the shell does and starts the module; with syncCsvs the shell's
        /// CSV sync service joins every sync, as when its service setting is on.
        /// </summary>
        public HomeRig(bool syncCsvs = false, bool autoConnect = false)
        {
            var bulkhead = Handheld.Attach(1, new StandInDevice(Address("10B200002"), ProbeType.Bulkhead_4Port_L3, "10B200002"));
            Odo = bulkhead.Attach(1, new StandInDevice(Address("10D300003"), ProbeType.ODO_Exo, "10D300003") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            // The language version, logging space and battery that connecting and the QC monitor read.
            Handheld.Hold(0xFF00, 0x56, new byte[] { 0, 0, 0, 12 });
            Handheld.Hold(0xFF00, 208, ElroLinFrame.BigEndian(512f));
            Handheld.Hold(0xFF00, 209, ElroLinFrame.BigEndian(80f));

            CommonConst.DataDirectoryPath = DataPath;
            CommonConst.UserLanguageDirectoryPath = Path.Combine(DataPath, CommonConst.LanguagesDirectoryName);
            CommonConst.FirmwareDirectoryPath = Path.Combine(DataPath, "DeviceFirmwareFiles");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(DataPath, "User"));
            new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();
            new DirectoryInitializer(CommonConst.FirmwareDirectoryPath).Initialize();

            new ShellContainerExtensionService().AddInterceptorExtension(Container);
            Container.AddExtension(new SerialBusInPlaceOfWmi(Bus));
            RegisterShellDependencies();
            Container.RegisterInstance<IRegionManager>(new RegionManager());
            Container.RegisterType<IDispatcher, CallingThreadDispatcher>();
            Container.RegisterInstance<IDispatcherTimerFactory>(Timers);
            var settings = Container.Resolve<ISettingsManager>();
            settings.ExportDirectory = Directory.CreateDirectory(Path.Combine(DataPath, "Exports")).FullName;
            settings.EnableAutomaticHHConnection = autoConnect;
            if (syncCsvs)
            {
                // The shell's start-up registers this sync service when its service setting is on.
                Container.Resolve<SyncCsvService>().Register();
            }

            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(Container));
            var dll = typeof(HomeScreenModuleRoot).Assembly.Location;
            new ModuleInitializer(ServiceLocator.Current).Initialize(new ModuleInfo
            {
                ModuleName = "HomeModule",
                ModuleType = "Talrarel.KorDss.Modules.Home.HomeScreenModuleRoot, Talrarel.KorDss.Modules.Home, Version=" + FileVersionInfo.GetVersionInfo(dll).FileVersion + ", Culture=neutral, PublicKeyToken=null"
            });
        }

        /// <summary>
        /// Plugs the stand-in in and waits until the module's device hub lists it.
        /// </summary>
        public HandheldDevice PlugIn()
        {
            Bus.Plug(Port, Handheld);
            var hub = Container.Resolve<IDeviceHub>();
            HandheldDevice device = null;
            WaitUntil(() => (device = hub.Devices.ToArray().FirstOrDefault(d => d.SerialNumber == Handheld.SerialNumber)) != null, "the attached handheld did not join the hub");
            return device;
        }

        /// <summary>
        /// The address the handheld gives the device with this serial number.
        /// </summary>
        public static uint Address(string serialNumber)
        {
            return UnitConversion.SerialNumToAddress(serialNumber, false);
        }

        /// <summary>
        /// Waits for the condition, failing the test after 20 seconds.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), what);
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            Container.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _userDataHome);
            Directory.Delete(DataPath, true);
        }

        /// <summary>
        /// The shell's registrations, as the bootstrapper makes them (the service is internal to the
        /// shell).
        /// </summary>
        private void RegisterShellDependencies()
        {
            var type = typeof(ShellContainerExtensionService).Assembly.GetType("Talrarel.KorDss.Shell.Services.ShellContainerRegistrationService", true);
            var service = Activator.CreateInstance(type, new TranslationServiceInitializer().GetLocalization());
            type.GetMethod("RegisterDependencies").Invoke(service, new object[] { Container });
        }
    }
}
