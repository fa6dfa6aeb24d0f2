/*
 * Encodes one string into another, the counterpart of the matching decoder interface.
 */
namespace Talrarel.ElroLin.Communication.Services {
    public interface IAsciiEncodedUtf8FileNameEncoder {
        string Encode(string input);
    }
}
