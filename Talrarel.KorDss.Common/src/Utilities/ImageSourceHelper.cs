/*
 * Loads an image compiled as a resource into a named assembly by building a WPF pack URI from the
 * assembly name and resource path and passing it to BitmapFrame.Create.
 */
using System;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;
using Microsoft.Win32;

namespace Talrarel.KorDss.Common.Utilities
{
    public static class ImageSourceHelper
    {
        public static ImageSource DoGetImageSourceFromResource(string psAssemblyName, string psResourceName)
        {
            var lUri = new Uri("pack://application:,,,/" + psAssemblyName + ";component/" + psResourceName, UriKind.RelativeOrAbsolute);
            return BitmapFrame.Create(lUri);
        }
    }
}
