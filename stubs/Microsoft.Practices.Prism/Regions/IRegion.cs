// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegion.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A named place in the view that shows views and can be navigated.
    /// </summary>
    public interface IRegion : INavigateAsync
    {
    }
}
