using Microsoft.Practices.Prism.Modularity;
using Talrarel.KorDss.Shell.Startup;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The program's bootstrapper, asked only for its module catalog: the rest of its run opens
    /// windows.
    /// </summary>
    internal sealed class StartupBootstrapper : Bootstrapper
    {
        /// <summary>
        /// The module catalog the bootstrapper builds from the module DLLs beside the program.
        /// </summary>
        public IModuleCatalog BuildModuleCatalog()
        {
            return CreateModuleCatalog();
        }
    }
}
