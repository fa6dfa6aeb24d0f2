/*
 * Saves a Language's dictionary as XML, one file per language, in a directory given at
 * construction: each entry becomes a Translation element with Key and Value attributes under a
 * Dictionary root.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Talrarel.Localization
{
    public class XmlLanguageFileWriter : ILanguageFileWriter
    {
        /// <summary>
        /// Used as a directory; Write appends the file name.
        /// </summary>
        private readonly string _path;

        public XmlLanguageFileWriter(string path)
        {
            _path = path;
        }

        public void Write(Language language)
        {
            var document = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XElement("Dictionary",
                    from entry in language.Dictionary
                    select
                        new XElement("Translation",
                            new XAttribute("Key", entry.Key),
                            new XAttribute("Value", entry.Value)
                        )
                )
            );

            // A language named "de" is saved to de.xml, replacing any existing file there.
            document.Save(Path.Combine(_path, language.Name + ".xml"));
        }
    }
}
