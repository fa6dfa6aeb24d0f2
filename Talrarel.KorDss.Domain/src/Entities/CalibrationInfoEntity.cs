/*
 * Represents one calibration of a sensor: who ran it, firmware versions, handheld serial, result,
 * calibrated parameter and dates. It owns lists of calibration points and notes. The constructor
 * sets the text fields to empty strings, the creation date to the local current time, and the
 * calibration date to the 1900-01-01 minimum. AddCalPoint and AddNote set the child's
 * CalInfoEntity back-reference before appending, so each child points at the record that lists it.
 * Neither method checks for duplicates.
 */
using System;
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Domain.Entities
{
    public class CalibrationInfoEntity
    {
        public CalibrationInfoEntity()
        {
            SensorCalDate = new SqlCeConstrainedDateTime();
            RecordCreationDate = DateTime.Now;
            CalibratorName = "";
            SensorFirmwareVersion = "";
            HandheldFirmwareVersion = "";
            HandheldSerialNumber = "";
        }

        public virtual bool VirtualDeleted { get; set; }

        public virtual int Id { get; protected set;}

        public virtual SensorTypeEntity SensorTypeEntity { get; set; }

        public virtual ProbeType ProbeType { get; set; }

        public virtual SensorCalibrationResult CalStatus { get; set; }

        public virtual ParamCode CalParm { get; set; }

        public virtual string CalibratorName { get; set; }

        public virtual string SensorFirmwareVersion { get; set; }

        public virtual string HandheldFirmwareVersion { get; set; }

        public virtual string HandheldSerialNumber { get; set; }

        private DateTime _recordCreationDate;
        public virtual DateTime RecordCreationDate { get { return _recordCreationDate; } set { _recordCreationDate = value; } }

        private DateTime _sensorCalDateTime;
        /// <summary>
        /// Keeps a plain DateTime and wraps it again on every read, so a stored date before
        /// 1900-01-01 reads as that minimum. Assigning null throws, because the setter reads
        /// value.Value.
        /// </summary>
        public virtual SqlCeConstrainedDateTime SensorCalDate { get { return new SqlCeConstrainedDateTime(_sensorCalDateTime); } set { _sensorCalDateTime = value.Value; } }


        private IList<CalPointEntity> _calPointList = new List<CalPointEntity>();
        /// <summary>
        /// Replacing the list does not touch the CalInfoEntity of the points in it. Only
        /// AddCalPoint sets that link.
        /// </summary>
        public virtual IList<CalPointEntity> CalPointList { get { return _calPointList; } set { _calPointList = value; } }

        private IList<NoteEntity> _notesList = new List<NoteEntity>();
        public virtual IList<NoteEntity> NotesList { get { return _notesList; } set { _notesList = value; } }

        public virtual void AddCalPoint(CalPointEntity calPointEntity)
        {
            // Set before adding so the point refers to this record. Adding straight to
            // CalPointList skips this link.
            calPointEntity.CalInfoEntity = this;
            CalPointList.Add(calPointEntity);
        }

        public virtual void AddNote(NoteEntity noteEntity)
        {
            noteEntity.CalInfoEntity = this;
            NotesList.Add(noteEntity);
        }
    }
}
