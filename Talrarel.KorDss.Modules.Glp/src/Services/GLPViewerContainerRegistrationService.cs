/*
 * Wires the GLP viewer's services, view models and views into a Unity container in one fluent
 * chain, since each RegisterType call returns the container. Most service and view-model mappings
 * use a container-controlled lifetime, so each resolve yields the same instance per container, and
 * they carry the logging interception behavior with the log-all exception policy. Views are
 * registered as named object mappings. Their names are the full type names, so the relative Uris
 * that the navigator and startup services build from the same typeof(...).ToString() calls resolve
 * to these registrations.
 */
#region Using Directives

using Unity;
using Unity.Lifetime;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;

using Talrarel.KorDss.Modules.Glp.Services.Interfaces;

using Talrarel.KorDss.Modules.Glp.ViewModels;

using Talrarel.KorDss.Modules.Glp.Views;
using Talrarel.Logging.Behavior;
using Talrarel.Logging.ExceptionPolicy;

#endregion

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Called once with the container; registering the same mapping again replaces the earlier one
    /// in Unity, so the order only matters between duplicate registrations.
    /// </summary>
    public class GlpViewerContainerRegistrationService : IContainerRegistrationService
    {

        #region IContainerRegistrationService Members

        /// <summary>
        /// Registers Glp viewer components in the Unity Container
        /// </summary>
        public void Register(IUnityContainer unityContainer)
        {
            // The keyword-translation and date-format services and the concrete ViewGlpViewModel
            // mapping are registered without the logging interception behavior. The three view
            // registrations further down pass no lifetime manager, so Unity's default applies and
            // each navigation creates a new view instance.
            unityContainer.RegisterType<ITxtToGlpConverter, TxtToGlpConverter>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IGlpViewerStartupService, GlpViewerStartupService>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<ISyncGlpService, SyncGlpService>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IGlpKeywordTranslationsDictionaryService, GlpKeywordTranslationsDictionaryService>(new ContainerControlledLifetimeManager())
                            .RegisterType<IFormatGlpDateString, FormatGlpDateString>(new ContainerControlledLifetimeManager())
                            .RegisterType<IGlpViewerManager, GlpViewerManager>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
            				.RegisterType<ISaveFileDialog, SaveFileDialogWrapper>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IGlpDataTransformer, GlpDataTransformer>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<ISelectGlpDataModel, SelectGlpDataModel>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IXmlToGlpConverter, XmlToGlpConverter>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IGlpToXmlConverter, GlpToXmlConverter>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IGlpToCsvConverter, GlpToCsvConverter>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IImportGlpFromXmlProcess, ImportGlpFromXmlProcess>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
							.RegisterType<IGlpMessageHandlerService, GlpMessageHandlerService>(new ContainerControlledLifetimeManager(),new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<IGlpNavigatorService, GlpNavigatorService>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
							.RegisterType<IHandheldInfoProvider, HandheldInfoProvider>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
							.RegisterType<IGLPViewerRibbonTabViewModel, GlpViewerRibbonTabViewModel>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
							.RegisterType<IViewGlpViewModel, ViewGlpViewModel>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            // ViewGlpView takes the class: one instance serves it and the message handler.
                            .RegisterType<ViewGlpViewModel>(new ContainerControlledLifetimeManager())
                            .RegisterType<SelectGlpDataViewModel>(new ContainerControlledLifetimeManager(), new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
                            .RegisterType<object, GLPViewerRibbonTabView>(typeof(GLPViewerRibbonTabView).ToString())
                            .RegisterType<object, ViewGlpView>(typeof(ViewGlpView).ToString())
                            .RegisterType<object, SelectGlpDataView>(typeof(SelectGlpDataView).ToString());

        }

        #endregion

    }
}
