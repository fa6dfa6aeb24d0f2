using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    public interface ISiteRepository
    {
        /// <summary>
        /// Get all sites
        /// </summary>
        /// <returns>Returns all sites.</returns>
        IEnumerable<Site> GetAll();

        /// <summary>
        /// Image paths are listed separately from Site objects, which store only a file name.
        /// </summary>
        IEnumerable<string> GetAllImageFilePaths();

        /// <summary>
        /// Save a site.
        /// </summary>
        /// <param name="site">Site to save.</param>
        void Save(Site site);

        /// <summary>
        /// Get a site by its name.
        /// </summary>
        /// <param name="name">Name of site to get.</param>
        /// <returns>Returns the site if it is found, otherwise null.</returns>
        Site GetByName(string name);

        /// <summary>
        /// Delete a site.
        /// </summary>
        /// <param name="site">Site to delete.</param>
        void Delete(Site site);

        /// <summary>
        /// Set a new name for the specified site.
        /// </summary>
        /// <param name="originalName">The original name of the site.</param>
        /// <param name="newName">The new name to use for the site.</param>
        void ChangeName(string originalName, string newName);

        /// <summary>
        /// Returns the most-recently created site. Null if the table is empty
        /// </summary>
        /// <returns></returns>
        Site GetLast();

        /// <summary>
        /// Presumably sites not in any group; the shown code does not define "independent".
        /// </summary>
        IEnumerable<string> GetAllIndependentSiteNames();

        /// <summary>
        /// All names in the "SiteMaster" table
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetAllNames();

        /// <summary>
        /// Raised on any change; handlers should call GetAll again.
        /// </summary>
        event EmptyHandler SitesChangedEvent;
    }
}
