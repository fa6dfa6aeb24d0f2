using CommonServiceLocator;
using Microsoft.Practices.Prism.Modularity;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Glp.Services;
using Unity;

namespace Talrarel.KorDss.Modules.Glp
{
    /// <summary>
    /// Prism module entry point of the GLP viewer, named by the shell's bootstrapper.
    /// Registrations happen before anything is resolved from the container.
    /// </summary>
    public class GlpViewerModuleRoot : IModule
    {
        public IContainerRegistrationService ContainerRegistrationService { get; set; }

        public GlpViewerModuleRoot()
        {
            ContainerRegistrationService = new GlpViewerContainerRegistrationService();
        }

        public void Initialize()
        {
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            ContainerRegistrationService.Register(unityContainer);
            unityContainer.Resolve<IGlpViewerStartupService>().Startup();
        }
    }
}
