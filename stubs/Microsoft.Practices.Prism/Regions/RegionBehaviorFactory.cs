// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionBehaviorFactory.
using System;
using System.Collections;
using System.Collections.Generic;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Default region behaviors by key, made through the service locator.
    /// </summary>
    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
        private readonly IServiceLocator _serviceLocator;
        private readonly Dictionary<string, Type> _registeredBehaviors = new Dictionary<string, Type>();

        /// <summary>
        /// Makes a factory that creates behaviors through this locator.
        /// </summary>
        public RegionBehaviorFactory(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Adds a behavior type (an IRegionBehavior) under the key unless the key is held.
        /// </summary>
        public void AddIfMissing(string behaviorKey, Type behaviorType)
        {
            if (behaviorKey == null)
            {
                throw new ArgumentNullException("behaviorKey");
            }

            if (behaviorType == null)
            {
                throw new ArgumentNullException("behaviorType");
            }

            if (!typeof(IRegionBehavior).IsAssignableFrom(behaviorType))
            {
                throw new ArgumentException(string.Format("'{0}' is not a region behavior.", behaviorType), "behaviorType");
            }

            if (!_registeredBehaviors.ContainsKey(behaviorKey))
            {
                _registeredBehaviors.Add(behaviorKey, behaviorType);
            }
        }

        /// <summary>
        /// Whether a behavior type is held under the key.
        /// </summary>
        public bool ContainsKey(string behaviorKey)
        {
            return _registeredBehaviors.ContainsKey(behaviorKey);
        }

        /// <summary>
        /// Makes a new behavior of the type held under the key; an unknown key throws
        /// ArgumentException.
        /// </summary>
        public IRegionBehavior CreateFromKey(string key)
        {
            Type behaviorType;
            if (!_registeredBehaviors.TryGetValue(key, out behaviorType))
            {
                throw new ArgumentException(string.Format("No behavior is held under '{0}'.", key), "key");
            }

            return (IRegionBehavior)_serviceLocator.GetInstance(behaviorType);
        }

        /// <summary>
        /// The keys.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            return _registeredBehaviors.Keys.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
