/*
 * Records one handheld session: sonde serial number, technician, session name, folder tag, site,
 * start date, data set size and a list of sensor states.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class HandheldStateEntity
    {
        public virtual int Id { get; protected set; }
        public virtual string SondeSerialNumber { get; set; }
        public virtual string TechnicanName { get; set; }
        public virtual string SessionName { get; set; }
        public virtual string FolderTag { get; set; }
        public virtual IList<SensorStateEntity> SensorStates { get; set; }

        /// <summary>
        /// RecordCreationDate takes local time at construction, and FolderTag starts as an empty
        /// string rather than null. SessionStartDate keeps DateTime.MinValue until it is set.
        /// </summary>
        public HandheldStateEntity()
        {
            SensorStates = new List<SensorStateEntity>();
            RecordCreationDate = DateTime.Now;
            FolderTag = "";
        }

        public virtual int DataSetSize { get; set; }
        public virtual SiteEntity Site { get; set; }
        public virtual DateTime SessionStartDate { get; set; }
        public virtual DateTime RecordCreationDate { get; set; }
    }
}
