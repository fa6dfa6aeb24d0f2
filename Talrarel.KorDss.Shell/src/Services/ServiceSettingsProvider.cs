/*
 * Exposes service switches and an update address that are read lazily from a key-value file. The
 * first getter to run calls EnsureInitialized, which reads the parser once and passes each pair
 * through Apply, and later getters return the stored fields. A boolean is set only by a line whose
 * key matches a switch case exactly and whose value is true or false in any letter case. Missing
 * or malformed entries therefore leave the booleans false and UpdateUrl null.
 */
using Talrarel.KorDss.Common.Interfaces;
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Services
{
    public class ServiceSettingsProvider : IServiceSettingsProvider
    {
        private readonly IKeyValueFileParser _fileParser;
        /// <summary>
        /// Set once the file has been read; until then the fields below keep their defaults.
        /// </summary>
        private bool _hasRead;

        private bool _souldTryToDownloadUpdateFromInternalServer;
        private bool _shouldAutoDownloadBitmaps;
        private bool _shouldAutoDownloadCsvs;
        private bool _isExoBinaryFileImportEnabled;
        private bool _isFlushLogBufferNowVisible;
        private string _updateUrl;

        public ServiceSettingsProvider(IKeyValueFileParser fileParser)
        {
            _fileParser = fileParser;
        }

        public bool ShouldTryToDownloadUpdateFromInternalServer
        {
            get
            {
                EnsureInitialized();
                return _souldTryToDownloadUpdateFromInternalServer;
            }
            private set
            {
                _souldTryToDownloadUpdateFromInternalServer = value;
            }
        }

        public bool ShouldAutoDownloadBitmaps
        {
            get
            {
                EnsureInitialized();
                return _shouldAutoDownloadBitmaps;
            }
            private set
            {
                _shouldAutoDownloadBitmaps = value;
            }
        }

        public bool ShouldAutoDownloadCsvs
        {
            get
            {
                EnsureInitialized();
                return _shouldAutoDownloadCsvs;
            }
            private set
            {
                _shouldAutoDownloadCsvs = value;
            }
        }

        public bool IsExoBinaryFileImportEnabled
        {
            get
            {
                EnsureInitialized();
                return _isExoBinaryFileImportEnabled;
            }
            private set
            {
                _isExoBinaryFileImportEnabled = value;
            }
        }

        public bool IsFlushLogBufferNowVisible
        {
            get
            {
                EnsureInitialized();
                return _isFlushLogBufferNowVisible;
            }
            private set
            {
                _isFlushLogBufferNowVisible = value;
            }
        }

        /// <summary>
        /// This property has no setter, so Apply writes the backing field directly.
        /// </summary>
        public string UpdateUrl
        {
            get
            {
                EnsureInitialized();
                return _updateUrl;
            }
        }

        private void EnsureInitialized()
        {
            if (_hasRead)
            {
                return;
            }

            // The flag is set before the read, so the file is read at most once per instance, even
            // when it yields no pairs.
            _hasRead = true;
            var keyValues = _fileParser.ReadKeyValues();
            Apply(keyValues);
        }

        /// <summary>
        /// Keys not listed in the switch are ignored, and so are values that are not booleans
        /// (UpdateUrl aside).
        /// </summary>
        private void Apply(IEnumerable<KeyValuePair<string, string>> dictionary)
        {
            foreach (var pair in dictionary)
            {
                Apply(pair);
            }
        }

        private void Apply(KeyValuePair<string, string> pair)
        {
            // The update address is the one value that is not a boolean.
            if (pair.Key == "UpdateUrl")
            {
                // The value is stored exactly as written, including any spaces that follow the
                // colon.
                _updateUrl = pair.Value;
                return;
            }

            // Values are checked before keys, so a value that is not a boolean is dropped for any
            // key, and an unknown key with a valid boolean falls through the switch unchanged.
            var maybeBooleanValue = ParseValue(pair.Value);
            if (!maybeBooleanValue.HasValue)
            {
                return;
            }

            // Keys are compared case-sensitively and untrimmed: "ShouldAutoDownloadCsvs:True" sets
            // that flag to true, while "shouldautodownloadcsvs:true" or "
            // ShouldAutoDownloadCsvs:true" changes nothing.
            switch (pair.Key)
            {
                case "ShouldTryToDownloadUpdateFromInternalServer":
                    ShouldTryToDownloadUpdateFromInternalServer = maybeBooleanValue.Value;
                    break;
                case "ShouldAutoDownloadBitmaps":
                    ShouldAutoDownloadBitmaps = maybeBooleanValue.Value;
                    break;
                case "ShouldAutoDownloadCsvs":
                    ShouldAutoDownloadCsvs = maybeBooleanValue.Value;
                    break;
                case "IsExoBinaryFileImportEnabled":
                    IsExoBinaryFileImportEnabled = maybeBooleanValue.Value;
                    break;
                case "IsFlushLogBufferNowVisible":
                    IsFlushLogBufferNowVisible = maybeBooleanValue.Value;
                    break;
            }
        }

        private bool? ParseValue(string stringValue)
        {
            // Lowering the value first lets "True", "TRUE" and "true" all match, but surrounding
            // spaces are kept, so " true" yields null and is ignored.
            var stringValueInLowerCase = stringValue.ToLowerInvariant();
            switch (stringValueInLowerCase)
            {
                case "true":
                    return true;
                case "false":
                    return false;
                default:
                    return null;
            }
        }
    }
}
