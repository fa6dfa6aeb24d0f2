// Stand-in for DevExpress.Xpf.Map.MapDataProviderBase: the base of tile data providers, holding
// the tile source that gives tile addresses.
namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A provider of map tiles.
    /// </summary>
    public abstract class MapDataProviderBase
    {
        /// <summary>
        /// The source of the tile addresses.
        /// </summary>
        public MapTileSourceBase TileSource { get; private set; }

        /// <summary>
        /// Sets the source of the tile addresses.
        /// </summary>
        public void SetTileSource(MapTileSourceBase value)
        {
            TileSource = value;
        }
    }
}
