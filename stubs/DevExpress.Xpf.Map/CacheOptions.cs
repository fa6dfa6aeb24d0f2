// Stand-in for DevExpress.Xpf.Map.CacheOptions: where the map keeps downloaded tiles and for how long.
using System;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// Tile cache settings of a map.
    /// </summary>
    public class CacheOptions
    {
        /// <summary>
        /// The folder that holds cached tiles.
        /// </summary>
        public string Directory { get; set; }

        /// <summary>
        /// How long a cached tile is kept.
        /// </summary>
        public TimeSpan KeepInterval { get; set; }
    }
}
