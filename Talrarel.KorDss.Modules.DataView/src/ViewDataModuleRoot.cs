using CommonServiceLocator;
using Microsoft.Practices.Prism.Modularity;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.Services;
using Unity;

namespace Talrarel.KorDss.Modules.DataView
{
    /// <summary>
    /// Prism module entry point of the DataView module, named by the shell's bootstrapper.
    /// Registrations happen before anything is resolved from the container.
    /// </summary>
    public class ViewDataModuleRoot : IModule
    {
        public IContainerRegistrationService ContainerRegistrationService { get; set; }

        public ViewDataModuleRoot()
        {
            ContainerRegistrationService = new ViewDataModuleContainerRegistrationService();
        }

        /// <summary>
        /// Registers the module's types, then starts it.
        /// </summary>
        public void Initialize()
        {
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            ContainerRegistrationService.Register(unityContainer);
            unityContainer.Resolve<IViewDataStartupService>().Startup();
        }
    }
}
