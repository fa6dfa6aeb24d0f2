/*
 * Pairs a sample time with one parameter's value, both fixed at construction; session queries
 * produce these from stored samples.
 */
using System;

namespace Talrarel.KorDss.Domain.Models
{
    public class TimeValue
    {
        public DateTime Time
        {
            get;
            private set;
        }

        public double Value
        {
            get;
            private set;
        }

        public TimeValue(DateTime time, double value)
        {
            Time = time;
            Value = value;
        }
    }
}
