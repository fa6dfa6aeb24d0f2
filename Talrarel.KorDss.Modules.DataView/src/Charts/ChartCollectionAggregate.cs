/*
 * Groups several chart collections so their charts can be read as one flat sequence, in the order
 * the collections and their charts are listed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Visiblox.Charts;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
               public class ChartCollectionAggregate
    {
        public IList<ChartCollection> ChartCollections { get; private set; }

        /// <summary>
        /// Builds a new collection on every read, so changes to the returned collection never reach
        /// ChartCollections.
        /// </summary>
        public ObservableCollection<Chart> Charts
        {
            get
            {
                return new ObservableCollection<Chart>(
                    ChartCollections
                        .SelectMany(x => x));
            }
        }

        /// <summary>
        /// Empty collection.
        /// </summary>
        public ChartCollectionAggregate()
        {
            ChartCollections = new List<ChartCollection>();
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy.
        /// </summary>
        public ChartCollectionAggregate(IList<ChartCollection> chartCollections)
        {
            ChartCollections = chartCollections;
        }
    }
}
