// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModuleManager.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Loads and initializes the catalog's modules.
    /// </summary>
    public interface IModuleManager
    {
        /// <summary>
        /// Loads and initializes every module that is initialized when available.
        /// </summary>
        void Run();
    }
}
