/*
 * Splash window bound to a view model, with show and hide animations taken from storyboards in its
 * own resources. UpdateMessage routes work through the window's dispatcher so that callers on
 * other threads can start the show animation.
 */
using System.Windows;
using System.Windows.Media.Animation;
using Talrarel.KorDss.Shell.ViewModels;

namespace Talrarel.KorDss.Shell.Views
{
    /// <summary>
    /// Interaction logic for SplashWindow.xaml
    /// </summary>
    public partial class SplashWindow : Window
    {
        private delegate void ShowDelegate(string txt);
        private delegate void HideDelegate();
        private readonly Storyboard _showboard;
        private readonly Storyboard _hideboard;
        private readonly ShowDelegate _showDelegate;
        private HideDelegate _hideDelegate;



        public SplashWindow(ISplashWindowViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
         
            _showDelegate = ShowText;
            _hideDelegate = HideText;
            // These keys must match the resources declared in the XAML, and "as" yields null when
            // a key's resource is not a Storyboard.
            _showboard = Resources["showStoryBoard"] as Storyboard;
            _hideboard = Resources["HideStoryBoard"] as Storyboard;
            
        }

        

        private void ShowText(string txt)
        {
            BeginStoryboard(_showboard);
        }

        // ReSharper disable UnusedMember.Local
        private void HideText()
        {
            BeginStoryboard(_hideboard);
        }
        // ReSharper restore UnusedMember.Local

        internal void UpdateMessage(string p)
        {
            // Dispatcher.Invoke runs the delegate on the UI thread and blocks the caller until it
            // finishes, because the storyboard must start on the window's thread.
            Dispatcher.Invoke(_showDelegate, p);
        }
    }
}
