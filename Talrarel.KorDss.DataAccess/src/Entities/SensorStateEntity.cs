/*
 * Describes one sensor: its serial number, probe type and the parameter codes it reports, plus its
 * parent's port, name and serial number. The constructor starts Parameters as an empty list.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class SensorStateEntity
    {
        public SensorStateEntity()
        {
            Parameters = new List<ParamCode>();
        }

        public virtual int Id { get; protected set; }
        public virtual string SerialNumber { get; set; }
        public virtual IList<ParamCode> Parameters { get; set; }
        public virtual ProbeType ProbeType { get; set; }
        public virtual int ParentPort { get; set; }
        public virtual string ParentName { get; set; }
        public virtual string ParentSerialNumber { get; set; }
    }
}
