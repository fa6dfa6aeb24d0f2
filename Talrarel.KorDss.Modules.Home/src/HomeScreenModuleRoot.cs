/*
 * Serves as the module entry point for Prism. Initialize takes the Unity container from the global
 * service locator and lets the registration service add this module's types. It then resolves the
 * initialization service from that same container and calls Startup.
 */
namespace Talrarel.KorDss.Modules.Home
{
    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.KorDss.Modules.Home.Services;
    using Microsoft.Practices.Prism.Modularity;
    using CommonServiceLocator;
    using Unity;

    public class HomeScreenModuleRoot : IModule
    {
        /// <summary>
        /// Settable, so another registration service can replace the default before Initialize
        /// runs.
        /// </summary>
        public IContainerRegistrationService ContainerRegistrationService { get; set; }

        public HomeScreenModuleRoot()
        {
            this.ContainerRegistrationService = new HomeScreenContainerRegistrationService();
        }

        public void Initialize()
        {
            IUnityContainer unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();

            this.ContainerRegistrationService.Register(unityContainer);

            IHomeScreenModuleInitializationService initializationService =
                unityContainer.Resolve<IHomeScreenModuleInitializationService>();
            initializationService.Startup();
        }
    }
}
