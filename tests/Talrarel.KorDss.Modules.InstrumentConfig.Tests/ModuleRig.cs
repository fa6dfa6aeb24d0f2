using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight.Messaging;
using HandheldStandIn;
using KorDss.TestSupport;
using Microsoft.Practices.Prism.Modularity;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Unity;
using Unity.Lifetime;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// The module as the shell starts it, on the template rig's copy of the seed database as the
    /// program's data folder: the bootstrapper's container, Prism's services and module catalog
    /// (its InstrumentConfig entry), the shell's registrations, then Prism's module manager. The
    /// rig stands in for the shell window's parts (pop-ups, navigation, dispatcher); the stand-in
    /// bus, with the stand-in handheld on COM7, for the WMI scanner, watchers and serial ports.
    /// </summary>
    internal sealed class ModuleRig : Bootstrapper
    {
        public readonly TemplateRig Rig = new TemplateRig();
        public readonly StandInHandheld Handheld = StandInConnection.CreateHandheld();
        private readonly StandInSerialBus _bus = new StandInSerialBus();
        private readonly string _userDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public ModuleRig()
        {
            CommonConst.DataDirectoryPath = Rig.Folder;
            CommonConst.UserLanguageDirectoryPath = Path.Combine(Rig.Folder, CommonConst.LanguagesDirectoryName);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Rig.Folder, "User"));
            _bus.Plug("COM7", Handheld);
            // In the running program WPF has registered the pack: URI scheme (WindowsBase's
            // PackUriHelper does it), which the template screen names its tab icons by.
            RuntimeHelpers.RunClassConstructor(typeof(PackUriHelper).TypeHandle);

            ModuleCatalog = new ModuleCatalog();
            ((ModuleCatalog)ModuleCatalog).AddModule(CreateModuleCatalog().Modules.Single(m => m.ModuleName == "InstrumentConfigModule"));
            Container = CreateContainer();
            ConfigureContainer();
            ConfigureServiceLocator();
            new ShellContainerExtensionService().AddInterceptorExtension(Container);
            Container.AddExtension(new SerialBusInPlaceOfWmi(_bus));
            new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();
            // The shell's registrations (its service is internal to the shell).
            var registrations = typeof(ShellContainerExtensionService).Assembly.GetType("Talrarel.KorDss.Shell.Services.ShellContainerRegistrationService", true);
            registrations.GetMethod("RegisterDependencies").Invoke(Activator.CreateInstance(registrations, new TranslationServiceInitializer().GetLocalization()), new object[] { Container });
            Container.RegisterInstance<IPopupManager>(Rig, new ExternallyControlledLifetimeManager());
            Container.RegisterInstance<IShellNavigatorService>(Rig, new ExternallyControlledLifetimeManager());
            Container.RegisterInstance<IDispatcher>(Rig, new ExternallyControlledLifetimeManager());

            Container.Resolve<IModuleManager>().Run();
        }

        /// <summary>
        /// Connects the stand-in handheld through the shell's connection manager, as the home
        /// screen does with the description the device provider found.
        /// </summary>
        public IConnectionManager Connect()
        {
            var connectionManager = Container.Resolve<IConnectionManager>();
            var description = Container.Resolve<IDeviceProvider>().Scan().Single();
            DeviceJob.Within(() => { connectionManager.ConnectToDevice(description); return 0; });
            return connectionManager;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                Container.Dispose();
                // The module's handlers stay registered on the shell's messenger, the default one.
                Messenger.Reset();
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", _userDataHome);
                Rig.Dispose();
            }
        }
    }
}
