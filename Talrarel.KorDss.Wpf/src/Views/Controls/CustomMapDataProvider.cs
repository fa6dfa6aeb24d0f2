using DevExpress.Xpf.Map;

namespace Talrarel.KorDss.Wpf.Views.Controls
{
    /// <summary>
    /// The tile provider of CustomMapControl: tiles come from the map service credited under the
    /// map.
    /// </summary>
    public class CustomMapDataProvider : MapDataProviderBase
    {
        /// <summary>
        /// A provider over CustomMapTileSource.
        /// </summary>
        public CustomMapDataProvider()
        {
            SetTileSource(new CustomMapTileSource());
        }
    }
}
