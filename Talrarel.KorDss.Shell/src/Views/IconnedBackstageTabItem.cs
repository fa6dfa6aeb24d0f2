using System.Windows;
using System.Windows.Media;
using Fluent;

namespace Talrarel.KorDss.Shell.Views
{
    /// <summary>
    /// A backstage page whose header carries an icon beside its text.
    /// </summary>
    public class IconnedBackstageTabItem : BackstageTabItem
    {
        /// <summary>
        /// Backs Icon.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(IconnedBackstageTabItem));

        /// <summary>
        /// The image shown beside the header.
        /// </summary>
        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
    }
}
