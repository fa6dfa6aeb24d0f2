/*
 * Exposes the available languages as an enumerable of strings.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Services
{
    public interface ILanguagesProvider
    {
        IEnumerable<string> Languages { get; }
    }
}
