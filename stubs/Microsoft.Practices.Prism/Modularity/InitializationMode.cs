// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.InitializationMode.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// When a module is initialized.
    /// </summary>
    public enum InitializationMode
    {
        /// <summary>
        /// As soon as it is available, when the module manager runs.
        /// </summary>
        WhenAvailable
    }
}
