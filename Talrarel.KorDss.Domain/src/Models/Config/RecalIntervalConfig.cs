/*
 * Holds a recalibration interval in days, limited to 1 through 30, plus an on/off flag; the
 * instance properties MinDays, MaxDays and DefaultDays expose the private constants.
 */
namespace Talrarel.KorDss.Domain.Models.Config
{
    using System;

    public class RecalIntervalConfig
    {
        private const int _defaultDays = 1;
        private const int _minDays = 1;
        private const int _maxDays = 30;

        public int MinDays { get { return _minDays; } }
        public int MaxDays { get { return _maxDays; } }
        public int DefaultDays { get { return _defaultDays; } }

        private int _days = 1;
        public int Days 
        {
            get
            {
                return _days;
            }
            set
            {
                // Throws for any value outside MinDays to MaxDays inclusive, such as 0 or 31,
                // leaving the stored days unchanged.
                if (value < MinDays || value > MaxDays)
                {
                    throw new System.ArgumentOutOfRangeException(string.Format("Recalibration Interval must be between {0} and {1}.", this.MinDays, this.MaxDays));
                }
                _days = value;
            } 
        }

        public bool IsEnabled { get; set; }

        public RecalIntervalConfig()
        {
            // Goes through the setter, so the default is range-checked; it equals the field's
            // initial value of 1.
            Days = DefaultDays;
        }
    }
}
