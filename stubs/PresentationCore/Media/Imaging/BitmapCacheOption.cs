// Stand-in of WPF's System.Windows.Media.Imaging.BitmapCacheOption (PresentationCore) for running
// tests under Mono.
namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// When a bitmap reads its source.
    /// </summary>
    public enum BitmapCacheOption
    {
        Default = 0,
        OnDemand = 0,
        OnLoad = 1,
        None = 2
    }
}
