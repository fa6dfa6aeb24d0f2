/*
 * Loads one XML language file into a Language named after the file. Each child element of the root
 * element gives one translation through its Key and Value attributes, and the pairs are gathered
 * into a dictionary.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
namespace Talrarel.Localization
{
    public class XmlLanguageFileReader : ILanguageFileReader
    {
        public XmlLanguageFileReader(string path)
        {
            // The check is case-sensitive, so a path ending in ".XML" is rejected.
            if (!path.EndsWith(".xml"))
                throw new ArgumentException("Not a valid xml file path: " + path, "path");

            _path = path;
        }

        public Language Read()
        {
            // For example, a path ending in "de-DE.xml" yields the language name "de-DE".
            var languageName = Path.GetFileNameWithoutExtension(_path);

            // Any failure here surfaces as InvalidLanguageFileException, for example a missing
            // file, malformed XML, an entry without Key or Value, or a duplicate key.
            try
            {
                var xml = XDocument.Load(_path);

                var translations = GetTranslations(xml);
                return new Language(languageName, translations);
            }
            catch
            {
                throw new InvalidLanguageFileException(Path.GetFileName(_path), _path);
            }
        }

        private static Dictionary<string, string> GetTranslations(XDocument translationDictionaryXml)
        {
            return GetTranslationDictionary(translationDictionaryXml)
                .Select(entryXml => GetTranslationDictionaryEntry(entryXml))
                .ToDictionary();
        }

        private static IEnumerable<XElement> GetTranslationDictionary(XDocument xml)
        {
            return xml.Elements().First().Elements();
        }

        private static KeyValuePair<string, string> GetTranslationDictionaryEntry(XElement entryXml)
        {
            return new KeyValuePair<string, string>(GetTranslationKey(entryXml), GetTranslationValue(entryXml));
        }

        private static string GetTranslationKey(XElement node)
        {
            return node.Attribute("Key").Value;
        }

        private static string GetTranslationValue(XElement node)
        {
            return node.Attribute("Value").Value;
        }

        private readonly string _path;
    }
}
