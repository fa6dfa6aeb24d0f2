using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    public interface ISiteGroupRepository
    {
        /// <summary>
        /// Save a site group.
        /// If the id already exists, it will be updated.
        /// If it doesn't exist, it will be created.
        /// </summary>
        /// <param name="siteGroup">Site group.</param>
        void Save(SiteGroup siteGroup);

        /// <summary>
        /// Get a site group by its name.
        /// </summary>
        /// <param name="name">Name of site group.</param>
        /// <returns>Returns site group if found, otherwise null.</returns>
        SiteGroup GetByName(string name);

        /// <summary>
        /// Get all site groups.
        /// </summary>
        /// <returns>Returns all site groups.</returns>
        IEnumerable<SiteGroup> GetAll();

        /// <summary>
        /// Delete a site group.
        /// </summary>
        /// <param name="siteGroup">Site group to delete.</param>
        void Delete(SiteGroup siteGroup);

        /// <summary>
        /// Raised when the stored groups change; handlers get no details and should reload.
        /// </summary>
        event EmptyHandler SiteGroupsChangedEvent;
    }
}
