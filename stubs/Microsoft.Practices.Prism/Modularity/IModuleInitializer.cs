// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModuleInitializer.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Creates a module's root and initializes it.
    /// </summary>
    public interface IModuleInitializer
    {
        /// <summary>
        /// Creates the module's root type and calls its Initialize.
        /// </summary>
        void Initialize(ModuleInfo moduleInfo);
    }
}
