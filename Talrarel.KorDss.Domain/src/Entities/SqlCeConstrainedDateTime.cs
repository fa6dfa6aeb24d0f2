/*
 * Wraps a DateTime so any value before 1900-01-01 is raised to that date. The parameterless
 * constructor gives exactly that minimum.
 */
using System;

namespace Talrarel.KorDss.Domain.Entities
{
    public class SqlCeConstrainedDateTime
    {
        public static DateTime MinDateTime = new DateTime(1900, 1, 1);
        public DateTime Value { get; private set; }

        public SqlCeConstrainedDateTime(DateTime value)
        {
            Value = value < MinDateTime ? MinDateTime : value;
        }
        
        public SqlCeConstrainedDateTime()
        {
            Value = MinDateTime;
        }
    }
}
