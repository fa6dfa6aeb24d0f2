/*
 * Exposes a settable image file name, the WPF BitmapImage to display, and the visibility of the
 * no-image-selected text.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls
{
    public interface ISelectSitePictureControlViewModel
    {
        string ImageFileName { get; set; }
        BitmapImage ImageSource { get; }
        Visibility NoSiteImageSelectedTextVisibility { get; }
    }
}
