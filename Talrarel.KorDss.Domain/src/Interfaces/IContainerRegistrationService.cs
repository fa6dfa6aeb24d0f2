using Unity;

namespace Talrarel.KorDss.Domain.Interfaces
{
    /// <summary>
    /// Lets modules register their own types with the shared Unity container.
    /// </summary>
    public interface IContainerRegistrationService
    {
        /// <summary>
        /// Used to register types with a container.
        /// </summary>
        /// <param name="unityContainer">Container being registered with.</param>
        void Register(IUnityContainer unityContainer);
    }
}
