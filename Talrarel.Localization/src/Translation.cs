/*
 * Immutable key and translated value pair, both assigned only through the constructor.
 */
namespace Talrarel.Localization
{
    public class Translation
    {
        public Translation(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        public string Key { get; private set; }

        public string Value { get; private set; }
    }
}
