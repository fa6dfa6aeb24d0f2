/*
 * Starts the Prism shell on a Unity container. It builds a module catalog from five module
 * assemblies in the executable's directory, maps the Fluent ribbon to a region adapter, and
 * creates the main window. CreateShell fixes the startup order: container extension, language
 * directory, localization, registrations, pre-splash work, splash window, startup service, then
 * the shell window. The container captured there is later used by Run to send ribbon navigation
 * messages, and it is disposed with the bootstrapper.
 */
namespace Talrarel.KorDss.Shell.Startup
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using FluentRibbon = Fluent.Ribbon;
    using Microsoft.Practices.Prism.Modularity;
    using Microsoft.Practices.Prism.Regions;
    using Microsoft.Practices.Prism.UnityExtensions;
    using CommonServiceLocator;
    using Unity;
    using GalaSoft.MvvmLight.Messaging;
    using Talrarel.KorDss.Shell.Files.Paths;
    using Talrarel.KorDss.Domain.MessageObjects;
    using Talrarel.KorDss.Domain.Services;
    using Talrarel.KorDss.Shell.Settings;
    using Talrarel.KorDss.Shell.Utility;
    using Talrarel.KorDss.Shell.Services;
    using Talrarel.KorDss.Shell.Views;
    using Talrarel.Localization;

    public class Bootstrapper : UnityBootstrapper, IDisposable
    {
        /// <summary>
        /// Stays null until CreateShell runs.
        /// </summary>
        IUnityContainer _container;

        /// <summary>
        /// This is here for unit testing.  Do not use this overload while running the shell.
        /// Use the parameter-less version of Run.
        /// </summary>
        /// <param name="runWithDefaultConfiguration"></param>
        public override void Run(bool runWithDefaultConfiguration)
        {
            base.Run(runWithDefaultConfiguration);
            // _container is only set once base.Run has called CreateShell, so this line must come
            // after base.Run.
            RunHelper(_container.Resolve<IMessenger>());
        }

        public void RunHelper(IMessenger messenger)
        {
            // The five messages go out in this fixed order with Home last, so changing the order
            // changes which navigation is handled last.
            messenger.Send(new NavigateToViewDataRibbonItemMessage());
            messenger.Send(new NavigateToGlpRibbonItemMessage());
            messenger.Send(new NavigateToConfigInstrumentRibbonItemMessage());
            messenger.Send(new NavigateToInstrumentRibbonItemMessage());
            messenger.Send(new NavigateToHomeRibbonItemMessage());
        }

        //Reference - http://msdn.microsoft.com/en-us/library/dd933032.aspx
        protected override IModuleCatalog CreateModuleCatalog()
        {
            // Each entry reads its DLL from disk, so a missing module file makes FileVersionInfo
            // throw and stops catalog creation.
            var moduleCatalog = new ModuleCatalog();

            moduleCatalog.AddModule(CreateModuleInfo(CommonConst.ExecutingAssemblyDirectoryName + @"\Talrarel.KorDss.Modules.Home.dll", "Talrarel.KorDss.Modules.Home", "HomeScreenModuleRoot"));
            moduleCatalog.AddModule(CreateModuleInfo(CommonConst.ExecutingAssemblyDirectoryName + @"\Talrarel.KorDss.Modules.Glp.dll", "Talrarel.KorDss.Modules.Glp", "GlpViewerModuleRoot"));
            moduleCatalog.AddModule(CreateModuleInfo(CommonConst.ExecutingAssemblyDirectoryName + @"\Talrarel.KorDss.Modules.InstrumentConfig.dll", "Talrarel.KorDss.Modules.InstrumentConfig", "InstrumentConfigurationModuleRoot"));
            moduleCatalog.AddModule(CreateModuleInfo(CommonConst.ExecutingAssemblyDirectoryName + @"\Talrarel.KorDss.Modules.DataView.dll", "Talrarel.KorDss.Modules.DataView", "ViewDataModuleRoot"));
            moduleCatalog.AddModule(CreateModuleInfo(CommonConst.ExecutingAssemblyDirectoryName + @"\Talrarel.KorDss.Modules.Instrument.dll", "Talrarel.KorDss.Modules.Instrument", "InstrumentModuleRoot"));

            moduleCatalog.Initialize();
            return moduleCatalog;
        }

        // ReSharper disable ParameterTypeCanBeEnumerable.Local
        ModuleInfo CreateModuleInfo(string dllName, string rootClassNamespace, string rootClassType)
        // ReSharper restore ParameterTypeCanBeEnumerable.Local
        {
            // Reads the version resource of the DLL; its InternalName, FileVersion and FileName
            // feed the module name, type and reference below.
            var versionInfo = FileVersionInfo.GetVersionInfo(dllName);
            // Example: InternalName "Talrarel.KorDss.Modules.Home.dll" gives "HomeModule".
            var moduleName = String.Format("{0}Module", versionInfo.InternalName.Replace(".dll", "").Replace("Talrarel.KorDss.Modules.", ""));
            var moduleType = string.Format("{0}.{1}, {0}, Version={2}, Culture=neutral, PublicKeyToken=null", rootClassNamespace, rootClassType, versionInfo.FileVersion);

            return new ModuleInfo
            {
                InitializationMode = InitializationMode.WhenAvailable,
                ModuleName = moduleName,
                ModuleType = moduleType,
                Ref = String.Format("file:///{0}", versionInfo.FileName.Replace(@"\", "/")),
                State = ModuleState.NotStarted
            };
        }

        protected override RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            var mappings = base.ConfigureRegionAdapterMappings();

            // With no base mappings, the ribbon mapping is skipped and null is passed on.
            if (mappings == null)
            {
                return null;
            }

            var ribbonSimpleRegionAdapter = ServiceLocator.Current.GetInstance<RibbonRegionAdapter>();
            // Regions placed on Fluent ribbon controls are handled by the adapter resolved from
            // the service locator, so RibbonRegionAdapter must be resolvable at this point.
            mappings.RegisterMapping(typeof(FluentRibbon), ribbonSimpleRegionAdapter);

            return mappings;
        }

        protected override DependencyObject CreateShell()
        {
            // Every later step in this method resolves from this container.
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // The interceptor extension is added before RegisterDependencies makes any
            // registration.
            AddNewExtensionToContainer();
            // On failure this shows a message box and throws, which ends startup before
            // localization or any window is created.
            InitializeLanguageDirectory();

            var localizationService = (new TranslationServiceInitializer()).GetLocalization();

            RegisterDependencies(localizationService);

            // These resolutions depend on the registrations made just above.
            var preSplashStartupService =
                new PreSplashStartupService(
                    _container.Resolve<IExportDirectorySettingProvider>(),
                    _container.Resolve<ILocalAppDataTalrarelDirectoryProvider>());

            preSplashStartupService.Init();

            // The splash stays on screen while ShellStartupService.Startup runs and closes only
            // after the shell window has been resolved.
            var splashWindow = _container.Resolve<SplashWindow>();
            splashWindow.Show();

            var shellStartupService = new ShellStartupService(_container, _container.Resolve<ILocalizationSettingsObserver>());
            shellStartupService.Startup();

            var shell = _container.Resolve<ShellWindowView>();
            splashWindow.Close();
            shell.Show();

            return shell;
        }

        /// <summary>
        /// Creates the per-user language directory given by PathProvider, wrapping any failure in a
        /// new exception that names the path.
        /// </summary>
        void InitializeLanguageDirectory()
        {
            var pathProvider = new PathProvider();

            try
            {
                var directoryInitializer = new DirectoryInitializer(pathProvider.UserLanguageDirectoryPath);
                directoryInitializer.Initialize();
            }
            catch (Exception e)
            {
                MessageBox.Show("An error occurred when initializing the language directory. Please contact your service representative.");
                throw new Exception("InitializeLanguageDirectory failed: '" + pathProvider.UserLanguageDirectoryPath + "'", e);
            }
        }

        void AddNewExtensionToContainer()
        {
            var shellContainerExtensionService = new ShellContainerExtensionService();

            shellContainerExtensionService.AddInterceptorExtension(_container);
        }

        void RegisterDependencies(ILocalizationService localizationService)
        {
            var shellContainerRegistrationService = new ShellContainerRegistrationService(localizationService);

            shellContainerRegistrationService.RegisterDependencies(_container);
        }

        protected override void InitializeShell()
        {
            base.InitializeShell();

            // Shell holds what CreateShell returned, so that object must be a Window or this cast
            // throws.
            Application.Current.MainWindow = (Window)Shell;
        }

        protected override void InitializeModules()
        {
            base.InitializeModules();

            // Runs after the base class has initialized the modules in the catalog.
            Application.Current.MainWindow.Show();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Guards the case where the bootstrapper is disposed before CreateShell has captured
            // the container.
            if (_container != null)
            {
                _container.Dispose();
            }
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
