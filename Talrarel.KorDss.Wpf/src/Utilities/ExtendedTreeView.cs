/*
 * Copies the TreeView's read-only SelectedItem into the bindable SelectedItem_ dependency property
 * on each selection change. The copy runs one way only: setting SelectedItem_ does not select a
 * node.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrarel.KorDss.Wpf.Utilities
{
    public class ExtendedTreeView : TreeView
    {
        public ExtendedTreeView()
            : base()
        {
            this.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(___ICH);
        }

        private void ___ICH(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A null selection is not copied, so SelectedItem_ keeps the last non-null item.
            if (this.SelectedItem != null)
            {
                this.SetValue(SelectedItem_Property, this.SelectedItem);
            }
        }

        public object SelectedItem_
        {
            get { return GetValue(SelectedItem_Property); }
            set { SetValue(SelectedItem_Property, value); }
        }

        public static readonly DependencyProperty SelectedItem_Property =
            DependencyProperty.Register("SelectedItem_", typeof(object),
            typeof(ExtendedTreeView), new UIPropertyMetadata(null));


    }
}
