// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.ModuleCatalog.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// A catalog of modules added in code.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> _modules = new List<ModuleInfo>();

        /// <summary>
        /// The modules, in the order they were added.
        /// </summary>
        public IEnumerable<ModuleInfo> Modules
        {
            get { return _modules; }
        }

        /// <summary>
        /// Adds a module.
        /// </summary>
        public void AddModule(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }

            _modules.Add(moduleInfo);
        }

        /// <summary>
        /// Checks that no two modules share a name; may be called more than once.
        /// </summary>
        public void Initialize()
        {
            var duplicate = _modules.GroupBy(module => module.ModuleName).FirstOrDefault(group => group.Count() > 1);
            if (duplicate != null)
            {
                throw new InvalidOperationException(string.Format("A module named '{0}' is in the catalog more than once.", duplicate.Key));
            }
        }
    }
}
