/*
 * Parses a Stream into a value of the generic type T.
 */
using System.IO;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IStreamParser<T> {
        T Parse(Stream stream);
    }
}
