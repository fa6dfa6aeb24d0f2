// Part of the stand-in for Unity 2's interception extension: runs the behaviours of one proxy
// around each call, as a Castle DynamicProxy interceptor.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Castle.DynamicProxy;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Passes each call through the behaviours in order, the last one handing it to the target,
    /// and gives the caller the return value or throws the exception that comes back.
    /// </summary>
    internal class BehaviorPipeline : IInterceptor
    {
        private readonly IList<IInterceptionBehavior> _behaviors;

        public BehaviorPipeline(IList<IInterceptionBehavior> behaviors)
        {
            _behaviors = behaviors;
        }

        public void Intercept(IInvocation invocation)
        {
            int next = 0;
            GetNextInterceptionBehaviorDelegate getNext = null;
            getNext = () =>
            {
                if (next < _behaviors.Count)
                {
                    return _behaviors[next++].Invoke;
                }

                return (input, unused) => InvokeTarget(invocation);
            };

            IMethodReturn result = getNext()(new MethodInvocation(invocation.Method, invocation.Arguments), getNext);
            if (result.Exception != null)
            {
                ExceptionDispatchInfo.Capture(result.Exception).Throw();
            }

            invocation.ReturnValue = result.ReturnValue;
        }

        private static IMethodReturn InvokeTarget(IInvocation invocation)
        {
            try
            {
                invocation.Proceed();
                return new MethodReturn(invocation.ReturnValue, null);
            }
            catch (Exception ex)
            {
                return new MethodReturn(null, ex);
            }
        }
    }
}
