/*
 * Builds and caches the NHibernate session factory for this data layer, configured for SQLite with
 * the given connection string. The constructor only stores the string. The factory is created on
 * the first GetSessionFactory call and returned again on later calls to the same instance.
 * Building it registers every fluent mapping class in this assembly with the timestamp convention
 * and binds the current session to the calling thread.
 */
using System.Reflection;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using FluentNHibernate.Conventions.Helpers;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Cfg.XmlHbmBinding;
using Talrarel.KorDss.DataAccess.Mappings;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.DataAccess
{
    public class NHibernateHelper : INHibernateHelper
    {
        #region Public Methods

        public ISessionFactory GetSessionFactory()
        {
            // ?? returns the cached factory and builds a new one only while the field is still
            // null.
            return _sessionFactory ??
                ( _sessionFactory = CreateSessionFactory() );
        }

        #endregion

        #region Constructor

        public NHibernateHelper( string connectionString )
        {
            _connectionString = connectionString;
        }

        #endregion

        #region Implementation

        private readonly string _connectionString;
        private ISessionFactory _sessionFactory;

        #endregion

        private ISessionFactory CreateSessionFactory()
        {
            // InMemory applies SQLite defaults, and ConnectionString then replaces the connection
            // string with the one passed to the constructor.
            var sessionFactory = Fluently.Configure()
                .Database(SQLiteConfiguration.Standard.InMemory().ConnectionString(_connectionString))
                .Mappings( m =>
                    {
                        // A ClassMap added anywhere in this assembly is picked up here without
                        // extra registration.
                        m.FluentMappings.AddFromAssembly(Assembly.GetExecutingAssembly())
                            .Conventions.Add(new TimestampConvention());
                    })
                .CurrentSessionContext<NHibernate.Context.ThreadStaticSessionContext>()
                .BuildSessionFactory();

            return sessionFactory;
        }
    }
}
