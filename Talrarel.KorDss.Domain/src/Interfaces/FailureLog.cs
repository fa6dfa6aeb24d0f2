/*
 * Holds read-only counts of failed site and data records. DoFailuresExist is true when either
 * count is positive, so (0, 3) gives true.
 */
namespace Talrarel.KorDss.Domain.Interfaces
{
    public class FailureLog
    {
        public int FailedSiteRecords { get; private set; }

        public int FailedDataRecords { get; private set; }

        public bool DoFailuresExist { get { return FailedDataRecords > 0 || FailedSiteRecords > 0; } }

        public FailureLog(int failedSiteRecords, int failedDataRecords)
        {
            FailedSiteRecords = failedSiteRecords;
            FailedDataRecords = failedDataRecords;
        }
    }
}
