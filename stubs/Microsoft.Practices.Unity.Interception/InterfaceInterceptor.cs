// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.InterfaceInterceptor: the
// proxy is made by the served Castle DynamicProxy.
using System;
using System.Collections.Generic;
using Castle.DynamicProxy;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Intercepts the calls made through an interface by a proxy that implements it.
    /// </summary>
    public class InterfaceInterceptor : IInstanceInterceptor
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        /// <summary>
        /// Only interfaces can be intercepted.
        /// </summary>
        public bool CanIntercept(Type t)
        {
            return t.IsInterface;
        }

        /// <summary>
        /// Makes a proxy implementing <paramref name="t"/> around <paramref name="target"/>.
        /// </summary>
        public object CreateProxy(Type t, object target, IList<IInterceptionBehavior> behaviors)
        {
            return Generator.CreateInterfaceProxyWithTarget(t, target, new BehaviorPipeline(behaviors));
        }
    }
}
