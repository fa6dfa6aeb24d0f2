// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.NavigationContext.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// What one navigation request is about: its target, its query parameters and the service that
    /// carries it out.
    /// </summary>
    public class NavigationContext
    {
        /// <summary>
        /// Makes the context of a request for the uri, carried out by the service (null when no
        /// region took the request).
        /// </summary>
        public NavigationContext(IRegionNavigationService navigationService, Uri uri)
        {
            NavigationService = navigationService;
            Uri = uri;
            Parameters = uri == null ? null : new UriQuery(UriParsingHelper.GetQuery(uri));
        }

        /// <summary>
        /// The service that carries out the request.
        /// </summary>
        public IRegionNavigationService NavigationService { get; private set; }

        /// <summary>
        /// The navigation target.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        /// The name/value pairs of the target's query ("?a=b&amp;c=d").
        /// </summary>
        public UriQuery Parameters { get; private set; }
    }
}
