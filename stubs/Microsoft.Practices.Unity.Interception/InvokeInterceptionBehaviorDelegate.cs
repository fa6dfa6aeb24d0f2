// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.InvokeInterceptionBehaviorDelegate.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// One step of an intercepted call.
    /// </summary>
    public delegate IMethodReturn InvokeInterceptionBehaviorDelegate(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);
}
