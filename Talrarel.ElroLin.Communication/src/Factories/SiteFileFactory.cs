/*
 * Builds a SiteFile from a Site. It builds the text content, encodes the site name and appends
 * ".site", then returns the content as the encoder's bytes prefixed with FF FE.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class SiteFileFactory : ISiteFileFactory
    {
        private ISiteFileContentBuilder _contentBuilder;
        private IAsciiEncodedUtf8FileNameEncoder _fileNameEncoder;
        private ITransformer<string, byte[]> _unicodeContentEncoder;

        public SiteFileFactory(IAsciiEncodedUtf8FileNameEncoder fileNameEncoder, ISiteFileContentBuilder contentBuilder, ITransformer<string, byte[]> unicodeContentEncoder)
        {
            _fileNameEncoder = fileNameEncoder;
            _contentBuilder = contentBuilder;
            _unicodeContentEncoder = unicodeContentEncoder;
        }

        public SiteFile Create(Site site)
        {
            var unicodeContent = _contentBuilder.Build(site);
            // A name that encodes to "Lake" gives "Lake.site". SiteFactory keeps only the text
            // before the first dot when reading the name back.
            var encodedName = _fileNameEncoder.Encode(site.Name) + ".site";
            var encodedUnicodeFileBytes = EncodeUnicodeFile(unicodeContent);
            return new SiteFile(
                encodedName,
                encodedUnicodeFileBytes);
        }

        private byte[] EncodeUnicodeFile(string content)
        {
            // FF FE is the little-endian UTF-16 byte-order mark. It is written here rather than by
            // the encoder, so the encoder must produce matching bytes without a mark of its own.
            var list = new List<byte> {0xFF, 0xFE}; // Unicode BOM
            list.AddRange(_unicodeContentEncoder.Transform(content));
            return list.ToArray();
        }
    }
}
