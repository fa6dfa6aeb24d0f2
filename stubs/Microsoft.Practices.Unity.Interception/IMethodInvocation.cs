// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.IMethodInvocation: the
// members the tree calls.
using System.Collections;
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// A call made through an intercepting proxy.
    /// </summary>
    public interface IMethodInvocation
    {
        /// <summary>
        /// The method called, as declared by the intercepted type.
        /// </summary>
        MethodBase MethodBase { get; }

        /// <summary>
        /// The argument values, in parameter order.
        /// </summary>
        IList Arguments { get; }
    }
}
