/*
 * Converts between a domain model and its entity; only the entity direction gets the session, for
 * looking up existing rows.
 */
using NHibernate;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public interface IDomainEntityTransformer<TDomain, TEntity>
    {
        TEntity TransformToEntity(ISession session, TDomain domain);
        TDomain TransformToDomain(TEntity entity);
    }
}
