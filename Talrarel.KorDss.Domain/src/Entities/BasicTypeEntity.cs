/*
 * Shared base of the sensor and sonde types: an id, a soft-delete flag, a serial number, and an
 * address that is stored only as AddressStr text.
 */
using System;

namespace Talrarel.KorDss.Domain.Entities
{
    public class BasicTypeEntity
    {
        
        public virtual int Id { get; protected set; }

        public virtual bool VirtualDeleted { get; set; }

        /// <summary>
        /// Parses AddressStr on every read, so a null or non-numeric AddressStr makes the read
        /// throw.
        /// </summary>
        public virtual uint Address { get { return UInt32.Parse(AddressStr); } set { AddressStr = value.ToString(); }}

        public virtual string AddressStr { get; set; }

        public virtual string SerialNumber { get; set; }
    }
}
