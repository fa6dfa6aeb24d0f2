// Stand-in for DevExpress.Xpf.Map.MapTileSourceBase: gives the address of each map tile.
using System;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A source of tile addresses.
    /// </summary>
    public abstract class MapTileSourceBase
    {
        /// <summary>
        /// The address of the tile at column tilePositionX and row tilePositionY of a zoom level.
        /// </summary>
        public abstract Uri GetTileByZoomLevel(int zoomLevel, int tilePositionX, int tilePositionY);
    }
}
