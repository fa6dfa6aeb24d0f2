/*
 * Tracks a batch import as the 1-based number of the current file, the file count and that file's
 * own percentage, and folds them into one overall percentage. The constructor requires 1 ≤
 * fileNumber ≤ fileCount. The public setters do not recheck that rule.
 */
using System;

namespace Talrarel.KorDss.Domain.Services.Progress
{
    public class MultipleFileProgress
    {
        private readonly Percentage _currentFileProgress;

        public int FileNumber { get; set; }
        public int FileCount { get; set; }

        public MultipleFileProgress(int fileNumber, int fileCount, Percentage currentFileProgress)
        {
            if (fileNumber < 1)
            {
                throw new ArgumentOutOfRangeException("fileNumber", "must be > 0");
            }

            if (fileCount < 1)
            {
                throw new ArgumentOutOfRangeException("fileCount", "must be > 0");
            }

            // Equal values pass, since the last file has number fileCount.
            if (fileNumber > fileCount)
            {
                throw new ArgumentOutOfRangeException("fileNumber",
                                                      "fileNumber must be less than fileCount. Both must be greater than 0.");
            }
            
            _currentFileProgress = currentFileProgress;
            FileNumber = fileNumber;
            FileCount = fileCount;
        }

        public Percentage OverallProgress
        {
            get
            {
                // Example: file 3 of 4 at 50% gives 2/4*100 = 50 plus 50/4 = 12.5, so 62.5, which
                // becomes 63.
                double filesCompletedPercentage = (FileNumber - 1) / (double)FileCount * 100;
                var overallPercentage = filesCompletedPercentage + (_currentFileProgress.Value / (double)FileCount);
                // Rounded up, so 64.2 becomes 65; 100% on the last file gives exactly 100 once the
                // floating-point noise is dropped (5/6*100 + 100/6 is 100.00000000000001).
                return new Percentage((int)Math.Ceiling(Math.Round(overallPercentage, 9)));
            }
        }
    }
}
