/*
 * Fills a Unity container with the module's services, view models and views in one fluent chain,
 * where each RegisterType call returns the container so the next can follow. Services and view
 * models are mapped with ContainerControlledLifetimeManager, so every resolve of a type from that
 * container gets the same instance. Views are mapped to object under a string name and carry no
 * lifetime manager, so each resolve by name builds a new view. The module root calls Register
 * before it resolves the startup service, so these mappings must exist before startup runs.
 */
using System.Diagnostics.CodeAnalysis;
using Unity;
using Unity.Lifetime;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Messaging;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites;
using Talrarel.KorDss.Modules.InstrumentConfig.Views;
using Talrarel.KorDss.Modules.InstrumentConfig.Views.DeviceConfigPages;
using Talrarel.KorDss.Modules.InstrumentConfig.Views.Sites;
using Talrarel.Logging.Behavior;
using Talrarel.Logging.ExceptionPolicy;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
	/// <summary>
	/// Keeps no state of its own; all of its work happens inside Register, which the module root
	/// calls with the container it takes from the service locator.
	/// </summary>
	public class InstrumentConfigurationContainerRegistrationService : IContainerRegistrationService
	{
		/// <summary>
		/// Registers services first, then view models, then views; nothing resolves during the
		/// chain, so this order does not affect resolution. Each view is keyed by
		/// typeof(View).ToString(), which gives the namespace-qualified type name, so code asking
		/// for a view by name must pass that same full name, as in resolving object under the name
		/// typeof(SiteManagementView).ToString(). Because the views are not singletons, navigating
		/// to one twice yields two view instances that both bind to the same singleton view model.
		/// A type mapped here with ContainerControlledLifetimeManager keeps its instance for as
		/// long as the container holds it.
		/// </summary>
		[SuppressMessage(
			"Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
			Justification = "The InstrumentConfigurationContainerRegistrationService class has to register all class and interfaces used in the module and it has to reference all this classes.")]
		public void Register(IUnityContainer unityContainer)
		{
			// Every service and view model here is a singleton in this container, and each call to
			// one is wrapped by the logging interception behavior.
			unityContainer.RegisterType<IInstrumentConfigurationNavigatorService, InstrumentConfigurationNavigatorService>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<ISiteImporter, SiteImporter>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<ISyncSiteService, SyncSiteService>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IInstrumentConfigPorter, InstrumentConfigXmlPorter>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<SiteFileGenerator>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IConfigExporter, ConfigToCsvExporter>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<InstrumentConfigToInstrumentConfigViewModelTransformer>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<KorDss.Modules.InstrumentConfig.Messaging.IMessageHandlerService, KorDss.Modules.InstrumentConfig.Messaging.MessageHandlerService>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IImageDirectoryCleaner, ImageDirectoryCleaner>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IConfigExportService, ConfigToXmlExportService>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<ISelectSitePictureControlViewModel, SelectSitePictureControlViewModel>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IInstrumentConfigStartupService, InstrumentConfigStartupService>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<ISendAndSaveInstrumentConfigProcess, SendAndSaveInstrumentConfigProcess>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IPcSettings, PcSettings>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IInstrumentConfigFileImporter, InstrumentConfigFileImporter>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				// The template screen takes the class, the ribbon the interface: one instance for both.
				.RegisterType<InstrumentTemplateViewModel>(new ContainerControlledLifetimeManager())
				.RegisterType<IInstrumentTemplateViewModel, InstrumentTemplateViewModel>(
				new ContainerControlledLifetimeManager(),
				new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IHandheldConfigPage2ViewModel, HandheldConfigPage2ViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<SiteGroupModificationViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<SiteGroupManagementViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<ManageInstruConfigViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<IInstruConfigRibbonViewModel, InstrumentConfigRibbonViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<SiteManagementViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<SiteModificationViewModel>(
					new ContainerControlledLifetimeManager(),
					new InterceptionBehavior<LoggingInterceptionBehavior<LogAllExceptionPolicy>>())
				.RegisterType<object, SiteModificationView>(typeof(SiteModificationView).ToString())
				.RegisterType<object, SiteManagementView>(typeof(SiteManagementView).ToString())
				.RegisterType<object, SiteGroupModificationView>(typeof(SiteGroupModificationView).ToString())
				.RegisterType<object, SiteGroupManagementView>(typeof(SiteGroupManagementView).ToString())
				.RegisterType<object, ManageInstruConfigView>(typeof(ManageInstruConfigView).ToString())
				.RegisterType<object, InstrumentTemplateView>(typeof(InstrumentTemplateView).ToString())
				.RegisterType<object, InstrumentConfigRibbonView>(typeof(InstrumentConfigRibbonView).ToString());
		}
	}
}
