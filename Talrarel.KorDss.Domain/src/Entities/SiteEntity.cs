/*
 * Describes a measurement site: name, GPS longitude and latitude, description, image name, custom
 * fields and creation date. The constructor gives empty strings, an empty field list and a
 * 1900-01-01 creation date.
 */
using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Entities
{
    public class SiteEntity
    {
        private DateTime _creationDateTime;

        public SiteEntity()
        {
            Name = "";
            Description = "";
            CreationDate = new SqlCeConstrainedDateTime();
            ImageName = "";
            CustomFields = new List<CustomFieldEntity>();
        }

        public virtual int Id { get; protected set; }

        public virtual string Name { get; set; }

        public virtual float GpsLong { get; set; }

        public virtual float GpsLat { get; set; }

        public virtual string Description { get; set; }

        public virtual string ImageName { get; set; }

        public virtual IList<CustomFieldEntity> CustomFields { get; set; }

        /// <summary>
        /// Wrapped again on each read, so dates before 1900-01-01 read as that minimum. A null
        /// assignment throws.
        /// </summary>
        public virtual SqlCeConstrainedDateTime CreationDate { get { return new SqlCeConstrainedDateTime(_creationDateTime); } set { _creationDateTime = value.Value; } }
    }
}
