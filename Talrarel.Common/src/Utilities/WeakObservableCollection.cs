/*
 * Changes Clear so that items are removed one by one, each raising its own Remove notification
 * rather than a single Reset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrarel.Common.Utilities
{
    public class WeakObservableCollection<T> : ObservableCollection<T>
    {
        public WeakObservableCollection()
        {

        }

        public WeakObservableCollection(IEnumerable<T> items) : base(items)
        {

        }

        protected override void ClearItems()
        {
            CheckReentrancy();
            // Copies Items first because Remove changes the list being looped over.
            foreach (var item in this.Items.ToArray())
            {
                this.Remove(item);
            }
        }
    }
}
