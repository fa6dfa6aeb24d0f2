namespace Talrarel.Common.Enums
{
    /// <summary>
    /// A grouping of TALRAREL QC scores.
    /// </summary>
    public enum QcScore
    {
        /// <summary>
        /// No score has been checked yet; shown as Unknown.
        /// </summary>
        NotChecked = Unknown,

        /// <summary>
        /// No QC record exists for this entry (a parameter that is never scored). Distinct from
        /// NotChecked, and above Blue so that neither lesser-score rule ranks it over a real score;
        /// it has no colour of its own and shows as None.
        /// </summary>
        NotStarted = 4,

        /// <summary>
        /// 'Failed' value, the same score as Bad.
        /// </summary>
        Failed = Bad,

        /// <summary>
        /// 'Poor' value, the same score as Bad.
        /// </summary>
        Poor = Bad,

        /// <summary>
        /// Unknown value.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// 'Good' value.
        /// </summary>
        Good = 2,

        /// <summary>
        /// 'Warning' value.
        /// </summary>
        Warning = 1,

        /// <summary>
        /// 'Bad' value.
        /// </summary>
        Bad = 0,

        /// <summary>
        /// 'Passed' value, the same score as Good.
        /// </summary>
        Passed = Good,

        /// <summary>
        /// No score, for example for a disconnected device; shown as Unknown.
        /// </summary>
        Null = Unknown,

        /// <summary>
        /// No score applies; shown as Unknown.
        /// </summary>
        Na = Unknown,

        /// <summary>
        /// No score at all; shown as Unknown.
        /// </summary>
        None = Unknown,

        /// <summary>
        /// 'Blue' value, above Good, so it is the starting point when the lowest score of a set
        /// is sought and stays only when the set is empty.
        /// </summary>
        Blue = 3,
    }
}
