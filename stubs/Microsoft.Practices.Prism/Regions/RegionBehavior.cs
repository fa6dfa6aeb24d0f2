// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionBehavior.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Base of region behaviors: holds the region and starts once attached.
    /// </summary>
    public abstract class RegionBehavior : IRegionBehavior
    {
        private IRegion _region;

        /// <summary>
        /// The region; it cannot be changed once the behavior is attached.
        /// </summary>
        public IRegion Region
        {
            get { return _region; }
            set
            {
                if (IsAttached)
                {
                    throw new InvalidOperationException("The region of an attached behavior cannot be changed.");
                }

                _region = value;
            }
        }

        /// <summary>
        /// Whether Attach has run.
        /// </summary>
        public bool IsAttached { get; private set; }

        /// <summary>
        /// Starts the behavior; it must have a region.
        /// </summary>
        public void Attach()
        {
            if (_region == null)
            {
                throw new InvalidOperationException("A behavior needs a region before it is attached.");
            }

            IsAttached = true;
            OnAttach();
        }

        /// <summary>
        /// What the behavior does when attached.
        /// </summary>
        protected abstract void OnAttach();
    }
}
