// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.NavigationResult.
using System;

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
        /// A failed result, with the exception that made it fail.
        /// </summary>
        public NavigationResult(NavigationContext context, Exception error)
        {
            Context = context;
            Error = error;
            Result = false;
        }

        /// <summary>
        /// The request this result is for.
        /// </summary>
        public NavigationContext Context { get; private set; }

        /// <summary>
        /// True when navigation succeeded.
        /// </summary>
        public bool? Result { get; private set; }

        /// <summary>
        /// The exception that made navigation fail, if any.
        /// </summary>
        public Exception Error { get; private set; }
    }
}
