using System;
using System.Globalization;
using DevExpress.Xpf.Map;

namespace Talrarel.KorDss.Wpf.Views.Controls
{
    /// <summary>
    /// Addresses of the map service's tiles, one image per zoom level, column and row.
    /// </summary>
    public class CustomMapTileSource : MapTileSourceBase
    {
        private const string TileUriFormat = "https://maps.example/{0}/{1}/{2}.png";

        /// <summary>
        /// The address of the tile at column tilePositionX and row tilePositionY of the zoom level,
        /// e.g. zoom 2, column 0, row 0 gives https://maps.example/2/0/0.png.
        /// </summary>
        public override Uri GetTileByZoomLevel(int zoomLevel, int tilePositionX, int tilePositionY)
        {
            return new Uri(string.Format(CultureInfo.InvariantCulture, TileUriFormat, zoomLevel, tilePositionX, tilePositionY));
        }
    }
}
