/*
 * Stores and loads site groups through NHibernate sessions, and each call opens a fresh unit of
 * work from the injected factory. Reads query SiteGroupEntity rows and pass them through the
 * transformer to get domain SiteGroup objects. Writes go the other way: they convert the domain
 * object with the current session, then delete or save it and commit. Subscribers to
 * SiteGroupsChangedEvent hear about each committed save or delete, but not about reads.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.DataAccess.Transformers;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhSiteGroupRepository : ISiteGroupRepository
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        /// <summary>
        /// The constructor builds this transformer rather than having it injected, and all calls on
        /// this repository share it.
        /// </summary>
        private readonly SiteGroupDomainEntityTransformer _siteGroupTransformer;
        public NhSiteGroupRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _siteGroupTransformer = new SiteGroupDomainEntityTransformer();
        }
         /// <summary>
         /// Matches on the exact Name and returns null when no group has that name; otherwise it
         /// returns the transformed group.
         /// </summary>
         public SiteGroup GetByName(string siteGroupName)
            {
                using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
                {
                    SiteGroupEntity siteGroupEntity = unitOfWork.Session.QueryOver<SiteGroupEntity>()
                        .Where(p => p.Name == siteGroupName).SingleOrDefault();
                    if (siteGroupEntity == null)
                    {
                        return null;
                    }
                    return _siteGroupTransformer.TransformToDomain(siteGroupEntity);
                }
            }

        /// <summary>
        /// Raised with no arguments once a Save or Delete has committed.
        /// </summary>
        public event EmptyHandler SiteGroupsChangedEvent;
        public void Delete(SiteGroup siteGroup)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
            {
                var siteGroupEntity = _siteGroupTransformer.TransformToEntity(unitOfWork.Session, siteGroup);
                unitOfWork.Session.Delete(siteGroupEntity);
                unitOfWork.Commit();
                // Raised while the unit of work is still open, whereas Save raises only after
                // disposal.
                RaiseSiteGroupsChangedEvent();
            }
        }

        public void Save(SiteGroup siteGroup)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var siteGroupEntity = _siteGroupTransformer.TransformToEntity(unitOfWork.Session, siteGroup);
                unitOfWork.Session.SaveOrUpdate(siteGroupEntity);
                unitOfWork.Commit();
            }
            RaiseSiteGroupsChangedEvent();
        }

        public IEnumerable<SiteGroup> GetAll()
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
            {
                var entities = unitOfWork.Session.QueryOver<SiteGroupEntity>().List();


                return entities.Select(_siteGroupTransformer.TransformToDomain);
            }
        }

        private void RaiseSiteGroupsChangedEvent()
        {
            // A null delegate means no subscribers, so invoking it without this check would throw
            // NullReferenceException.
            if (SiteGroupsChangedEvent != null)
            {
                SiteGroupsChangedEvent();
            }
        }
    }
}
