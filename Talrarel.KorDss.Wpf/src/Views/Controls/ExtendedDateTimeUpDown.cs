/*
 * Adds stepping by a configurable number of seconds to a DateTimeUpDown, and can undo a step that
 * goes past an hour or minute limit. An empty value is set to DefaultValue instead of being
 * stepped.
 */
using Xceed.Wpf.Toolkit;

namespace Talrarel.KorDss.Wpf.Views.Controls
{
    public class ExtendedDateTimeUpDown : DateTimeUpDown
	{
        /// <summary>
        /// One step is 1800 seconds, that is 30 minutes.
        /// </summary>
        private int _incrementSecondValue = 1800;
        public int MaxMinuteValue
        {
            get
            {
                return _maxMinuteValue;
            }

            set
            {
                _maxMinuteValue = value;
            }
        }

        public int MaxHourValue
        {
            get
            {
                return _maxHourValue;
            }

            set
            {
                _maxHourValue = value;
            }
        }

        public int IncrementSecondValue
        {
            get
            {
                return _incrementSecondValue;
            }

            set
            {
                _incrementSecondValue = value;
            }
        }

        /// <summary>
        /// -1 turns the minute limit or the hour limit off.
        /// </summary>
        private int _maxMinuteValue = -1;
        private int _maxHourValue = -1;
        protected override void OnIncrement()
		{
            AddValue(IncrementSecondValue);
        }

        protected override void OnDecrement()
        {
            AddValue(-IncrementSecondValue);
        }

        /// <summary>
        /// Only increments can be undone; a decrement is always kept. If AddSeconds throws, for
        /// example past the DateTime range, it does so before Value is assigned, and the exception
        /// is ignored.
        /// </summary>
        private void AddValue(double value)
        {
            if (Value.HasValue)
            {
                try
                {
                    Value = Value.Value.AddSeconds(value);
                    if (_maxHourValue > -1)
                    {
                        // An increment is undone if it lands past the hour limit. With MaxHourValue 18,
                        // 17:30 plus 30 minutes gives 18:00 and is kept, while 18:00 plus 30
                        // minutes gives 18:30 and is undone.
                        if(Value.Value.Hour >= MaxHourValue)
                        {
                            if (value > 0 && Value.Value.Minute > 0)
                            {
                                Value = Value.Value.AddSeconds(-value);
                            }
                        }
                    }
                    // Same rule one level down. With MaxMinuteValue 30 and a 60-second step,
                    // 10:29:00 becomes 10:30:00 and is kept, but 10:29:30 becomes 10:30:30 and is
                    // undone.
                    if (_maxMinuteValue > -1)
                    {
                        if (Value.Value.Minute >= MaxMinuteValue)
                        {
                            if (value > 0 && Value.Value.Second > 0)
                            {
                                Value = Value.Value.AddSeconds(-value);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
                Value = this.DefaultValue;
        }
	}
}
