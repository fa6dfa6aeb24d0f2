// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.ModuleInitializer.
using System;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Creates a module's root through the service locator (so the container injects it) and
    /// initializes it.
    /// </summary>
    public class ModuleInitializer : IModuleInitializer
    {
        private readonly IServiceLocator _serviceLocator;

        /// <summary>
        /// Makes an initializer that creates module roots through this locator.
        /// </summary>
        public ModuleInitializer(IServiceLocator serviceLocator)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

            _serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Finds the root type by its assembly-qualified name, creates it and calls Initialize; any
        /// failure is thrown again naming the module.
        /// </summary>
        public void Initialize(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }

            try
            {
                var moduleType = Type.GetType(moduleInfo.ModuleType);
                if (moduleType == null)
                {
                    throw new InvalidOperationException(string.Format("The type '{0}' cannot be found.", moduleInfo.ModuleType));
                }

                var module = (IModule)_serviceLocator.GetInstance(moduleType);
                module.Initialize();
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(string.Format("Module '{0}' failed to initialize: {1}", moduleInfo.ModuleName, e.Message), e);
            }
        }
    }
}
