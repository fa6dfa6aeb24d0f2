/*
 * Converts instrument users, which are identified only by name, between domain and entity.
 */
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public class UserEntityDomainTransformer : IDomainEntityTransformer<InstrumentUser, UserEntity>
    {
        #region IDomainEntityTransformer<InstrumentUser,UserEntity> Members

        public InstrumentUser TransformToDomain(UserEntity entity)
        {
            return new InstrumentUser(entity.Name);
        }

        public UserEntity TransformToEntity(ISession session, InstrumentUser domain)
        {
            // Reuses the stored user with this name if one exists, so one name maps to one row;
            // otherwise it returns a new unsaved entity that holds only the name.
            var user = session.QueryOver<UserEntity>()
                                    .Where(p => p.Name == domain.Name)
                                    .SingleOrDefault();

            if (user == null)
            {
                user = new UserEntity
                {
                    Name = domain.Name
                };
            }

            return user;
        }

        #endregion
    }
}
