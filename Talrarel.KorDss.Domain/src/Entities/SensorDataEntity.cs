using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Entities
{
    /// <summary>
    /// Links one parameter reading to its sensor type, site and session. The Add methods on the
    /// sensor type and the session set those links.
    /// </summary>
    public class SensorDataEntity
    {
        public virtual bool VirtualDeleted { get; set; }
        public virtual int Id { get; protected set; }
        public virtual ParamCode ParamTypeCode { get; set; }
        public virtual SensorTypeEntity SensorTypeEntity { get; set; }
        //If you need to show more SiteEntities in the UI, THEN make this a list. 
        public virtual SiteEntity SiteEntity { get; set; }
        public virtual SiteSessionEntity SiteSessionEntity { get; set; }
        public virtual string SensorSerialNumber { get; set; }
    }
}
