/*
 * Registers the DataView module's controllers, services, view models and views with a Unity
 * container in one fluent chain. Each RegisterType returns the container, so every call adds to
 * the same container. Views are registered as object under a name built from their own type's
 * ToString, which is the full type name, so they can be resolved by that string. StaticDataView
 * and FilterStaticDataView are kept one per container, while the ribbon tab, live data, site
 * selection and interval popup views are built anew on each resolve. Many interface mappings also
 * attach LoggingInterceptionBehavior with LogAllExceptionPolicy.
 */
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Wpf.Views;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.Logging.Behavior;
using Unity;
using Unity.Lifetime;
using Talrarel.Logging.ExceptionPolicy;
using Talrarel.KorDss.Modules.DataView.Views;
using Talrarel.KorDss.Infrastructure.Services;
using Talrarel.KorDss.Modules.DataView.Controllers;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.KorDss.Modules.DataView.Charts;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    /// <summary>
    /// Registers this module's services, view models and views with the container; run once at
    /// module load, before anything resolves these types.
    /// </summary>
    public class ViewDataModuleContainerRegistrationService : IContainerRegistrationService
    {
        /// <summary>
        /// Registering a type that is already registered under the same name replaces the earlier
        /// mapping. Moving or duplicating a line in this chain can therefore change which
        /// implementation or lifetime wins. Interfaces that get only an interception behavior and
        /// no lifetime manager, such as IFileOpener, ISaveFileDialog and the CSV export process,
        /// yield a new instance on each resolve. ChartBehaviorSynchronizer is registered only by
        /// its concrete type, as a container-wide single instance, with no interception. Anything
        /// that needs it must ask for the class itself.
        /// </summary>
        public void Register(IUnityContainer unityContainer)
        {
            // Most services get the logging interception behavior; the container-controlled ones
            // are single per container, while those registered without a lifetime manager are
            // created anew on every resolve.
            unityContainer.RegisterType<IViewDataShellNavigator, ViewDataShellNavigator>(new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IAggregateMessageHandlerService, AggregateMessageHandlerService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>()) 
                .RegisterType<IViewDataStartupService, ViewDataStartupService>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IMeasurementSessionCsvBuilder, MeasurementSessionCsvBuilder>(new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<ILiveDataController, LiveDataController>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IExoBinaryLogImportProcess, ExoBinaryLogImportProcess>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<ISyncMeasurementDataService, SyncMeasurementDataService>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IStaticDataController, StaticDataController>()

                .RegisterType<IStaticDataViewModel, StaticDataViewModel>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<ISelectSiteViewModel, SelectSiteViewModel>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<LiveDataViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<ILiveDataViewModel, LiveDataViewModel>(new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())

                // The live data view, the ribbon tab and its message handling take the class
                // itself, so the class is the singleton and the interface maps onto it.
                .RegisterType<ViewDataRibbonTabViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IViewDataRibbonTabViewModel, ViewDataRibbonTabViewModel>(
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())

                .RegisterType<object, ViewDataRibbonTab>(typeof (ViewDataRibbonTab).ToString())
                .RegisterType<object, LiveDataView>(typeof (LiveDataView).ToString())
                .RegisterType<IFilterStaticDataViewModel, FilterStaticDataViewModel>(new ContainerControlledLifetimeManager(), 
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<object, StaticDataView>(typeof(StaticDataView).ToString(), new ContainerControlledLifetimeManager())
                .RegisterType<object, FilterStaticDataView>(typeof(FilterStaticDataView).ToString(), new ContainerControlledLifetimeManager())
                .RegisterType<object, SelectSiteView>(typeof(SelectSiteView).ToString())
                .RegisterType<object, PopupSetIntervalView>(typeof(PopupSetIntervalView).ToString())


                .RegisterType<IImportBinarySensorDataMessageHandler, ImportBinarySensorDataMessageHandler>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IViewDataRibbonTabViewModelMessageHandlingService, ViewDataRibbonTabViewModelMessageHandlingService>(
                    new ContainerControlledLifetimeManager(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())

                .RegisterType<IFileOpener, FileOpener>(new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<IMeasurementSessionCsvExportProcess, MeasurementSessionCsvExportProcess>(new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                .RegisterType<ChartBehaviorSynchronizer>(new ContainerControlledLifetimeManager())
                .RegisterType<ISaveFileDialog, SaveFileDialogWrapper>(new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>());
        
        }
    }
}
