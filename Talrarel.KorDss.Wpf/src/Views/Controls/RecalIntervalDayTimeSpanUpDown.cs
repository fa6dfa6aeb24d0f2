namespace Talrarel.KorDss.Wpf.Views.Controls
{
    using System;
    using Xceed.Wpf.Toolkit;

    /// <summary>
    /// Custom control for setting recalibration interval days.
    /// </summary>
    public class RecalIntervalDayTimeSpanUpDown : TimeSpanUpDown
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecalIntervalDayTimeSpanUpDown"/> class. 
        /// </summary>
        public RecalIntervalDayTimeSpanUpDown()
        {
            // Only whole days from MinDayValue to MaxDayValue are reachable through the spinner,
            // so both bounds are set before the default value.
            this.MinDayValue = 1;
            this.MaxDayValue = 30;
            this.Value = TimeSpan.FromDays(DefaultDayValue);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the maximum day value allowed for the control.
        /// </summary>
        public int MaxDayValue { get; set; }

        /// <summary>
        /// Gets or sets the minimum day value allowed for the control.
        /// </summary>
        public int MinDayValue { get; set; }

        #endregion Properties

        /// <summary>
        /// Default day value.
        /// </summary> 
        public const int DefaultDayValue = 1;

        #region Overrides

        /// <summary>
        /// Increments the day value.
        /// </summary>
        protected override void OnIncrement()
        {
            // A cleared box (a null value) is left as it is. Days drops any hours, so 2.5 days
            // counts as 2.
            if (!Value.HasValue)
            {
                return;
            }

            var newDayValue = Value.Value.Days + 1;
            if (newDayValue < this.MinDayValue)
            {
                return;
            }

            // At 30 days, 31 exceeds MaxDayValue, so the spinner stops at 30 and the value is left
            // unchanged.
            if (newDayValue > this.MaxDayValue)
            {
                return;
            }

            // Adding one day keeps any hour part: 2.5 days becomes 3.5 days and still shows 3.
            Value = Value.Value.Add(TimeSpan.FromDays(DefaultDayValue));
        }        

        /// <summary>
        /// Decrements the day value.
        /// </summary>
        protected override void OnDecrement()
        {
            // At 1 day, 0 falls below MinDayValue, so the value never drops below one day through
            // the spinner. A cleared box (a null value) is left as it is.
            if (!Value.HasValue)
            {
                return;
            }

            var newDayValue = Value.Value.Days - 1;
            if (newDayValue < this.MinDayValue)
            {
                return;
            }

            if (newDayValue > this.MaxDayValue)
            {
                return;
            }

            Value = Value.Value.Add(TimeSpan.FromDays(-DefaultDayValue));
        }

        /// <summary>
        /// Text shows whole days only, such as "7", and a null value shows as an empty box.
        /// </summary>
        protected override string ConvertValueToText()
        {
            if (Value == null)
            {
                return "";
            }

            return Value.Value.Days.ToString();
        }

        #endregion Overrides
    }
}
