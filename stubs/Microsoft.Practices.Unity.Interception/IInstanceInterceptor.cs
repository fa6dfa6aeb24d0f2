// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.IInstanceInterceptor:
// the members the stand-in's strategy calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// An interceptor that wraps an existing object in a proxy.
    /// </summary>
    public interface IInstanceInterceptor
    {
        /// <summary>
        /// Whether objects can be intercepted through the given type.
        /// </summary>
        bool CanIntercept(Type t);

        /// <summary>
        /// Makes a proxy of type <paramref name="t"/> whose calls run the behaviours in order and
        /// then the target.
        /// </summary>
        object CreateProxy(Type t, object target, IList<IInterceptionBehavior> behaviors);
    }
}
