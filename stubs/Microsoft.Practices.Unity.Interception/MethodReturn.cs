// Part of the stand-in for Unity 2's interception extension: the outcome of one intercepted call.
using System;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// The value a call returned, or the exception it threw.
    /// </summary>
    internal class MethodReturn : IMethodReturn
    {
        public MethodReturn(object returnValue, Exception exception)
        {
            ReturnValue = returnValue;
            Exception = exception;
        }

        public object ReturnValue { get; private set; }

        public Exception Exception { get; private set; }
    }
}
