/*
 * Extends the Prism region manager with RequestNavigateExtension overloads, which take a region
 * name and a target Uri, with an optional callback that receives the NavigationResult.
 */
using System;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Common.ExtendedClasses
{
    public interface IExtendRegionManager : IRegionManager
    {
        void RequestNavigateExtension(String regionName, Uri source, Action<NavigationResult> navigationCallback);
        void RequestNavigateExtension(String regionName, Uri source);
    }
}
