/*
 * Holds an instrument user's name and checks, through the Name setter, that it never exceeds
 * MaxNameLength characters, whether set by a constructor or later.
 */
using System;
using System.Linq;

namespace Talrarel.KorDss.Domain.Models.Config
{
    public class InstrumentUser
    {
        #region Data Members

        public const int MaxNameLength = 32;

        #endregion

        #region Properties

        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                // Enumerable.Count counts UTF-16 chars, so a 32-char name passes and 33 throws; a
                // null name makes Count throw ArgumentNullException instead.
                if (value.Count() > MaxNameLength)
                {
                    throw new ArgumentOutOfRangeException("Name must not contain more than " + MaxNameLength + " characters.");
                }
                _name = value;
            }
        }

        #endregion

        #region Constructors

        public InstrumentUser()
        {
            // The default empty name goes through the setter, so it gets the same length check as
            // any other name.
            Name = "";
        }

        public InstrumentUser(string name)
        {
            Name = name;
        }

        #endregion
    }
}
