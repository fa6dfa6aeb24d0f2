// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.ModuleManager.
using System;
using System.Linq;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Loads the catalog's modules and has them initialized, in catalog order.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly IModuleInitializer _moduleInitializer;
        private readonly IModuleCatalog _moduleCatalog;
        private readonly FileModuleTypeLoader _typeLoader = new FileModuleTypeLoader();

        /// <summary>
        /// Makes a manager of this catalog's modules.
        /// </summary>
        public ModuleManager(IModuleInitializer moduleInitializer, IModuleCatalog moduleCatalog)
        {
            if (moduleInitializer == null)
            {
                throw new ArgumentNullException("moduleInitializer");
            }

            if (moduleCatalog == null)
            {
                throw new ArgumentNullException("moduleCatalog");
            }

            _moduleInitializer = moduleInitializer;
            _moduleCatalog = moduleCatalog;
        }

        /// <summary>
        /// Checks the catalog, then for every not yet started module that is initialized when
        /// available: when its root type cannot already be found, loads its assembly from its Ref
        /// file; then creates and initializes each such module's root.
        /// </summary>
        public void Run()
        {
            _moduleCatalog.Initialize();

            var modules = _moduleCatalog.Modules
                .Where(module => module.InitializationMode == InitializationMode.WhenAvailable && module.State == ModuleState.NotStarted)
                .ToList();

            foreach (var module in modules)
            {
                if (Type.GetType(module.ModuleType) == null)
                {
                    _typeLoader.LoadModuleType(module);
                }

                module.State = ModuleState.ReadyForInitialization;
            }

            foreach (var module in modules)
            {
                module.State = ModuleState.Initializing;
                _moduleInitializer.Initialize(module);
                module.State = ModuleState.Initialized;
            }
        }
    }
}
