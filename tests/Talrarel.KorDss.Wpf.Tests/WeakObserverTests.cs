/*
 * Tests the weak observer helpers. They cover a property observer spread over a collection's
 * items, a collection-changed observer with add and remove callbacks, and a property handler with
 * per-property and catch-all callbacks. Each test ends with GC.KeepAlive so the observer or
 * handler stays alive until the asserts have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Wpf.ViewModels;
using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;
using Talrarel.Wpf.Utilities;
using Xunit;

namespace Talrarel.KorDss.Wpf.Tests
{
    public class WeakObserverTests
    {
        [Fact]
        public void CollectionPropertyObserverFollowsPresentAndAddedItemsUntilRemoved()
        {
            var present = new EnablementViewModel("pH");
            var items = new WeakObservableCollection<IEnableable> { present };
            var changed = new List<IEnableable>();
            var observer = new WeakCollectionPropertyObserver<IEnableable>(items);
            // The expression names the property through items.First(), but the observer applies it
            // to every item, whether present at the start or added later.
            observer.Add(() => items.First().IsEnabled, item => changed.Add(item));

            present.IsEnabled = true;
            var added = new EnablementViewModel("Temperature");
            items.Add(added);
            added.IsEnabled = true;
            // Once pH is removed, its next change is not reported. changed ends up holding pH
            // once, from before the removal, and Temperature once.
            items.RemoveAt(0);
            present.IsEnabled = false;

            Assert.Equal(new[] { "pH", "Temperature" }, changed.Select(item => item.ToString()));
            GC.KeepAlive(observer);
        }

        [Fact]
        public void CollectionChangedObserverReportsAddedAndRemovedItems()
        {
            var first = new EnablementViewModel("first");
            var items = new WeakObservableCollection<EnablementViewModel> { first };
            var log = new List<string>();
            // The item already in the list when the observer is built produces no "+" entry; only
            // later adds and removes are logged.
            var observer = new WeakCollectionChangedObserver<EnablementViewModel>(items, item => log.Add("+" + item), item => log.Add("-" + item));

            items.Add(new EnablementViewModel("second"));
            items.RemoveAt(0);

            Assert.Equal(new[] { "+second", "-first" }, log);
            GC.KeepAlive(observer);
        }

        [Fact]
        public void PropertyHandlerRunsNamedHandlersForTheirPropertyAndAnyChangeForAll()
        {
            var model = new ProgressWaitViewModel();
            var valueChanges = 0;
            var anyChanges = 0;
            var handler = new WeakPropertyChangedHandler<ProgressWaitViewModel>(model);
            handler.AddHandler(() => model.WaitProgressValue, () => valueChanges++);
            handler.AnyChange(() => anyChanges++);

            // Setting the message counts only for AnyChange, while setting the value counts for
            // both, which gives 1 and 2.
            model.WaitProgressMessage = "Downloading";
            model.WaitProgressValue = 50;

            Assert.Equal(1, valueChanges);
            Assert.Equal(2, anyChanges);
            GC.KeepAlive(handler);
        }
    }
}
