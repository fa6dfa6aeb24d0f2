/*
 * Defines a disposable unit of work that exposes one NHibernate session and explicit commit and
 * rollback. A factory builds each unit from the session factory returned by INHibernateHelper, and
 * callers use the Session, commit, then dispose.
 */
using System;
using NHibernate;

namespace Talrarel.KorDss.DataAccess
{
    public interface IUnitOfWork : IDisposable
    {
        ISession Session { get; }
        void Commit();
        void Rollback();
    }

    public interface IUnitOfWorkFactory
    {
        IUnitOfWork Create();
    }

    public class UnitOfWorkFactory : IUnitOfWorkFactory
    {
        private readonly INHibernateHelper _nHibernateHelper;

        public UnitOfWorkFactory(INHibernateHelper nHibernateHelper)
        {
            _nHibernateHelper = nHibernateHelper;
        }
        #region UnitOfWorkFactory Members

        public IUnitOfWork Create()
        {
            return new UnitOfWork(_nHibernateHelper.GetSessionFactory());
        }
        #endregion
    }
}
