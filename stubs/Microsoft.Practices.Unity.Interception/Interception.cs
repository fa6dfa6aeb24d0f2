// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.Interception container
// extension, written over the served Unity 5 container.
using Unity.Builder;
using Unity.Extension;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Container extension that makes registrations carrying an <see cref="Interceptor{TInterceptor}"/>
    /// and <see cref="InterceptionBehavior{TBehavior}"/> members resolve to intercepting proxies.
    /// </summary>
    public class Interception : UnityContainerExtension
    {
        /// <summary>
        /// Adds the interception strategy after object initialization, so the lifetime manager
        /// keeps the proxy rather than the object behind it.
        /// </summary>
        protected override void Initialize()
        {
            Context.Strategies.Add(new InstanceInterceptionStrategy(), UnityBuildStage.PostInitialization);
        }
    }
}
