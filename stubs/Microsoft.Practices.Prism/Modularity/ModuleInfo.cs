// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.ModuleInfo.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// What the module catalog knows of one module.
    /// </summary>
    public class ModuleInfo
    {
        /// <summary>
        /// The module's name, unique in its catalog.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// The assembly-qualified name of the module's root type (an IModule).
        /// </summary>
        public string ModuleType { get; set; }

        /// <summary>
        /// Where the module's assembly is, as a file:// Uri.
        /// </summary>
        public string Ref { get; set; }

        /// <summary>
        /// When the module is initialized.
        /// </summary>
        public InitializationMode InitializationMode { get; set; }

        /// <summary>
        /// How far the module has come in loading.
        /// </summary>
        public ModuleState State { get; set; }
    }
}
