/*
 * Free-text note on a calibration record, with soft-delete flag and creation time;
 * CalibrationInfoEntity.AddNote sets its back-reference.
 */
using System;

namespace Talrarel.KorDss.Domain.Entities
{
    public class NoteEntity
    {
        public virtual int Id { get; protected set; }
        public virtual bool VirtualDeleted { get; set; }
        public virtual string Note { get; set; }
        public virtual CalibrationInfoEntity CalInfoEntity { get; set; }
        public virtual DateTime NoteCreationDate { get; set; }
    }
}
