/*
 * Persists and queries sites with NHibernate, and each public method creates and disposes its own
 * unit of work from the factory. The transformer converts whole sites between SiteEntity and
 * domain Site, while several queries project single columns (names, image names) straight into
 * string lists. Save and Delete commit and then raise SitesChangedEvent. ChangeName renames a site
 * in place after checking that the old name exists and the new one is free. Independent site names
 * come from loading all site names and the names of sites referenced by any site group, then
 * subtracting the second set from the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Instrumentation;
using NHibernate;
using NHibernate.Criterion;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.DataAccess.Transformers;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Sites;
namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhSiteRepository : ISiteRepository
    {
        public event EmptyHandler SitesChangedEvent;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly SiteEntityDomainTransformer _transformer;
        public NhSiteRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _transformer = new SiteEntityDomainTransformer();
        }
        public IEnumerable<Site> GetAll()
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var entities = unitOfWork.Session.QueryOver<SiteEntity>().List();
                return entities.Select(_transformer.ConvertToDomain);
            }
        }
        /// <summary>
        /// Projects only the ImageName column, and List runs the query inside the unit of work, so
        /// the list is complete before the session is disposed. It holds one entry per site, with
        /// repeats kept.
        /// </summary>
        public IEnumerable<String> GetAllImageFilePaths()
        {
            IList<String> imageFilePaths;
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                imageFilePaths = unitOfWork.Session
                    .QueryOver<SiteEntity>()
                    .Select(x => x.ImageName)
                           .List<String>();
            }
            return imageFilePaths;
        }
        /// <summary>
        /// Exact match on Name; returns null when no site has it.
        /// </summary>
        public Site GetByName(string name)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var entity = unitOfWork.Session.QueryOver<SiteEntity>().Where(p => p.Name == name).SingleOrDefault();
                if (entity == null)
                    return null;
                return _transformer.ConvertToDomain(entity);
            }
        }
        public void Save(Site site)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                // The transformer takes the open session to build the entity, so the conversion
                // has to happen inside the using block.
                var modelSite = _transformer.ToEntity(unitOfWork.Session, site);
                unitOfWork.Session.SaveOrUpdate(modelSite);
                unitOfWork.Commit();
            }
            RaiseSiteChangedEvent();
        }
        private void RaiseSiteChangedEvent()
        {
            if (SitesChangedEvent != null) SitesChangedEvent();
        }
        public void Delete(Site site)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var model = _transformer.ToEntity(unitOfWork.Session, site);
                unitOfWork.Session.Delete(model);
                unitOfWork.Commit();
            }
            RaiseSiteChangedEvent();
        }
        /// <summary>
        /// Loads the site by its old name and changes only its Name, so the rest of the entity is
        /// kept as loaded.
        /// </summary>
        public void ChangeName(String originalName, String newName)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var site = unitOfWork.Session
                                     .QueryOver<SiteEntity>()
                                     .Where(p => p.Name == originalName)
                                     .SingleOrDefault();
                if (site == null)
                {
                    // Thrown when no site has originalName, before anything is written.
                    throw new InstanceNotFoundException();
                }
                // Any existing site named newName blocks the rename, including the site itself
                // when newName equals originalName, so renaming A to A throws.
                var hasDuplicateSite = unitOfWork.Session
                                     .QueryOver<SiteEntity>()
                                     .Where(p => p.Name == newName)
                                     .List().Any();
                if (hasDuplicateSite == true)
                {
                    throw new NonUniqueObjectException(newName, newName);
                }
                site.Name = newName;
                unitOfWork.Session.SaveOrUpdate(site);
                unitOfWork.Commit();
            }
        }
        /// <summary>
        /// Uses two queries: first the largest Id among all sites, then the site with that Id. For
        /// example, with Ids 3, 7 and 5 the first query yields 7, and the site with Id 7 is
        /// converted and returned; the method returns null if no site has that Id.
        /// </summary>
        public Site GetLast()
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                int maxId = unitOfWork.Session
                                     .QueryOver<SiteEntity>()
                                     .Select(Projections.Max<SiteEntity>(x => x.Id))
                                     .SingleOrDefault<int>();
                var site = unitOfWork.Session.QueryOver<SiteEntity>().Where(x => x.Id == maxId).SingleOrDefault();
                if (site == null)
                    return null;
                var _site = _transformer.ConvertToDomain(site);
                return _site;
            }
        }
        public IEnumerable<String> GetAllIndependentSiteNames()
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var allSiteNames =  GetAllNames(unitOfWork.Session);
                var siteGroupSiteNames = GetSiteGroupSiteNames(unitOfWork);
                // Except removes duplicates. ToList runs it while the unit of work is open, so the
                // group sites load before disposal. For example, with sites {A, B, C} and only B
                // in a group, the result is {A, C}.
                return allSiteNames.Except(siteGroupSiteNames).ToList();                
            }
        }
        public IEnumerable<String> GetAllNames()
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                return GetAllNames(unitOfWork.Session);
            }
        }
        /// <summary>
        /// Both public name queries share this method, so GetAllIndependentSiteNames can reuse one
        /// session. List runs the query at once and returns one name per site.
        /// </summary>
        private IEnumerable<String> GetAllNames(ISession session)
        {
            var allSiteNames =
            session.QueryOver<SiteEntity>().
                Select(x => x.Name).List<String>();
            return allSiteNames;
        }
        /// <summary>
        /// Loads every site group and flattens their Sites collections into names, so a site in two
        /// groups yields its name twice. The SelectMany is deferred, so each group's Sites are read
        /// only when the caller enumerates the result.
        /// </summary>
        private IEnumerable<String> GetSiteGroupSiteNames(IUnitOfWork unitOfWork)
        {
            var selectedSites = unitOfWork.Session.QueryOver<SiteGroupEntity>().List();
            return selectedSites.SelectMany(x => x.Sites).Select(x => x.Name);
        }
    }
}
