/*
 * Represents an optional value as a sequence of zero or one item, used with foreach or LINQ in
 * place of null. None and the empty constructor give the empty form; With gives one item.
 */
using System.Collections;
using System.Collections.Generic;

namespace Talrarel.Common.Utilities
{
    public class Maybe<T> : IEnumerable<T>
    {
        readonly IEnumerable<T> _values = new T[0];

        public Maybe()
        {
        }

        public Maybe(T value)
        {
            // Rejects null references and nullables with no value; for other value types this test
            // is never true.
            if (value == null)
            {
                throw new System.ArgumentNullException("value", "Use the empty constructor instead");
            }
            _values = new[] { value };
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_values).GetEnumerator();
        }

        public static Maybe<T> With(T value)
        {
            return new Maybe<T>(value);
        }

        public static Maybe<T> None
        {
            get
            {
                return new Maybe<T>();
            }
        }
    }
}
