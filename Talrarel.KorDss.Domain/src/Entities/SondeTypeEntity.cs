/*
 * Represents a sonde with its ID text and the sensors attached to it. AddSensor sets the sensor's
 * parent sonde and appends it only when the list does not already contain it. RemoveSensor ignores
 * null. Neither removal method resets SondeTypeEntity on the sensors it drops.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Entities
{
    public class SondeTypeEntity : BasicTypeEntity
    {
        protected IList<SensorTypeEntity> _sensorTypeEntityList = new List<SensorTypeEntity>();
        public virtual string SondeID { get; set; }

        public virtual IList<SensorTypeEntity> SensorTypeEntityList { get { return _sensorTypeEntityList; } protected set { _sensorTypeEntityList = value; } }

        public virtual void AddSensor(SensorTypeEntity newSensor)
        {
            newSensor.ParentPort = newSensor.ParentPort;
            newSensor.SondeTypeEntity = this;
            
            // Re-adding a sensor already in the list only updates its SondeTypeEntity and creates
            // no second entry.
            if (!SensorTypeEntityList.Contains(newSensor))
            {
                SensorTypeEntityList.Add(newSensor);
            }
        }

        public virtual void RemoveSensor(SensorTypeEntity sensorToRemove)
        {
            if(sensorToRemove != null)
            {
                SensorTypeEntityList.Remove(sensorToRemove);
            }
        }

        public virtual void ClearList()
        {
            SensorTypeEntityList.Clear();
        }
    }
}
