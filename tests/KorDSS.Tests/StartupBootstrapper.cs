using System;
using System.Runtime.CompilerServices;
using HandheldStandIn;
using KorDss.TestSupport;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Unity;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The program's bootstrapper, run only through the steps that open no window: its module
    /// catalog, Prism's container set-up, then what CreateShell does before the splash window
    /// (interception, language folder, localization, the shell's registrations). The WMI serial
    /// scanner and attach/detach watchers are registered as the device stand-in's serial bus.
    /// </summary>
    internal sealed class StartupBootstrapper : Bootstrapper
    {
        private readonly StandInSerialBus _bus = new StandInSerialBus();

        /// <summary>
        /// The module catalog the bootstrapper builds from the module DLLs beside the program.
        /// </summary>
        public IModuleCatalog BuildModuleCatalog()
        {
            return CreateModuleCatalog();
        }

        /// <summary>
        /// Fills the container as the start does before the splash window, its module catalog
        /// being the given one or an empty one.
        /// </summary>
        public IUnityContainer RegisterShell(IModuleCatalog moduleCatalog = null)
        {
            // In the running program WPF has registered the pack: URI scheme (WindowsBase's
            // PackUriHelper does it), which the modules name their images by.
            RuntimeHelpers.RunClassConstructor(Type.GetType("System.IO.Packaging.PackUriHelper, WindowsBase, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", true).TypeHandle);
            ModuleCatalog = moduleCatalog ?? new ModuleCatalog();
            Container = CreateContainer();
            ConfigureContainer();
            ConfigureServiceLocator();

            new ShellContainerExtensionService().AddInterceptorExtension(Container);
            Container.AddExtension(new SerialBusInPlaceOfWmi(_bus, alsoAsSerialPortFactory: false));
            new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();
            new ShellContainerRegistrationService(new TranslationServiceInitializer().GetLocalization()).RegisterDependencies(Container);
            return Container;
        }

        /// <summary>
        /// Adds the regions that the shell window's XAML names, as the region adapters make them
        /// for its content controls, ribbon and items control: the window itself, which modules
        /// fill, needs WPF's XAML loader.
        /// </summary>
        public void AddShellWindowRegions()
        {
            var regions = Container.Resolve<IRegionManager>().Regions;
            foreach (var name in new[] { "NavigatorRegion2", "RibbonRegion", "NavigatorRegion", "WorkspaceRegion" })
            {
                regions.Add(new SingleActiveRegion { Name = name });
            }
            regions.Add(new AllActiveRegion { Name = "TaskButtonRegion" });
        }

        /// <summary>
        /// Disposes the container and the singletons it made.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && Container != null)
            {
                Container.Dispose();
            }
        }
    }
}
