/*
 * Converts site groups between domain and entity and hands each contained site to
 * SiteEntityDomainTransformer. Toward the entity, the group is found by name through the session
 * and reused, or created when absent, and its site collection is then rebuilt from the domain's
 * sites.
 */
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    internal class SiteGroupDomainEntityTransformer : IDomainEntityTransformer<SiteGroup, SiteGroupEntity>
    {
        private readonly SiteEntityDomainTransformer _siteTransformer;

        public SiteGroupDomainEntityTransformer()
        {
            _siteTransformer = new SiteEntityDomainTransformer();
        }

        public SiteGroupEntity TransformToEntity(ISession session, SiteGroup domain)
        {
            var entity = session.QueryOver<SiteGroupEntity>()
                                .Where(p => p.Name == domain.Name)
                                .SingleOrDefault();

            if (entity == null)
            {
                entity = new SiteGroupEntity();
            }

            CopyToEntity(session, domain, entity);

            return entity;
        }

        public SiteGroup TransformToDomain(SiteGroupEntity entity)
        {
            var siteGroup = new SiteGroup(entity.Name);
            
            entity.Sites.ToList().ForEach(site => siteGroup.Sites.Add(_siteTransformer.ConvertToDomain(site)));
            return siteGroup;
        }

        private void CopyToEntity(ISession session, SiteGroup domain, SiteGroupEntity entity)
        {
            entity.Name = domain.Name;
            // Clearing before re-adding makes the entity's sites match the domain exactly, so
            // sites removed from the domain group are dropped rather than kept.
            entity.Sites.Clear();
            domain.Sites.ToList().ForEach(site => entity.Sites.Add(_siteTransformer.ToEntity(session, site)));
        }
    }
}
