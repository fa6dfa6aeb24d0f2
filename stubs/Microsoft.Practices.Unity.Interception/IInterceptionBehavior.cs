// Stand-in for Unity 2's Microsoft.Practices.Unity.InterceptionExtension.IInterceptionBehavior: the
// members the stand-in calls.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// A step run around each intercepted call.
    /// </summary>
    public interface IInterceptionBehavior
    {
        /// <summary>
        /// Runs the step; <paramref name="getNext"/> gives the next step, the last one calling the
        /// target.
        /// </summary>
        IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);

        /// <summary>
        /// Whether the behaviour takes part in the calls at all.
        /// </summary>
        bool WillExecute { get; }
    }
}
