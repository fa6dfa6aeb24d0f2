// Stand-in for DevExpress.Xpf.Map.ImageTilesLayer: the layer whose data provider supplies the tile
// images; nothing is drawn.
namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A layer of image tiles from a data provider.
    /// </summary>
    public class ImageTilesLayer : LayerBase
    {
        /// <summary>
        /// The provider whose tile source gives the tile addresses.
        /// </summary>
        public MapDataProviderBase DataProvider { get; set; }
    }
}
