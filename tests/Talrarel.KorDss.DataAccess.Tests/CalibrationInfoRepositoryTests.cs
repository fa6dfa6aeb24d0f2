/*
 * Runs a calibration record, with one calibration point and a note, through the NHibernate
 * repositories on a seeded database and checks soft deletion at both levels. Two records are saved
 * in one call, one of them already flagged deleted, and reads skip the flagged one. Later units of
 * work add a note to the visible record and soft-delete it. The note must then be gone from the
 * last-note query but still appear, flagged, in its record's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.Domain.Entities;
using Xunit;

namespace Talrarel.KorDss.DataAccess.Tests
{
    public class CalibrationInfoRepositoryTests : SeedDatabase
    {
        /// <summary>
        /// Builds a pH record for one sensor, with one calibration point at standard 7.
        /// </summary>
        private static CalibrationInfoEntity CalibrationInfo(string calibrator)
        {
            var info = new CalibrationInfoEntity
            {
                CalibratorName = calibrator,
                CalParm = ParamCode.Ph,
                SensorTypeEntity = new SensorTypeEntity { SerialNumber = "S1", AddressStr = "7", Probe = ProbeType.PHCommon_Exo, SensorParams = new List<ParamCode> { ParamCode.Ph } }
            };
            info.AddCalPoint(new CalPointEntity { Standard = 7f, Method = "cal", SensorValueStr = "ph mv" });
            return info;
        }

        [Fact]
        public void CalibrationInfoWithNotesSavesReadsBackAndSoftDeletes()
        {
            var calInfos = new NhCalibrationInfoRepository(UnitOfWorkFactory);
            var notes = new NhNoteRepository();
            var hidden = CalibrationInfo("Ben");
            hidden.VirtualDeleted = true;
            // This Save overload needs no session from the caller; the overload taking a session
            // is used below inside a unit of work.
            calInfos.Save(new[] { CalibrationInfo("Ana"), hidden });

            int id;
            using (var uow = UnitOfWorkFactory.Create())
            {
                // Single passes only because GetAll leaves out the flagged record.
                var stored = calInfos.GetAll(uow.Session).Single();
                Assert.Equal("Ana", stored.CalibratorName);
                Assert.Equal(new[] { ParamCode.Ph }, stored.SensorTypeEntity.SensorParams);
                Assert.Equal(7f, stored.CalPointList.Single().Standard);
                stored.AddNote(new NoteEntity { Note = "Rinsed", NoteCreationDate = new DateTime(2022, 1, 2) });
                // The note is saved only through its record; nothing saves it directly.
                calInfos.Save(uow.Session, stored);
                uow.Commit();
                // The id is kept after the commit so a later unit of work can look the record up.
                id = stored.Id;
            }
            // The read without a session also hides the flagged record.
            Assert.Null(calInfos.GetAll().SingleOrDefault(x => x.CalibratorName == "Ben"));

            using (var uow = UnitOfWorkFactory.Create())
            {
                // GetLastNote supplies only the id here; Get then loads the note by that id in the
                // same session.
                var note = notes.Get(uow.Session, notes.GetLastNote(uow.Session).Id);
                Assert.Equal("Rinsed", note.Note);
                notes.VirtualDelete(uow.Session, note);
                uow.Commit();
            }
            using (var uow = UnitOfWorkFactory.Create())
            {
                // Once soft-deleted, the note is no longer returned as the last note, yet it still
                // loads with its record, flagged as deleted.
                Assert.Null(notes.GetLastNote(uow.Session));
                Assert.True(calInfos.GetById(uow.Session, id).NotesList.Single().VirtualDeleted);
                // GetById returns null for a flagged record even when its id is known.
                Assert.Null(calInfos.GetById(uow.Session, hidden.Id));
            }
        }
    }
}
