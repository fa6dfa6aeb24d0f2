// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.ModuleState.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// How far a module has come in loading.
    /// </summary>
    public enum ModuleState
    {
        /// <summary>
        /// Nothing done yet.
        /// </summary>
        NotStarted,

        /// <summary>
        /// Its assembly is available and its root type can be created.
        /// </summary>
        ReadyForInitialization,

        /// <summary>
        /// Its root is being created and initialized.
        /// </summary>
        Initializing,

        /// <summary>
        /// Its root has been initialized.
        /// </summary>
        Initialized
    }
}
