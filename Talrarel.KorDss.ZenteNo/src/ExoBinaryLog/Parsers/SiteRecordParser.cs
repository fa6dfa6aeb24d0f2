/*
 * Decodes one site record from its raw bytes. The first byte is the unique id, followed by three
 * fixed 32-character UTF-16 fields: sonde id, user id and site name. The averaging mode is read
 * from the last byte only when the revision is 5 or higher; older revisions report Unknown.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

#endregion

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public class SiteRecordParser : ISiteRecordParser
    {
        /// <summary>
        /// Marker text that a field may contain in place of a value; ReadStringRecord turns it into
        /// an empty string.
        /// </summary>
        private const string ExoEmptyStringLiteral = "<empty>";
        private const int CharacterCount = 32;

        public SiteRecord Parse(byte[] recordBytes, uint revision)
        {
            var exoUniqueId = ReadUniqueId(recordBytes);
            var exoSondeId = ReadSondeId(recordBytes);
            var exoUserId = ReadUserId(recordBytes);
            var exoSiteName = ReadSiteName(recordBytes);
            var averagingMode = GetAveragingMode(revision, recordBytes);

            var exoSiteRecord = new SiteRecord
            {
                AveragingMode = averagingMode,
                SiteName = exoSiteName,
                SondeId = exoSondeId,
                UniqueId = exoUniqueId,
                UserId = exoUserId
            };

            return exoSiteRecord;
        }

        private uint ReadUniqueId(IEnumerable<byte> recordBytes)
        {
            return recordBytes.First();
        }

        private string ReadSondeId(IEnumerable<byte> recordBytes)
        {
            return ReadStringRecord(1, recordBytes);
        }

        private string ReadUserId(IEnumerable<byte> recordBytes)
        {
            // Offset 65: one id byte plus the 64 bytes (32 characters at 2 bytes each) of the
            // sonde id.
            return ReadStringRecord(1 + 32 * 2, recordBytes);
        }

        private string ReadSiteName(IEnumerable<byte> recordBytes)
        {
            // Offset 129: skips the id byte, then the sonde id and the user id at 64 bytes each.
            return ReadStringRecord(1 + 32 * 4, recordBytes);
        }

        private AveragingMode GetAveragingMode(uint revision, IEnumerable<byte> recordBytes)
        {
            var averagingMode = AveragingMode.Unknown;

            if (revision >= 5)
            {
                averagingMode = ReadAveragingMode(recordBytes);
            }

            return averagingMode;
        }

        private AveragingMode ReadAveragingMode(IEnumerable<byte> recordBytes)
        {
            // Taken from the final byte whatever the record's length, then cast directly to the
            // enum.
            return (AveragingMode) recordBytes.Last();
        }

        private string ReadStringRecord(int startIndex, IEnumerable<byte> recordBytes)
        {
            var value = ReadString(startIndex, CharacterCount, recordBytes);
            if (value == ExoEmptyStringLiteral)
            {
                value = string.Empty;
            }
            return value;
        }

        private string ReadString(int startByte, int characterCount, IEnumerable<byte> recordBytes)
        {
            var bytesPerChar = 2;

            var valueBytes =
                recordBytes.Skip(startByte).Take(characterCount*bytesPerChar)
                    .ToArray();

            var value = Encoding.Unicode.GetString(valueBytes);
            // Null padding becomes spaces so that Trim removes it. For example, a 5-character name
            // followed by 27 null characters comes back as just the 5 characters.
            return value.Replace('\0', ' ').Trim();
        }
    }
}
