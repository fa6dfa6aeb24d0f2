// Stand-in for Prism 4's Microsoft.Practices.Prism.UnityExtensions.UnityBootstrapper (with the
// parts of Prism's Bootstrapper base it uses), over the Unity 5 container and CommonServiceLocator 2.
using System;
using System.Windows;
using System.Windows.Controls;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Prism.UnityExtensions
{
    /// <summary>
    /// Starts a Prism program over a Unity container: builds the module catalog and the container,
    /// sets the service locator, maps region adapters, creates the shell and initializes the modules.
    /// </summary>
    public abstract class UnityBootstrapper
    {
        private bool _useDefaultConfiguration = true;

        /// <summary>
        /// The container, made by CreateContainer.
        /// </summary>
        public IUnityContainer Container { get; protected set; }

        /// <summary>
        /// The module catalog, made by CreateModuleCatalog.
        /// </summary>
        protected IModuleCatalog ModuleCatalog { get; set; }

        /// <summary>
        /// The shell, as returned by CreateShell.
        /// </summary>
        protected DependencyObject Shell { get; set; }

        /// <summary>
        /// Runs with the default configuration.
        /// </summary>
        public void Run()
        {
            Run(true);
        }

        /// <summary>
        /// Runs the start-up steps in order: CreateModuleCatalog, CreateContainer, ConfigureContainer,
        /// ConfigureServiceLocator, ConfigureRegionAdapterMappings, ConfigureDefaultRegionBehaviors,
        /// CreateShell, InitializeShell (when there is a shell) and InitializeModules. Without the
        /// default configuration, Prism's own services are not registered in the container.
        /// </summary>
        public virtual void Run(bool runWithDefaultConfiguration)
        {
            _useDefaultConfiguration = runWithDefaultConfiguration;

            ModuleCatalog = CreateModuleCatalog();
            Container = CreateContainer();
            ConfigureContainer();
            ConfigureServiceLocator();
            ConfigureRegionAdapterMappings();
            ConfigureDefaultRegionBehaviors();

            Shell = CreateShell();
            if (Shell != null)
            {
                InitializeShell();
            }

            InitializeModules();
        }

        /// <summary>
        /// Makes the module catalog; empty unless overridden.
        /// </summary>
        protected virtual IModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog();
        }

        /// <summary>
        /// Makes the container.
        /// </summary>
        protected virtual IUnityContainer CreateContainer()
        {
            return new UnityContainer();
        }

        /// <summary>
        /// Registers the module catalog and, with the default configuration, Prism's services (each
        /// one the container does not already hold): the service locator, module initializer and
        /// manager, region adapter mappings, region manager and region behavior factory, as
        /// singletons. The container resolves IUnityContainer to itself without a registration.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            Container.RegisterInstance<IModuleCatalog>(ModuleCatalog);

            if (_useDefaultConfiguration)
            {
                RegisterTypeIfMissing(typeof(IServiceLocator), typeof(UnityServiceLocatorAdapter), true);
                RegisterTypeIfMissing(typeof(IModuleInitializer), typeof(ModuleInitializer), true);
                RegisterTypeIfMissing(typeof(IModuleManager), typeof(ModuleManager), true);
                RegisterTypeIfMissing(typeof(RegionAdapterMappings), typeof(RegionAdapterMappings), true);
                RegisterTypeIfMissing(typeof(IRegionManager), typeof(RegionManager), true);
                RegisterTypeIfMissing(typeof(IRegionBehaviorFactory), typeof(RegionBehaviorFactory), true);
            }
        }

        /// <summary>
        /// Registers fromType as toType unless the container already has a registration for it.
        /// </summary>
        protected void RegisterTypeIfMissing(Type fromType, Type toType, bool registerAsSingleton)
        {
            if (Container.IsRegistered(fromType))
            {
                return;
            }

            if (registerAsSingleton)
            {
                Container.RegisterType(fromType, toType, new ContainerControlledLifetimeManager());
            }
            else
            {
                Container.RegisterType(fromType, toType);
            }
        }

        /// <summary>
        /// Points ServiceLocator.Current at the container's IServiceLocator.
        /// </summary>
        protected virtual void ConfigureServiceLocator()
        {
            ServiceLocator.SetLocatorProvider(() => Container.Resolve<IServiceLocator>());
        }

        /// <summary>
        /// Maps ItemsControl and ContentControl to their region adapters and returns the mappings.
        /// </summary>
        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            var regionAdapterMappings = ServiceLocator.Current.GetInstance<RegionAdapterMappings>();
            if (regionAdapterMappings != null)
            {
                regionAdapterMappings.RegisterMapping(typeof(ItemsControl), ServiceLocator.Current.GetInstance<ItemsControlRegionAdapter>());
                regionAdapterMappings.RegisterMapping(typeof(ContentControl), ServiceLocator.Current.GetInstance<ContentControlRegionAdapter>());
            }

            return regionAdapterMappings;
        }

        /// <summary>
        /// Adds the behaviors every adapted region gets: RegionMemberLifetimeBehavior, which removes
        /// a deactivated view that does not keep itself alive.
        /// </summary>
        protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            var defaultRegionBehaviors = ServiceLocator.Current.GetInstance<IRegionBehaviorFactory>();
            if (defaultRegionBehaviors != null)
            {
                defaultRegionBehaviors.AddIfMissing(RegionMemberLifetimeBehavior.BehaviorKey, typeof(RegionMemberLifetimeBehavior));
            }

            return defaultRegionBehaviors;
        }

        /// <summary>
        /// Makes the shell (the main window).
        /// </summary>
        protected abstract DependencyObject CreateShell();

        /// <summary>
        /// Readies the shell once it is made; nothing unless overridden.
        /// </summary>
        protected virtual void InitializeShell()
        {
        }

        /// <summary>
        /// Runs the module manager, which loads and initializes the catalog's modules.
        /// </summary>
        protected virtual void InitializeModules()
        {
            Container.Resolve<IModuleManager>().Run();
        }
    }
}
