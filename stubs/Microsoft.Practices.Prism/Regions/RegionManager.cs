// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionManager. Unlike Prism 4, which
// waits for the element to load, setting RegionName creates the region at once, through the
// region adapter mapped to the element's type, and adds it to ServiceLocator.Current's
// IRegionManager (the bootstrapper has set both up before the shell is created).
using System.Windows;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Holds named regions; its RegionName attached property makes a control a region.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// The region name a control is given in XAML.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(OnSetRegionNameCallback));

        private readonly RegionCollection _regions = new RegionCollection();

        /// <summary>
        /// The regions this manager holds, by name.
        /// </summary>
        public IRegionCollection Regions
        {
            get { return _regions; }
        }

        /// <summary>
        /// Makes a new, empty region manager for a scoped part of the view.
        /// </summary>
        public IRegionManager CreateRegionManager()
        {
            return new RegionManager();
        }

        /// <summary>
        /// Makes the control the region with this name.
        /// </summary>
        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        /// <summary>
        /// The name of the region the control is.
        /// </summary>
        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        private static void OnSetRegionNameCallback(DependencyObject element, DependencyPropertyChangedEventArgs args)
        {
            var regionName = args.NewValue as string;

            // With no service locator (as in a designer) no region is made.
            if (string.IsNullOrEmpty(regionName) || !ServiceLocator.IsLocationProviderSet)
            {
                return;
            }

            var serviceLocator = ServiceLocator.Current;
            var regionAdapter = serviceLocator.GetInstance<RegionAdapterMappings>().GetMapping(element.GetType());
            var region = regionAdapter.Initialize(element, regionName);
            serviceLocator.GetInstance<IRegionManager>().Regions.Add(region);
        }
    }
}
