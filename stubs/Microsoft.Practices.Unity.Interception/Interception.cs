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
        /// Adds the interception strategy at the lifetime stage, after the container's own lifetime
        /// strategy: its PostBuildUp runs just before the lifetime manager keeps the object, so the
        /// lifetime keeps the proxy. A later stage would miss an interface mapped to a class that has
        /// its own registration, since Unity 5 resolves it through the class's registration and ends
        /// the build at the type mapping stage. Here that interface gets a proxy over the class's
        /// instance, as under Unity 2.
        /// </summary>
        protected override void Initialize()
        {
            Context.Strategies.Add(new InstanceInterceptionStrategy(), UnityBuildStage.Lifetime);
        }
    }
}
