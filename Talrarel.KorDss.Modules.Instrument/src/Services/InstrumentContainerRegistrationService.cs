/*
 * Sets up the Instrument module's part of a Unity container in one chained call on the given
 * container. The navigator, message handler and startup services and the four sensor settings view
 * models are each resolved by interface as one shared instance, wrapped in a logging interception
 * behaviour that logs every exception. NetworkManager and the map and ribbon view models are plain
 * container singletons with no interception. The two views are registered as object under a name
 * taken from their type, which lets the shell find them from a relative Uri.
 */
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Instrument.ViewModels;
using Talrarel.KorDss.Modules.Instrument.Views;
using Talrarel.Logging.Behavior;
using Talrarel.Logging.ExceptionPolicy;
using Unity;
using Unity.Lifetime;

namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// Registers the Instrument module's services, view models and views. Services and view
    /// models are container singletons, most with logging interception behaviour.
    /// </summary>
    public class InstrumentContainerRegistrationService : IContainerRegistrationService
    {
        /// <summary>
        /// Each view's registration name is typeof(View).ToString(), the same expression that
        /// InstrumentNavigatorService and InstrumentStartupService use to build their Uris. If
        /// either side changes, the shell gets a name with no registration behind it. The views
        /// have no lifetime manager, so the container gives each request for a view a new instance.
        /// </summary>
        public void Register(IUnityContainer unityContainer)
        {
            // The views take the map and ribbon view models by class, so those classes are the
            // singletons; the ribbon's interface maps onto its class: view and services share one
            // instance.
            unityContainer
                .RegisterType<IInstrumentNavigatorService, InstrumentNavigatorService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IInstrumentMessageHandlerService, InstrumentMessageHandlerService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IInstrumentStartupService, InstrumentStartupService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<NetworkManager>(new ContainerControlledLifetimeManager())
                .RegisterType<IOdoMembraneConfigViewModel, OdoMembraneConfigViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<ICTConfigViewModel, CTConfigViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IDepthConfigViewModel, DepthConfigViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<ITurbidityConfigViewModel, TurbidityConfigViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<InstrumentMapViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<InstrumentRibbonTabViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentRibbonTabViewModel, InstrumentRibbonTabViewModel>()
                .RegisterType<object, InstrumentMapView>(typeof(InstrumentMapView).ToString())
                .RegisterType<object, InstrumentRibbonTabView>(typeof(InstrumentRibbonTabView).ToString());
        }
    }
}
