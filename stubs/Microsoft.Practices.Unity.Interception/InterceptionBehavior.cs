// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.InterceptionBehavior<TBehavior>
// injection member, written over the served Unity 5 container.
using System;
using Unity.Injection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Injection member that adds a behaviour, resolved from the container, to the calls made
    /// through the proxies of a registration. Behaviours run in the order they are given.
    /// </summary>
    /// <typeparam name="TBehavior">The behaviour to run on each call.</typeparam>
    public class InterceptionBehavior<TBehavior> : InjectionMember
        where TBehavior : IInterceptionBehavior
    {
        /// <summary>
        /// Appends the behaviour type to the registration's list of behaviours.
        /// </summary>
        public override void AddPolicies<TContext, TPolicySet>(Type registeredType, Type mappedToType, string name, ref TPolicySet policies)
        {
            var behaviorTypes = policies.Get(typeof(InterceptionBehaviorsPolicy)) as InterceptionBehaviorsPolicy;
            if (behaviorTypes == null)
            {
                behaviorTypes = new InterceptionBehaviorsPolicy();
                policies.Set(typeof(InterceptionBehaviorsPolicy), behaviorTypes);
            }

            behaviorTypes.Add(typeof(TBehavior));
        }
    }
}
