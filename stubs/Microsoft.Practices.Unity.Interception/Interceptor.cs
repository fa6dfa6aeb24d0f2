// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.Interceptor<TInterceptor>
// injection member, written over the served Unity 5 container.
using System;
using Unity.Injection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Injection member that names the interceptor used for the objects of a registration.
    /// </summary>
    /// <typeparam name="TInterceptor">The interceptor that makes the proxies.</typeparam>
    public class Interceptor<TInterceptor> : InjectionMember
        where TInterceptor : IInstanceInterceptor, new()
    {
        /// <summary>
        /// Records the interceptor on the registration.
        /// </summary>
        public override void AddPolicies<TContext, TPolicySet>(Type registeredType, Type mappedToType, string name, ref TPolicySet policies)
        {
            policies.Set(typeof(IInstanceInterceptor), new TInterceptor());
        }
    }
}
