using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Talrarel.KorDss.Wpf.Views.Controls
{
    /// <summary>
    /// Hack for displaying tabitems headers using images (this could have been done using a custom header template, but this method is easier to use
    /// </summary>
    public class ExtendedTabItem : TabItem
    {
        /// <summary>
        /// This class only stores the image. A style or template must bind to HeaderImage for it to
        /// appear.
        /// </summary>
        public static readonly DependencyProperty HeaderImageProperty =
            DependencyProperty.Register("HeaderImage", typeof(ImageSource), typeof(ExtendedTabItem), new PropertyMetadata(null));


        public ImageSource HeaderImage
        {
            get { return (ImageSource) GetValue(HeaderImageProperty); }
            set { SetValue(HeaderImageProperty, value); }
        }
    }
}
