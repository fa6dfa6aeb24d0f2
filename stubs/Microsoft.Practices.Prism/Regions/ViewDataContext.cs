// Part of the Prism 4 stand-in: where Prism 4 reads FrameworkElement.DataContext (a view's view
// model), this reads a public DataContext property by reflection, so region navigation and view
// lifetime run without PresentationFramework (under Mono).
using System.Reflection;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The view model of a view.
    /// </summary>
    internal static class ViewDataContext
    {
        /// <summary>
        /// The view's DataContext property value, or null when it has none.
        /// </summary>
        public static object Of(object view)
        {
            for (var type = view.GetType(); type != null; type = type.BaseType)
            {
                var property = type.GetProperty("DataContext", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    return property.GetValue(view, null);
                }
            }

            return null;
        }
    }
}
