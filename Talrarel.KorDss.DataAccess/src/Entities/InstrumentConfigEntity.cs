/*
 * Bundles one named instrument setup: the handheld settings plus one config object per sensor
 * kind. The constructor fills every slot, so a new instance has an empty name and no null handheld
 * or sensor config. pH adds a buffer type to the calibratable fields. Depth's type shares only the
 * recalibration fields and has none of the auto-stable ones.
 */
using System;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class InstrumentConfigEntity
    {
        /// <summary>
        /// Raw value behind CreationDate; only the property converts it to and from
        /// SqlCeConstrainedDateTime.
        /// </summary>
        private DateTime _creationDateTime;

        public InstrumentConfigEntity()
        {
            Name = "";
            CreationDate = new SqlCeConstrainedDateTime(DateTime.Now);
            Handheld = new HandheldConfigEntity();
            Orp = new CalibratableSensorConfigEntity();
            Conductivity = new CalibratableSensorConfigEntity();
            Temperature = new CalibratableSensorConfigEntity();
            Odo = new CalibratableSensorConfigEntity();
            Turbidity = new CalibratableSensorConfigEntity();
            Depth = new DepthSensorConfigEntity();
            Ammonium = new CalibratableSensorConfigEntity();
            Nitrate = new CalibratableSensorConfigEntity();
            Chloride = new CalibratableSensorConfigEntity();
            pH = new PhSensorConfigEntity();
        }

        public virtual string Name { get; set; }

        /// <summary>
        /// Each get wraps the stored DateTime in a new SqlCeConstrainedDateTime, and set keeps only
        /// its Value. As a result, the constructor's time passes through that type once before it
        /// is stored.
        /// </summary>
        public virtual SqlCeConstrainedDateTime CreationDate
        {
            get { return new SqlCeConstrainedDateTime(_creationDateTime); }
            set { _creationDateTime = value.Value; }
        }

        public virtual HandheldConfigEntity Handheld { get; set; }
        public virtual CalibratableSensorConfigEntity Orp { get; set; }
        public virtual CalibratableSensorConfigEntity Conductivity { get; set; }
        public virtual CalibratableSensorConfigEntity Temperature { get; set; }
        public virtual PhSensorConfigEntity pH { get; set; }
        public virtual CalibratableSensorConfigEntity Odo { get; set; }
        public virtual CalibratableSensorConfigEntity Turbidity { get; set; }
        public virtual DepthSensorConfigEntity Depth { get; set; }
        public virtual CalibratableSensorConfigEntity Ammonium { get; set; }
        public virtual CalibratableSensorConfigEntity Nitrate { get; set; }
        public virtual CalibratableSensorConfigEntity Chloride { get; set; }
    }
}
