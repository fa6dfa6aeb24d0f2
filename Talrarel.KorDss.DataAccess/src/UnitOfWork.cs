/*
 * Wraps one NHibernate session and a read-committed transaction opened in the constructor. A
 * process-wide mutex is taken first and released in Dispose, so units of work run one at a time,
 * and the thread that created a unit must dispose it.
 */
using System;
using System.Data;
using NHibernate;
using System.Threading;

namespace Talrarel.KorDss.DataAccess
{
    public class UnitOfWork : IUnitOfWork
    {
        private static readonly Mutex SessionGate = new Mutex();
        private readonly ISessionFactory _sessionFactory;
        private readonly ITransaction _transaction;
        public ISession Session { get; private set; }

        public UnitOfWork(ISessionFactory sessionFactory)
        {
            SessionGate.WaitOne();
            try
            {
                _sessionFactory = sessionFactory;
                Session = _sessionFactory.OpenSession();
                Session.FlushMode = FlushMode.Auto;
                _transaction = Session.BeginTransaction(IsolationLevel.ReadCommitted);
            }
            catch
            {
                // The mutex is released here because Dispose is never reached for an object whose
                // constructor threw.
                if (Session != null)
                    Session.Dispose();
                SessionGate.ReleaseMutex();
                throw;
            }
        }

        public void Dispose()
        {
            Session.Dispose();
            SessionGate.ReleaseMutex();
        }

        public void Commit()
        {
            // Committing after a commit or rollback throws, while Rollback below does nothing in
            // that case.
            if (!_transaction.IsActive)
                throw new InvalidOperationException("No active transaction");
            _transaction.Commit();
            
        }

        public void Rollback()
        {
            if (_transaction.IsActive)
                _transaction.Rollback();
        }
    }
}
