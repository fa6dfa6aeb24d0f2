namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.Domain.Entities;

    /// <summary>
    /// Class Map for Fluent and NHibernateConfiguration.
    /// </summary>
    public class NoteEntityMap : ClassMap<NoteEntity>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoteEntityMap" /> class.
        /// </summary>
        public NoteEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.Note);
            Map(x => x.NoteCreationDate);
            Map(x => x.VirtualDeleted);
            // No cascade, so the calibration info must be saved before the note; VirtualDeleted
            // marks removal without deleting the row.
            References(x => x.CalInfoEntity);
        }
    }
}
