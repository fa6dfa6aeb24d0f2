using CommonServiceLocator;
using Microsoft.Practices.Prism.Modularity;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Instrument.Services;
using Unity;

namespace Talrarel.KorDss.Modules.Instrument
{
    /// <summary>
    /// Prism module entry point of the Instrument module, named by the shell's bootstrapper.
    /// Registrations happen before anything is resolved from the container.
    /// </summary>
    public class InstrumentModuleRoot : IModule
    {
        public IContainerRegistrationService ContainerRegistrationService { get; set; }

        public InstrumentModuleRoot()
        {
            ContainerRegistrationService = new InstrumentContainerRegistrationService();
        }

        public void Initialize()
        {
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            ContainerRegistrationService.Register(unityContainer);
            unityContainer.Resolve<IInstrumentStartupService>().Startup();
        }
    }
}
