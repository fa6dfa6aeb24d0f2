/*
 * Registers the home module's services, view models and views with the Unity container passed in,
 * which the module root does before it resolves anything. Each registration maps an interface to
 * its concrete class with the same logging interception behaviour, built on the log-all exception
 * policy. The two views are instead registered against object under a name equal to their type's
 * full name, so a lookup for object must pass that exact string. RegisterType returns the
 * container, which is what lets the whole set be written as one chain.
 */
namespace Talrarel.KorDss.Modules.Home.Services
{
    using Talrarel.KorDss.Common.Interfaces;
    using Talrarel.KorDss.Common.Wrappers;
    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.KorDss.Modules.Home.Domain;
    using Talrarel.KorDss.Modules.Home.ViewModels;
    using Talrarel.KorDss.Modules.Home.Views;
    using Talrarel.Logging.Behavior;
    using Unity;
    using Unity.Lifetime;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Talrarel.Logging.ExceptionPolicy;

    /// <summary>
    /// Every service is a container singleton wrapped in logging interception. Interface
    /// interception applies only to calls made through the interfaces registered here.
    /// </summary>
    public class HomeScreenContainerRegistrationService : IContainerRegistrationService
    {
        /// <summary>
        /// The chain only records mappings and builds nothing, so the order of the calls does not
        /// matter: dependencies are found when something is resolved, not here. The two views get
        /// no lifetime manager, so Unity treats them as transient, and each resolve by name creates
        /// a new view. Any registered view model a view receives is still the shared singleton.
        /// Registering the same type again on this container would replace the mapping that was
        /// stored before.
        /// </summary>
        public void Register(IUnityContainer unityContainer)
        {
            // All these are singletons, so any one of them is shared by every consumer resolved
            // from this container.
            unityContainer
                .RegisterType<IProcessWrapper, ProcessWrapper>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IHomeModuleNavigatorService, HomeModuleNavigatorService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IHomeMessageHandlerService, HomeMessageHandlerService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IHomeScreenModuleInitializationService, HomeScreenModuleInitializationService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IAttachedHandheldListItemViewModelFactory, AttachedHandheldListItemViewModelFactory>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IHandheldDeviceModelFactory, HandheldDeviceModelFactory>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IDeviceHub, DeviceHub>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IDeviceAttachmentHandler, DeviceAttachmentHandler>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                // The tab's view takes the class: one instance for it and the interface.
                .RegisterType<HomeScreenRibbonTabViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IHomeScreenRibbonTabViewModel, HomeScreenRibbonTabViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IHomeViewModel, HomeViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IAttachedHandheldsPanelViewModel, AttachedHandheldsPanelViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<object, HomeScreenRibbonTabView>(typeof(HomeScreenRibbonTabView).ToString())
                .RegisterType<object, HomeView>(typeof(HomeView).ToString());
        }
    }
}
