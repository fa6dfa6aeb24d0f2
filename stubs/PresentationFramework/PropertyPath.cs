// Stand-in of WPF's System.Windows.PropertyPath (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// The path of a property, as a binding names it.
    /// </summary>
    public sealed class PropertyPath
    {
        /// <summary>
        /// A path from its text, as "Site.Name".
        /// </summary>
        public PropertyPath(string path, params object[] pathParameters)
        {
            Path = path;
        }

        /// <summary>
        /// A path naming one dependency property or property.
        /// </summary>
        public PropertyPath(object parameter)
        {
            Path = parameter == null ? null : parameter.ToString();
        }

        /// <summary>
        /// The path's text.
        /// </summary>
        public string Path { get; set; }
    }
}
