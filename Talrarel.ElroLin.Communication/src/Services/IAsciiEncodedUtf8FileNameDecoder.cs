/*
 * Decodes one string into another; the matching encoder interface declares the opposite direction.
 */
namespace Talrarel.ElroLin.Communication.Services {
    public interface IAsciiEncodedUtf8FileNameDecoder {
        string Decode(string input);
    }
}
