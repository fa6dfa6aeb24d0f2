/*
 * Groups the sensor data gathered in one session, with notes, technician, name and a start time
 * clamped to 1900-01-01 or later. AddSensorData links an item to this session and appends it.
 * ClearSensorData undoes those links before emptying the list.
 */
using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Entities
{
    public class SiteSessionEntity
    {
        private IList<SensorDataEntity> _sensorDataList = new List<SensorDataEntity>();

        private DateTime _startDateTime;
        
        public virtual int Id { get; protected set; }
        public virtual bool VirtualDeleted { get; set; }
        public virtual string SessionNotes { get; set; }
        public virtual string Technican { get; set; }
        public virtual string SessionName { get; set; }
        /// <summary>
        /// Same clamping as the other wrapped dates: an earlier value reads as 1900-01-01, and a
        /// null assignment throws.
        /// </summary>
        public virtual SqlCeConstrainedDateTime StartDateTime { get { return new SqlCeConstrainedDateTime(_startDateTime); } set { _startDateTime = value.Value; } }
        public virtual IList<SensorDataEntity> SensorDataList { get { return _sensorDataList; } protected set { _sensorDataList = value; } }


        public virtual void AddSensorData(SensorDataEntity sensorDataEntity)
        {
            sensorDataEntity.SiteSessionEntity = this;
            SensorDataList.Add(sensorDataEntity);
        }

        public virtual void ClearSensorData()
        {

            // Each item's back-reference is cleared first, so removed data no longer points at
            // this session.
            for (int i = 0; i < SensorDataList.Count; i++)
            {
                SensorDataList[i].SiteSessionEntity = null;
                SensorDataList[i] = null;
            }
            SensorDataList.Clear();
        }
    }
}
