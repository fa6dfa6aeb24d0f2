namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Imports GLP data from an xml file.
    /// </summary>
    public interface IXmlToGlpConverter
    {
        /// <summary>
        /// Returns whether the import of the file at the given path succeeded.
        /// </summary>
        bool Import(string fullFilePath);
    }
}
