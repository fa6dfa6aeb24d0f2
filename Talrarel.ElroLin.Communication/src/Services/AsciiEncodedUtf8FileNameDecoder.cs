/*
 * Turns a file name made of plain letters and digits plus %XX hex bytes back into ordinary text.
 * Decode runs three passes. First the regular expression splits the input into %XX tokens and
 * alphanumeric runs. Next, adjacent %XX tokens are merged into one. Last, each merged token is
 * read as UTF-8, where a leading byte decides how many following bytes belong to the same
 * character. Characters that match neither pattern are not kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Services
{
    public class AsciiEncodedUtf8FileNameDecoder : IAsciiEncodedUtf8FileNameDecoder
    {
        /// <summary>
        /// Only uppercase hex digits count after '%': for "%c3" the first branch fails, so only
        /// "c3" is taken, as a plain token.
        /// </summary>
        private readonly Regex _regex = new Regex("(%[A-Z0-9]{2})|([a-zA-Z0-9]+)");
        private readonly HexStringToBytesTransformer _hexToBytes = new HexStringToBytesTransformer();

        public string Decode(string input)
        {
            var tokens = Tokenize(input);
            // Merging is needed because one character can span several %XX tokens; for example ab,
            // %C3, %A9, cd become ab, %C3%A9, cd.
            tokens = CombineEncodedTokens(tokens);
            return DecodeTokens(tokens);
        }

        private IList<string> Tokenize(string input)
        {
            return _regex.Matches(input).OfType<Match>().Where(x => x.Value != "").Select(x => x.Value).ToList();
        }

        private IList<string> CombineEncodedTokens(IList<string> tokens)
        {
            var list = new List<string>();

            var tempString = "";

            foreach (var token in tokens)
            {
                if (tempString == "" && !IsEncodedToken(token))
                {
                    list.Add(token);
                }
                else if (tempString != "" && !IsEncodedToken(token))
                {
                    // A plain token ends the pending encoded run, which is added first to keep the
                    // original order.
                    list.Add(tempString);
                    tempString = "";
                    list.Add(token);
                }
                else
                {
                    tempString += token;
                }
            }

            // Flushes an encoded run that reaches the end of the input, as in "x%C3%A9".
            if (tempString != "")
            {
                list.Add(tempString);
            }

            return list;
        }

        private static bool IsEncodedToken(string token)
        {
            // Regex matches are never empty, so the first character always exists.
            return token[0] == '%';
        }

        private string DecodeTokens(IList<string> tokens)
        {
            var decode = "";

            foreach (var token in tokens)
            {
                if (IsEncodedToken(token))
                {
                    decode += String.Concat(DecodeCharacters(token));
                }
                else
                {
                    decode += token;
                }
            }

            return decode;
        }

        private List<string> DecodeCharacters(string token)
        {
            var decoded = new List<string>();

            // Splitting on '%' turns %C3%A9 into chunks C3 and A9; each %XX token yields a chunk,
            // so the do-while always has at least one.
            var chunks = SplitEncodedTokenIntoChunks(token);

            do
            {
                // A lone remaining chunk is decoded as one byte, whatever its value.
                if (chunks.Count() == 1)
                {
                    decoded.Add(DecodeAsciiCharacter(ExtractLeadingByte(ref chunks)));
                }
                else
                {
                    // Below 127 the byte is a character by itself; below 224 one continuation
                    // chunk follows, otherwise two. For C3 (195), chunk A9 is joined to give 'é'.
                    var leadingByte = ExtractLeadingByte(ref chunks);

                    if (IsSingleByteEncoding(leadingByte))
                    {
                        decoded.Add(DecodeAsciiCharacter(leadingByte));
                    }
                    else if (IsTwoByteEncoding(leadingByte))
                    {
                        decoded.Add(DecodeTwoByteCharacter(chunks, leadingByte));
                        // The character decoders only peek at the chunks, so the continuation
                        // bytes they used are skipped here.
                        chunks = chunks.Skip(1);
                    }
                    else
                    {
                        decoded.Add(DecodeThreeByteCharacter(chunks, leadingByte));
                        chunks = chunks.Skip(2);
                    }
                }
            } while (chunks.Any());

            return decoded;
        }

        private static IEnumerable<string> SplitEncodedTokenIntoChunks(string token)
        {
            return token.Split(new[] { '%' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The chunks are passed by ref so that skipping the first one advances the caller's
        /// sequence onto the continuation bytes.
        /// </summary>
        private byte ExtractLeadingByte(ref IEnumerable<string> chunks)
        {
            var bytes = _hexToBytes.Transform(chunks.ElementAt(0));
            chunks = chunks.Skip(1);
            return bytes[0];
        }

        private string DecodeAsciiCharacter(byte character)
        {
            return Encoding.UTF8.GetString(new[] { character });
        }

        private static bool IsSingleByteEncoding(byte leadingByte)
        {
            return leadingByte < 127;
        }

        private static bool IsTwoByteEncoding(byte leadingByte)
        {
            return leadingByte < 224;
        }

        private string DecodeTwoByteCharacter(IEnumerable<string> chunks, byte leadingByte)
        {
            return Encoding.UTF8.GetString(new[] { leadingByte }.Concat(_hexToBytes.Transform(chunks.ElementAt(0))).ToArray());
        }

        private string DecodeThreeByteCharacter(IEnumerable<string> chunks, byte leadingByte)
        {
            return Encoding.UTF8.GetString(new[] { leadingByte }.Concat(_hexToBytes.Transform(chunks.ElementAt(0))).Concat(_hexToBytes.Transform(chunks.ElementAt(1))).ToArray());
        }
    }
}
