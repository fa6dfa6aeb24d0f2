// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.IMethodReturn: the members
// the tree calls.
using System;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// The outcome of an intercepted call.
    /// </summary>
    public interface IMethodReturn
    {
        /// <summary>
        /// The value returned, or null when the call threw.
        /// </summary>
        object ReturnValue { get; }

        /// <summary>
        /// The exception thrown, or null when the call returned.
        /// </summary>
        Exception Exception { get; }
    }
}
