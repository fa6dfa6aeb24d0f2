// Part of the stand-in for Unity 2's interception extension: the behaviour types recorded on a
// registration by its InterceptionBehavior<TBehavior> members.
using System;
using System.Collections.Generic;
using Unity;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// The behaviour types of one registration, in the order they run.
    /// </summary>
    internal class InterceptionBehaviorsPolicy : List<Type>
    {
        /// <summary>
        /// Resolves the behaviours from the container, keeping those that will execute.
        /// </summary>
        public IList<IInterceptionBehavior> ResolveBehaviors(IUnityContainer container)
        {
            var behaviors = new List<IInterceptionBehavior>();
            foreach (Type behaviorType in this)
            {
                var behavior = (IInterceptionBehavior)container.Resolve(behaviorType, null);
                if (behavior.WillExecute)
                {
                    behaviors.Add(behavior);
                }
            }

            return behaviors;
        }
    }
}
