/*
 * Reduces QC scores to the least favourable one, either for a pair by enum order or for a list by
 * a fixed priority.
 */
using System.Linq;
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    public class QcScoreComparisonProvider
    {
        public QcScore GetLesserQcScore(QcScore existingQcScore, QcScore newQcScore)
        {
            // On a tie the existing score is returned.
            return (existingQcScore <= newQcScore) ? existingQcScore : newQcScore;
        }

        public QcScore GetLesserQcScore(IList<QcScore> listOfQcScores)
        {
            // Priority is NotChecked, Failed, Warning, Passed; an empty list, or one holding only
            // other values, also yields NotChecked.
            if (listOfQcScores.Any(p => p == QcScore.NotChecked))
                return QcScore.NotChecked;
            if (listOfQcScores.Any(p => p == QcScore.Failed))
                return QcScore.Failed;
            if (listOfQcScores.Any(p => p == QcScore.Warning))
                return QcScore.Warning;
            if (listOfQcScores.Any(p => p == QcScore.Passed))
                return QcScore.Passed;

            return QcScore.NotChecked;
        }
    }
}
