// Part of the stand-in for Unity 2's interception extension: the build strategy that wraps the
// objects of intercepted registrations, written over the served Unity 5 container.
using System;
using System.Collections.Generic;
using Unity.Builder;
using Unity.Strategies;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Replaces a built object by a proxy when its registration names an interceptor and at
    /// least one behaviour that will execute.
    /// </summary>
    internal class InstanceInterceptionStrategy : BuilderStrategy
    {
        public override void PostBuildUp(ref BuilderContext context)
        {
            var interceptor = context.Registration?.Get(typeof(IInstanceInterceptor)) as IInstanceInterceptor;
            var behaviorTypes = context.Registration?.Get(typeof(InterceptionBehaviorsPolicy)) as InterceptionBehaviorsPolicy;
            if (interceptor == null || behaviorTypes == null || context.Existing == null)
            {
                return;
            }

            IList<IInterceptionBehavior> behaviors = behaviorTypes.ResolveBehaviors(context.Container);
            if (behaviors.Count == 0)
            {
                return;
            }

            // As in Unity, the proxy stands for the registered type; a class registered as itself
            // cannot be intercepted through an interface.
            Type typeToIntercept = context.RegistrationType;
            if (!interceptor.CanIntercept(typeToIntercept))
            {
                throw new ArgumentException(string.Format("The type {0} is not interceptable.", typeToIntercept.FullName), "typeToIntercept");
            }

            context.Existing = interceptor.CreateProxy(typeToIntercept, context.Existing, behaviors);
        }
    }
}
