/*
 * Computes the population standard deviation of a sequence of doubles, rejecting a null or empty
 * input with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Modules.DataView.Utilities
{
    class StandardDeviationCalculator
    {
        public double Calculate(IEnumerable<double> values)
        {
            // A null input throws ArgumentNullException and an empty one throws ArgumentException,
            // so Average never sees an empty list.
            if (values == null)
            {
                throw new ArgumentNullException();
            }
            
            // The input is copied into a list once, so the sequence is enumerated only one time.
            var enumerable = values.ToList();
            if (!enumerable.Any())
            {
                throw new ArgumentException();
            }
            
            var avg = enumerable.Average();

            double sum = enumerable.Sum(val => Math.Pow(val - avg, 2));
            
            // The sum is divided by the count, not by the count minus one: for 2, 4, 4, 4, 5, 5,
            // 7, 9 the mean is 5, the squared deviations sum to 32, and the square root of 32/8 is
            // 2.
            return Math.Sqrt(sum / enumerable.Count());
        }
    }
}
