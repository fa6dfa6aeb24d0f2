/*
 * Describes one sensor on a sonde: probe type, measured parameters, parent port and owning sonde,
 * plus the calibration records and sensor data that belong to it. AddSensorData and
 * AddCalibrationInfo set the child's SensorTypeEntity to this sensor before appending. This keeps
 * both sides of each link in step. The list setters are protected, so other code can change the
 * lists' contents but not swap the lists.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Entities
{
    public class SensorTypeEntity : BasicTypeEntity
    {
        public virtual ProbeType Probe { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public virtual IList<ParamCode> SensorParams { get; set; }
        public virtual int ParentPort { get; set; }
        public virtual SondeTypeEntity SondeTypeEntity { get; set; }

        protected IList<SensorDataEntity> _sensorDataList = new List<SensorDataEntity>();
        protected IList<CalibrationInfoEntity> _calibrationList = new List<CalibrationInfoEntity>();

        public virtual IList<CalibrationInfoEntity> CalibrationList { get { return _calibrationList; } protected set { _calibrationList = value; } }
        public virtual IList<SensorDataEntity> SensorDataList { get { return _sensorDataList; } protected set { _sensorDataList = value; } }

        public virtual void AddSensorData(SensorDataEntity sensorDataEntity)
        {
            sensorDataEntity.SensorTypeEntity = this;
            SensorDataList.Add(sensorDataEntity);
        }

        /// <summary>
        /// Appends without a duplicate check, so adding the same record twice lists it twice.
        /// </summary>
        public virtual void AddCalibrationInfo(CalibrationInfoEntity calibrationInfoEntity)
        {
            calibrationInfoEntity.SensorTypeEntity = this;
            CalibrationList.Add(calibrationInfoEntity);
        } 

    }
}
