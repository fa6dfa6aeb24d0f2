// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.NavigationResult.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The outcome of a navigation request.
    /// </summary>
    public class NavigationResult
    {
        /// <summary>
        /// A result that succeeded (true), failed (false) or was cancelled (null).
        /// </summary>
        public NavigationResult(NavigationContext context, bool? result)
        {
            Context = context;
            Result = result;
        }

        /// <summary>
        /// The request this result is for.
        /// </summary>
        public NavigationContext Context { get; private set; }

        /// <summary>
        /// True when navigation succeeded.
        /// </summary>
        public bool? Result { get; private set; }
    }
}
