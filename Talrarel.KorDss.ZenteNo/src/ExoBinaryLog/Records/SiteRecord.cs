/*
 * Plain holder for the fields that SiteRecordParser decodes from a site record, with no validation
 * and no defaults beyond those of each type.
 */
using Talrarel.KorDss.Domain.Enums;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class SiteRecord
    {
        public string SiteName { get; set; }
        public string UserId { get; set; }
        public AveragingMode AveragingMode { get; set; }
        public uint UniqueId { get; set; }
        public string SondeId { get; set; }
    }
}
