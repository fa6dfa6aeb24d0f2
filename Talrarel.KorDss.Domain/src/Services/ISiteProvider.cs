/*
 * Returns the list of sites, taking a token so the lookup can be cancelled.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System.Collections.Generic;
    using System.Threading;
    using Talrarel.KorDss.Domain.Models.Sites;
    public interface ISiteProvider
    {
        IList<Site> GetSites(CancellationToken cancellationToken);
    }
}
