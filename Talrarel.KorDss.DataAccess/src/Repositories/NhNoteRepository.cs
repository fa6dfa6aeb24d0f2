using System.Linq;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using ISession = NHibernate.ISession;
using NHibernate.Linq;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    /// <summary>
    /// Notes use soft deletion; reads skip rows marked VirtualDeleted, and every method runs in the
    /// caller's session.
    /// </summary>
    public class NhNoteRepository : INoteRepository
    {
        /// <summary>
        /// Gets the last Note.
        /// </summary>
        /// <param name="session">NHibernate Session, requires an active transaction</param>
        /// <returns>The last note or null if no such note exists.</returns>
        public NoteEntity GetLastNote(ISession session)
        {
            // Every live note is loaded and the last in list order is taken; no ordering is
            // specified in the query.
            return session.QueryOver<NoteEntity>().Where(p => p.VirtualDeleted == false).List().LastOrDefault();
        }

        /// <summary>
        /// Gets a Note by its id.
        /// </summary>
        /// <param name="session">NHibernate Session, requires an active transaction</param>
        /// <param name="noteID">The database unique id for the note.</param>
        /// <returns>The note if it exists else null if no such note exists.</returns>
        public NoteEntity Get(ISession session, int noteID)
        {
            return session.QueryOver<NoteEntity>().Where(p => p.VirtualDeleted == false && p.Id == noteID).SingleOrDefault();
        }

        /// <summary>
        /// Marks the note deleted instead of removing the row, so it remains stored but hidden from
        /// reads.
        /// </summary>
        public void VirtualDelete(ISession session, NoteEntity noteEntity)
        {
            noteEntity.VirtualDeleted = true;
            session.SaveOrUpdate(noteEntity);
        }

        public int Save(ISession session, NoteEntity noteEntity)
        {
            session.SaveOrUpdate(noteEntity);
            // The Id is read after SaveOrUpdate so a newly saved note returns the identifier
            // assigned on save.
            return noteEntity.Id;
        }
    }
}
