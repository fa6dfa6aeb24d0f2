/*
 * Stores user field names as UserFieldEntity rows. It opens a separate unit of work for each read,
 * insert or delete, so no session outlives a call.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    /// <summary>
    ///   NhUserField repository
    /// </summary>
    public class NhUserFieldRepository : IUserFieldRepository
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        /// <summary>
        ///   Initializes a new instance of the <see cref="NhUserFieldRepository" /> class.
        /// </summary>
        /// <param name="unitOfWorkFactory">unit of work factory instance</param>
        public NhUserFieldRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        #region IUserFieldRepository Members

        public IEnumerable<string> GetAll()
        {
            using (var work = _unitOfWorkFactory.Create())
            {
                // List() runs the query before the using block disposes the session, and the names
                // are then projected lazily from that in-memory list.
                return work.Session.QueryOver<UserFieldEntity>()
                    .List()
                    .Select(x => x.FieldName);
            }
        }

        public void Save(string fieldName)
        {
            using (var work = _unitOfWorkFactory.Create())
            {
                work.Session.Save(new UserFieldEntity { FieldName = fieldName });

                // Commit is needed here because disposing the unit of work only closes the
                // session, so without it the insert would never be committed.
                work.Commit();
            }
        }

        public void Delete(string fieldName)
        {
            using (var work = _unitOfWorkFactory.Create())
            {
                // Looks up the one row with this name; SingleOrDefault yields null when no row
                // matches.
                var field = work.Session.QueryOver<UserFieldEntity>()
                    .Where(p => p.FieldName == fieldName)
                    .SingleOrDefault();

                work.Session.Delete(field);
                work.Commit();
            }
        }

        #endregion
    }
}
