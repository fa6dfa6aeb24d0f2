/*
 * Supplies the NHibernate session factory that each unit of work opens its session from.
 */
using NHibernate;

namespace Talrarel.KorDss.DataAccess
{
    public interface INHibernateHelper
    {
        ISessionFactory GetSessionFactory();
    }
}
