// Stand-in for Prism 4's internal Microsoft.Practices.Prism.UriParsingHelper (here in the regions
// namespace, its only users).
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Splits a navigation Uri, absolute or relative, into its path and its query.
    /// </summary>
    internal static class UriParsingHelper
    {
        /// <summary>
        /// The part before '?': the navigation contract (the view's registration name).
        /// </summary>
        public static string GetAbsolutePath(Uri uri)
        {
            if (uri.IsAbsoluteUri)
            {
                return uri.AbsolutePath;
            }

            var text = uri.OriginalString;
            var queryStart = text.IndexOf('?');

            return queryStart < 0 ? text : text.Substring(0, queryStart);
        }

        /// <summary>
        /// The part from '?' on, or "" when there is none.
        /// </summary>
        public static string GetQuery(Uri uri)
        {
            if (uri.IsAbsoluteUri)
            {
                return uri.Query;
            }

            var text = uri.OriginalString;
            var queryStart = text.IndexOf('?');

            return queryStart < 0 ? string.Empty : text.Substring(queryStart);
        }
    }
}
