namespace Talrarel.Common.Enums
{
    /// <summary>
    /// A grouping of TALRAREL QC scores.
    /// </summary>
    public enum QcScore
    {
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
    }
}
