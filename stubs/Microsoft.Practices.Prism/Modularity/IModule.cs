// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModule.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// The root of a module: created through the container and initialized when the module loads.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Joins the module to the program (registrations, start-up).
        /// </summary>
        void Initialize();
    }
}
