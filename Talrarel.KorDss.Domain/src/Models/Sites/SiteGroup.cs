using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Models.Sites
{
    /// <summary>
    /// Represents a collection of sites to be measured.
    /// </summary>
    public class SiteGroup
    {
        /// <summary>
        /// Defaults to an empty name, not null.
        /// </summary>
        public SiteGroup() : this("")
        {
        }

        /// <summary>
        /// Sites has a private setter, so the list object is fixed but its contents may change;
        /// MaximumNumberOfSites is not checked here.
        /// </summary>
        public SiteGroup(string name)
        {
            Sites = new List<Site>();
            Name = name;
        }

        /// <summary>
        /// The maximum number of sites that can be in a group.
        /// </summary>
        public const int MaximumNumberOfSites = 20;

        public string Name { get; set; }
        public IList<Site> Sites { get; private set; }
    }
}
