/*
 * Saves, finds, deletes and lists instrument users by name through NHibernate, and each call opens
 * its own unit of work, committing where it writes. Two private helpers convert between UserEntity
 * and InstrumentUser by copying only the Name, so at this layer a user is identified solely by its
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Config;


namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhUserRepository : IUserRepository
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public NhUserRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// Builds a new entity from the name alone and hands it to SaveOrUpdate, so no other state
        /// on the domain user is stored.
        /// </summary>
        public void Save(InstrumentUser user)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
            {
                UserEntity userEntity = ConvertToEntity(user);
                unitOfWork.Session.SaveOrUpdate(userEntity);
                unitOfWork.Commit();
            }
        }

        public InstrumentUser GetByName(string name)
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
            {
                UserEntity userEntity = unitOfWork.Session.QueryOver<UserEntity>().Where(p => p.Name == name).SingleOrDefault();
                if (userEntity == null)
                    return null;
                return ConvertToDomain(userEntity);
            }
        }

        /// <summary>
        /// Finds the entity by the user's name in the same session before deleting it, rather than
        /// converting the domain object.
        /// </summary>
        public void Delete(InstrumentUser user)
        {

            using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
            {
                UserEntity userEntity = unitOfWork.Session.QueryOver<UserEntity>().Where(p => p.Name == user.Name).SingleOrDefault();
                unitOfWork.Session.Delete(userEntity);
                unitOfWork.Commit();
            }
        }

        public IEnumerable<InstrumentUser> GetAll()
        {
            using (IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
            {
                var emtities = unitOfWork.Session.QueryOver<UserEntity>().List();
                // Copies the query result into a List before mapping, and each element becomes an
                // InstrumentUser built from its Name.
                List<UserEntity> entities = emtities.ToList();
                return entities.Select(ConvertToDomain);
            }
        }

        private InstrumentUser ConvertToDomain(UserEntity user)
        {
            return new InstrumentUser(user.Name);
        }

        private UserEntity ConvertToEntity(InstrumentUser user)
        {
            return new UserEntity() { Name = user.Name };
        }
    }
}
