// Stand-in for the real handheld: one parameter a stand-in device measures, with its live value.
using Talrarel.Common.Enums;

namespace HandheldStandIn
{
    /// <summary>
    /// A measured parameter and its current value.
    /// </summary>
    public class StandInParameter
    {
        public StandInParameter(ParamCode code, float value)
        {
            Code = code;
            Value = value;
        }

        public ParamCode Code { get; private set; }

        /// <summary>
        /// The reading the device reports now.
        /// </summary>
        public float Value { get; set; }
    }
}
