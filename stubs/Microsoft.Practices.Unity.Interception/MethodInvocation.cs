// Part of the stand-in for Unity 2's interception extension: one intercepted call.
using System.Collections;
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// The method called through a proxy and the arguments it was called with.
    /// </summary>
    internal class MethodInvocation : IMethodInvocation
    {
        public MethodInvocation(MethodBase methodBase, IList arguments)
        {
            MethodBase = methodBase;
            Arguments = arguments;
        }

        public MethodBase MethodBase { get; private set; }

        public IList Arguments { get; private set; }
    }
}
