/*
 * Hosts a print preview for the grid named CollapsedGrid and hands all print work to a
 * PrintPreviewController. The constructor makes that controller the DataContext, so the preview
 * content and the XAML bindings both resolve against it. The Loaded and Unloaded events, changes
 * to the header and footer templates, and the print and page-setup buttons are all passed on to
 * the controller. Closing is not handled here: the close button only invokes the caller-supplied
 * OnClose callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using DevExpress.Xpf.Printing;
using Talrarel.KorDss.Common.Controllers;

namespace Talrarel.KorDss.Common.Controls
{
    /// <summary>
    /// Interaction logic for PrintPreview.xaml
    /// </summary>
    public partial class PrintPreview
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so the template callbacks and button
        /// handlers can use it without a null check.
        /// </summary>
        private PrintPreviewController _printPreviewController;
        /// <summary>
        /// Public delegate field that the host sets to react to the close button; if it is left
        /// null, clicking close does nothing.
        /// </summary>
        public Action OnClose;
        // Using a DependencyProperty as the backing store for PrintTranslation.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PrintTranslationProperty =
            DependencyProperty.Register("PrintTranslation", typeof(string), typeof(PrintPreview));

        // Using a DependencyProperty as the backing store for PageSetupTranslation.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PageSetupTranslationProperty =
            DependencyProperty.Register("PageSetupTranslation", typeof(string), typeof(PrintPreview));

        // Using a DependencyProperty as the backing store for CloseTranslation.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CloseTranslationProperty =
            DependencyProperty.Register("CloseTranslation", typeof(string), typeof(PrintPreview));


        /// <summary>
        /// The change callback passes each new template to the controller, and a non-DataTemplate
        /// value arrives there as null. Because the default is null and the callback runs only on
        /// change, the controller already exists when it fires.
        /// </summary>
        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(PrintPreview),
                new FrameworkPropertyMetadata(
                    (d, e) => (d as PrintPreview).SetHeaderTemplate(e.NewValue as DataTemplate)));

        /// <summary>
        /// Same forwarding as HeaderTemplate, but to the controller's footer setter.
        /// </summary>
        public static readonly DependencyProperty FooterTemplateProperty =
            DependencyProperty.Register("FooterTemplate", typeof(DataTemplate), typeof(PrintPreview),
                new FrameworkPropertyMetadata(
                    (d, e) => (d as PrintPreview).SetFooterTemplate(e.NewValue as DataTemplate)));

        // Using a DependencyProperty as the backing store for ItemsSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(PrintPreview));

        // Using a DependencyProperty as the backing store for ItemTemplate.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(PrintPreview));

        public PrintPreview()
        {
            InitializeComponent();
          
            // The `as` cast gives the controller null if the grid's view does not implement
            // IPrintableControl, so InitializeComponent must have run first for CollapsedGrid to
            // exist.
            _printPreviewController = new PrintPreviewController(CollapsedGrid.View as IPrintableControl);
            // Bindings in this control's XAML that have no explicit source now resolve against the
            // controller.
            DataContext = _printPreviewController;

            // The path is taken from the DataContext, so the presenter shows the controller's
            // PrintPreview property.
            Presenter.SetBinding(ContentPresenter.ContentProperty, "PrintPreview");

            // Lifetime hooks let the controller start and stop its own work while the control is
            // in the visual tree.
            Loaded += (sender, args) =>
            {
                _printPreviewController.OnControlLoaded();
            };

            Unloaded += (sender, args) =>
            {
                _printPreviewController.OnControlUnloaded();
            };
            
        }

        private void SetHeaderTemplate(DataTemplate template)
        {
            _printPreviewController.SetHeaderTemplate(template);
        }

        private void SetFooterTemplate(DataTemplate template)
        {
            _printPreviewController.SetFooterTemplate(template);
        }

        public string PrintTranslation
        {
            get { return (string)GetValue(PrintTranslationProperty); }
            set { SetValue(PrintTranslationProperty, value); }
        }

        public string PageSetupTranslation
        {
            get { return (string)GetValue(PageSetupTranslationProperty); }
            set { SetValue(PageSetupTranslationProperty, value); }
        }

        public string CloseTranslation
        {
            get { return (string)GetValue(CloseTranslationProperty); }
            set { SetValue(CloseTranslationProperty, value); }
        }

    

        /// <summary>
        /// Runs only the host's callback; the control does not remove or hide itself.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            if (OnClose != null)
                OnClose();
        }

        private void PageSetupButton_Click(object sender, RoutedEventArgs e)
        {
            // Gives the controller the Window that hosts this control, as found by
            // Window.GetWindow, for use with the page-setup dialog.
            _printPreviewController.ShowPageSetup(Window.GetWindow(this));
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            _printPreviewController.Print();
        }


        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
    }
}
