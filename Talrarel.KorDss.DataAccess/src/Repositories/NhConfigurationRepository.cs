/*
 * Stores and reads InstrumentConfig domain models. It converts them to and from
 * InstrumentConfigEntity through a transformer. Each public method opens its own unit of work and
 * disposes it before returning. A config's Name serves as its identity: the transformer resolves
 * an existing entity by name in the same session, so Save updates a stored config instead of
 * adding a second one. Queries on related data (users, custom fields, sites, site groups) load the
 * config entities and filter them in memory.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.DataAccess.Transformers;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhConfigurationRepository : IConfigurationRepository
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        /// <summary>
        /// Built once in the constructor and reused by every call on this repository.
        /// </summary>
        private readonly InstrumentConfigDomainEntityTransformer _transformer;

        public NhConfigurationRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _transformer = new InstrumentConfigDomainEntityTransformer();
        }

        public void Save(InstrumentConfig config)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // The transformer queries by config.Name in this same session. Example: saving a
                // config named "A" that already exists returns the loaded "A" entity with its
                // fields overwritten, so SaveOrUpdate updates it; a new name gives a fresh entity
                // that gets inserted.
                InstrumentConfigEntity entity = _transformer.TransformToEntity(uow.Session, config);
                uow.Session.SaveOrUpdate(entity);
                // Changes reach the database only on Commit; an exception before this line leaves
                // nothing committed.
                uow.Commit();
            }
        }

        public InstrumentConfig GetByName(string templateName)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // Exact match on Name. A missing name leaves config null, and null is returned
                // rather than an exception.
                InstrumentConfigEntity entity =
                    uow.Session.QueryOver<InstrumentConfigEntity>().Where(p => p.Name == templateName).SingleOrDefault();
                InstrumentConfig config = null;

                if (entity != null)
                {
                    config = _transformer.TransformToDomain(entity);
                }

                return config;
            }
        }

        public void Delete(InstrumentConfig configuration)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // The entity to delete is found by name through the transformer, and its fields
                // are copied from the model before Delete.
                InstrumentConfigEntity entity = _transformer.TransformToEntity(uow.Session, configuration);
                uow.Session.Delete(entity);
                uow.Commit();
            }
        }

        public IEnumerable<InstrumentConfig> GetAll()
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // Loads every config entity, with no filter.
                IList<InstrumentConfigEntity> listOfEntity =
                     uow.Session.QueryOver<InstrumentConfigEntity>().List();
                // Each entity is converted to a new InstrumentConfig by the same transformer that
                // Save uses.
                return listOfEntity.Select(_transformer.TransformToDomain);
            }
        }

        public IEnumerable<string> GetAllNames()
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // Only the Name column is projected, so no full entities are loaded;
                // List<string>() materializes the names before disposal.
                IEnumerable<string> names =
                     uow.Session.QueryOver<InstrumentConfigEntity>().Select(x => x.Name).List<string>();
                return names;
            }
        }

        public IEnumerable<string> GetConfigurationNamesWithUserName(string userName)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // Loads every config; the user filter below navigates Handheld.Users in memory
                // rather than in SQL.
                IList<InstrumentConfigEntity> listOfEntity =
                     uow.Session.QueryOver<InstrumentConfigEntity>().List();
                // The Where and Select are evaluated here, so the filtering and navigation into
                // Handheld.Users happen before the unit of work is disposed.
                var names = listOfEntity.Where(config =>
                    config.Handheld.Users.Select(user => user.Name).Contains(userName)).Select(x => x.Name).ToList();
                return names;
            }
        }

        public IEnumerable<string> GetConfigurationNamesWithIncludedUserField(string userField)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // Loads every config so the custom-field filter below can walk
                // Handheld.IncludedCustomFields in memory.
                IList<InstrumentConfigEntity> listOfEntity =
                     uow.Session.QueryOver<InstrumentConfigEntity>().List();
                // Matches on exact field name; the result is evaluated before the unit of
                // work is disposed.
                var names = listOfEntity.Where(entity =>
                    entity.Handheld.IncludedCustomFields.Select(x => x.FieldName).Contains(userField)).Select(x => x.Name).ToList();
                return names;
            }
        }

        public IEnumerable<string> GetAllIndividualSitesNames(string configName)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // The name filter runs in the query. SelectMany then flattens IndependentSites
                // across all matches. Example: one config named "X" with sites "S1" and "S2"
                // yields ["S1", "S2"].
                IList<InstrumentConfigEntity> listOfEntity =
                     uow.Session.QueryOver<InstrumentConfigEntity>().Where(x => x.Name == configName).List();
                // Returns an empty sequence when no config has that name; evaluated before
                // the unit of work closes.
                return listOfEntity.SelectMany(instruConfig => instruConfig.Handheld.IndependentSites).Select(site => site.Name).ToList();
            }
        }

        public IEnumerable<string> GetConfigurationNamesWithSiteGroupName(string siteGroupName)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // Loads every config so the site-group filter below can walk Handheld.SiteGroups
                // in memory.
                IList<InstrumentConfigEntity> listOfEntity =
                     uow.Session.QueryOver<InstrumentConfigEntity>().List();
                // Matches on exact site group name; evaluated before the unit of work is
                // disposed.
                var names = listOfEntity.Where(entity =>
                    entity.Handheld.SiteGroups.Select(x => x.Name).Contains(siteGroupName)).Select(x => x.Name).ToList();
                return names;
            }
        }
    }        
}
