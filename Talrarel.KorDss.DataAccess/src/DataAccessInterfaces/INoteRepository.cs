using Talrarel.KorDss.Domain.Entities;
using ISession = NHibernate.ISession;

namespace Talrarel.KorDss.DataAccessInterfaces.Interfaces
{
    /// <summary>
    /// Reads and writes calibration notes in the caller's session; removal is a soft delete.
    /// </summary>
    public interface INoteRepository
    {
        /// <summary>
        /// The last note not marked deleted, or null.
        /// </summary>
        NoteEntity GetLastNote(ISession session);

        /// <summary>
        /// The note with this id, or null when it is missing or marked deleted.
        /// </summary>
        NoteEntity Get(ISession session, int noteID);

        /// <summary>
        /// Marks the note deleted and keeps its row.
        /// </summary>
        void VirtualDelete(ISession session, NoteEntity noteEntity);

        /// <summary>
        /// Saves the note and returns its id.
        /// </summary>
        int Save(ISession session, NoteEntity noteEntity);
    }
}
