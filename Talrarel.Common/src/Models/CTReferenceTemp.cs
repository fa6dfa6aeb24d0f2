using System.ComponentModel;

namespace Talrarel.Common.Models
{
    /// <summary>
    /// The temperature reference standard (20 or 25 deg. C) used to calculate Specific
    /// Conductance
    /// </summary>
    public enum CTReferenceTemp
    {
        /// <summary>
        /// The Description text is read through the attribute, not from the member name; Deg20 is 0
        /// and so is the default value.
        /// </summary>
        [Description("20 degrees Celcius")]
        Deg20,

        [Description("25 degrees Celcius")]
        Deg25,

        /// <summary>
        /// Unknown is 2, and is used when the reference is neither 20 nor 25 degrees.
        /// </summary>
        Unknown,

        /// <summary>
        /// 20 degrees Celcius, the same reference as Deg20.
        /// </summary>
        Temp20 = Deg20,

        /// <summary>
        /// 25 degrees Celcius, the same reference as Deg25.
        /// </summary>
        Temp25 = Deg25,

        /// <summary>
        /// 20 degrees Celcius, the same reference as Deg20.
        /// </summary>
        Val20Degree = Deg20,

        /// <summary>
        /// 25 degrees Celcius, the same reference as Deg25.
        /// </summary>
        Val25Degree = Deg25,

        /// <summary>
        /// Neither 20 nor 25 degrees, the same value as Unknown.
        /// </summary>
        None = Unknown
    }
}
