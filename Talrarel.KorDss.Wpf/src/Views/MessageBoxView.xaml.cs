namespace Talrarel.KorDss.Wpf.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;
    using Talrarel.KorDss.Wpf.ViewModels;

    /// <summary>
    /// Interaction logic for MessageBoxView.xaml
    /// </summary>
    public partial class MessageBoxView : UserControl
    {
        /// <summary>
        /// Starts true so the view follows appended text until the user scrolls up.
        /// </summary>
        bool AutoScroll = true;

        public MessageBoxView(MessageBoxViewModel dataContext)
        {
            InitializeComponent();
            this.DataContext = dataContext;
        }

        public bool KeepAlive
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// To display scroll control on text box after overflow
        /// </summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">Scroll Change event args</param>
        void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // User scroll event : set or unset auto-scroll mode
            if (e.ExtentHeightChange == 0)
            {   // Content unchanged : user scroll event
                // Reaching the bottom resumes following new content; any other position stops it,
                // so reading earlier text is not interrupted.
                if (TextScrollViewer.VerticalOffset == TextScrollViewer.ScrollableHeight)
                {   // Scroll bar is in bottom
                    // Set auto-scroll mode
                    AutoScroll = true;
                }
                else
                {   // Scroll bar isn't in bottom
                    // Unset auto-scroll mode
                    AutoScroll = false;
                }
            }

            // Content scroll event : auto-scroll eventually
            if (AutoScroll && e.ExtentHeightChange != 0)
            {   // Content changed and auto-scroll mode set
                // Autoscroll
                TextScrollViewer.ScrollToVerticalOffset(TextScrollViewer.ExtentHeight);
            }
        }
    }
}
