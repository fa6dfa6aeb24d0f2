/*
 * Declares an internal parser that takes signature and data strings and returns a string.
 */
namespace Talrarel.ElroLin.Communication.Services {
    interface IVersionParser {
        string Parse(string signature, string data);
    }
}
