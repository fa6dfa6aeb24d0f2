// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionNavigationService.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The navigation service of one region.
    /// </summary>
    public interface IRegionNavigationService : INavigateAsync
    {
    }
}
