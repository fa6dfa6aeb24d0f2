// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModuleCatalog.
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// The modules the program is made of.
    /// </summary>
    public interface IModuleCatalog
    {
        /// <summary>
        /// The modules, in the order they were added.
        /// </summary>
        IEnumerable<ModuleInfo> Modules { get; }

        /// <summary>
        /// Adds a module.
        /// </summary>
        void AddModule(ModuleInfo moduleInfo);

        /// <summary>
        /// Checks the catalog; called before the modules are loaded.
        /// </summary>
        void Initialize();
    }
}
