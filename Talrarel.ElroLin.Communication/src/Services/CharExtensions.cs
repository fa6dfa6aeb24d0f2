/*
 * Gathers a character sequence into a new string; the encoder uses it to build its output.
 */
using System.Collections.Generic;
using System.Linq;
namespace Talrarel.ElroLin.Communication.Services
{
    internal static class CharExtensions
    {
        internal static string MakeString(this IEnumerable<char> source)
        {
            return new string(source.ToArray());
        }
    }
}
