/*
 * Named group of sites. The constructor starts Sites as an empty list, so sites can be added
 * straight away.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class SiteGroupEntity
    {
        public SiteGroupEntity()
        {
            Sites = new List<SiteEntity>();
        }

        public virtual string Name { get; set; }
        public virtual IList<SiteEntity> Sites { get; set; }
    }
}
