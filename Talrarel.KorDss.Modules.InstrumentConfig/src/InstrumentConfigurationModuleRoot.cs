/*
 * Prism module entry point that registers the module's types in the shared Unity container and
 * then runs its startup service.
 */
using Microsoft.Practices.Prism.Modularity;
using CommonServiceLocator;
using Unity;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig
{
	public class InstrumentConfigurationModuleRoot : IModule
	{
		public IContainerRegistrationService ContainerRegistrationService { get; set; }

		public InstrumentConfigurationModuleRoot()
		{
			ContainerRegistrationService = new InstrumentConfigurationContainerRegistrationService();
		}

		public void Initialize()
		{
			var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
			ContainerRegistrationService.Register(unityContainer);
			// Resolved only after Register has run, so the startup service and its dependencies
			// come from the registrations just added.
			unityContainer.Resolve<IInstrumentConfigStartupService>().Startup();
		}
	}
}
