using Microsoft.Practices.Unity.InterceptionExtension;
using Unity;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Adds the container extensions the shell's registrations rely on.
    /// </summary>
    public class ShellContainerExtensionService
    {
        /// <summary>
        /// Adds the interception extension, so registrations carrying an interceptor resolve to
        /// proxies that run their behaviours. It must be added before those registrations resolve.
        /// </summary>
        public void AddInterceptorExtension(IUnityContainer container)
        {
            container.AddNewExtension<Interception>();
        }
    }
}
