/*
 * Declares building a T from string key-value pairs; T needs a parameterless constructor.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Settings
{
    public interface IObjectSetter<out T> where T : new()
    {
        T AssignValues(IEnumerable<KeyValuePair<string, string>> pairs);
    }
}
