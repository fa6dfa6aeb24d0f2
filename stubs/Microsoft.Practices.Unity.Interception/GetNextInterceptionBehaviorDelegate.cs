// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.GetNextInterceptionBehaviorDelegate.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Gives the next step of an intercepted call.
    /// </summary>
    public delegate InvokeInterceptionBehaviorDelegate GetNextInterceptionBehaviorDelegate();
}
