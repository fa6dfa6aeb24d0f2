using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Talrarel.KorDss.Wpf.Services
{
    /// <summary>
    /// Lets the user drag the items of a ListView, to reorder them or to drop them on another
    /// ListView. A drop on this list moves the item to the row under the pointer when the list's
    /// ItemsSource (an ObservableCollection of T) holds it, and inserts it there otherwise. The
    /// pointer is read through MouseUtilities, as Mouse.GetPosition is not updated during a drag.
    /// </summary>
    public class ListViewDragDropManager<T>
        where T : class
    {
        private ListView _listView;
        private int _dragIndex = -1;
        private Point _dragStart;

        /// <summary>
        /// Starts managing drags on the list.
        /// </summary>
        public ListViewDragDropManager(ListView listView)
        {
            ListView = listView;
        }

        /// <summary>
        /// True while an item dragged from this list has not been dropped yet, including while the
        /// drop handlers run.
        /// </summary>
        public bool IsDragInProgress { get; private set; }

        /// <summary>
        /// The managed list; setting another list stops managing the previous one.
        /// </summary>
        public ListView ListView
        {
            get { return _listView; }
            set
            {
                if (_listView != null)
                {
                    _listView.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
                    _listView.PreviewMouseMove -= OnPreviewMouseMove;
                    _listView.Drop -= OnDrop;
                }
                _listView = value;
                if (_listView != null)
                {
                    _listView.AllowDrop = true;
                    _listView.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
                    _listView.PreviewMouseMove += OnPreviewMouseMove;
                    _listView.Drop += OnDrop;
                }
            }
        }

        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _dragIndex = IndexUnderPointer();
            _dragStart = MouseUtilities.GetMousePosition(_listView);
        }

        private void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragInProgress || _dragIndex < 0 || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            var moved = MouseUtilities.GetMousePosition(_listView) - _dragStart;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            var item = _listView.Items[_dragIndex] as T;
            _dragIndex = -1;
            if (item == null)
            {
                return;
            }
            IsDragInProgress = true;
            try
            {
                DragDrop.DoDragDrop(_listView, item, DragDropEffects.Move);
            }
            finally
            {
                IsDragInProgress = false;
            }
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            var item = e.Data.GetData(typeof(T)) as T;
            var items = _listView.ItemsSource as ObservableCollection<T>;
            if (item == null || items == null)
            {
                return;
            }
            var index = IndexUnderPointer();
            var oldIndex = items.IndexOf(item);
            if (oldIndex < 0)
            {
                items.Insert(index < 0 ? items.Count : index, item);
            }
            else
            {
                items.Move(oldIndex, index < 0 ? items.Count - 1 : index);
            }
            e.Effects = DragDropEffects.Move;
        }

        private int IndexUnderPointer()
        {
            for (var index = 0; index < _listView.Items.Count; index++)
            {
                var row = _listView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
                if (row != null && VisualTreeHelper.GetDescendantBounds(row).Contains(MouseUtilities.GetMousePosition(row)))
                {
                    return index;
                }
            }
            return -1;
        }
    }
}
