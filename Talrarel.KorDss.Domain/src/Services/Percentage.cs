/*
 * Holds an integer percentage that is checked at construction to lie between 0 and 100 inclusive.
 * Value cannot be changed from outside afterwards.
 */
using System;

namespace Talrarel.KorDss.Domain.Services
{
    public class Percentage
    {
        public static Percentage Min = new Percentage(0);
        public static Percentage Max = new Percentage(100);

        public int Value { get; private set; }

        public Percentage() : this(0)
        {
        }

        public Percentage(int percentage)
        {
            if (percentage < 0)
            {
                throw new ArgumentOutOfRangeException("percentage", "must be >= 0");
            }
            // Only values above 100 throw, so 100 itself is accepted; 101 throws.
            if (percentage > 100)
            {
                throw new ArgumentOutOfRangeException("percentage", "must be < 100");
            }
            Value = percentage;
        }
    }
}
