/*
 * Holds one calibration point of a calibration record: standard, raw and post-calibration values,
 * temperature, slope, reagent details, stability, acceptance and QC score. CalInfoEntity points
 * back to the owning record and is set by CalibrationInfoEntity.AddCalPoint. The text getters for
 * sensor value, pre-calibration value and method fix casing on every read through two private
 * helpers. The stored text is left as written.
 */
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Entities
{
    public class CalPointEntity
    {
        private string _preCalValue;

        private string _method;
        public virtual int Id { get; protected set; }

        /// <summary>
        /// Reads as "NA" until something is assigned. The setter ignores null, so assigning null
        /// keeps the previous text.
        /// </summary>
        private string _sensorValueStr = "NA";
        public virtual string SensorValueStr 
        {
            get { return (_sensorValueStr == null) ? string.Empty : AdjustPreCalSensorValueCapalization(_sensorValueStr); }
            set { if (value != null) { _sensorValueStr = value; } }
        }

        public virtual float Slope { get; set; }

        public virtual float SlopePercent { get; set; }

        /// <summary>
        /// Fixed label, not stored, so every point reports slope in the same unit.
        /// </summary>
        public virtual string SlopeUnit { get { return "mV/pH"; } }

        public virtual string SlopePercentUnit { get { return "%"; } }

        public virtual bool VirtualDeleted { get; set; }

        public virtual CalibrationInfoEntity CalInfoEntity { get; set; }

        public virtual ParamCode TempType { get; set; }

        public virtual float Standard { get; set; }

        public virtual float PostCalValue { get; set; }

        public virtual float RawValue { get; set; }

        public virtual float Temperature { get; set; }

        public virtual string AdditionalInput1 { get; set; }

        public virtual string AdditionalInput2 { get; set; }

        public virtual string AdditionalInput3 { get; set; }

        public virtual string Type { get; set; }
        
        public virtual string Manufacturer { get; set; }
        
        public virtual string LotNumber { get; set; }

        public virtual bool CalPointAccepted { get; set; }

        public virtual bool Stable { get; set; }

        public virtual QcScore QCScore { get; set; }

        public virtual string Method { 
            // A null method reads as an empty string. For example, "do cal" becomes "DO Cal" after
            // the replacements run in order.
            get { return (_method == null) ? string.Empty : AdjustMethodCapalization(_method); } 
            set { _method = value; }}

        public virtual string PreCalValue
        {
            // A null value reads as an empty string. Otherwise it gets the same unit fixes as
            // SensorValueStr.
            get { return (_preCalValue == null) ? string.Empty : AdjustPreCalSensorValueCapalization(_preCalValue); }
            set { _preCalValue = value; }
        }

        public virtual string CellConst { get; set; }

        public virtual string Gain { get; set; }

        public virtual string CalOffset { get; set; }

        #region Capitalization

        private string AdjustPreCalSensorValueCapalization(string input)
        {
            if (input != null)
            {
                // The replacements are ordinal and case-sensitive, and they run left to right. The
                // order matters: "spc-us/cm" must be rewritten before the bare "us/cm" rule.
                // Otherwise it would become "spc-µS/cm" and the spc rule would no longer match.
                // For example, "ph mv" gives "pH mV", and "us/cm" gives "µS/cm".
                return input.Replace("ph mv", "pH mV").Replace("pHmV", "pH mV").Replace("phmv", "pH mV").Replace("pH mV", "pH mV").Replace("dep ft", "DEP ft").Replace("rtu", "RTU").Replace("fnu", "FNU").Replace("mmhg", "mmHg").Replace("spc-us/cm", "µS/cm").Replace("spc-µs/cm", "µS/cm").Replace("us/cm", "µS/cm").Replace("µs/cm", "µS/cm").Replace("orp mv", "ORP mV");
            }
            return null;   
        }

        private string AdjustMethodCapalization(string input)
        {
            if (input != null)
            {
                // Each replacement applies to every occurrence of the substring anywhere in the
                // text, not only to whole words.
                return input.Replace("do", "DO").Replace("air", "Air").Replace("cal", "Cal");
            }
            return null;
        }

        #endregion
    }
}
