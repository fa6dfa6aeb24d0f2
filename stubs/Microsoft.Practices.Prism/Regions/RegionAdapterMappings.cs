// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionAdapterMappings.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Region adapters by control type.
    /// </summary>
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> _mappings = new Dictionary<Type, IRegionAdapter>();

        /// <summary>
        /// Maps a control type to its adapter; a type already mapped throws
        /// InvalidOperationException.
        /// </summary>
        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (controlType == null)
            {
                throw new ArgumentNullException("controlType");
            }

            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            if (_mappings.ContainsKey(controlType))
            {
                throw new InvalidOperationException(string.Format("Mapping with the given type is already registered: {0}", controlType));
            }

            _mappings.Add(controlType, adapter);
        }

        /// <summary>
        /// The adapter of the control type or of its nearest base type that has one; none throws
        /// KeyNotFoundException.
        /// </summary>
        public IRegionAdapter GetMapping(Type controlType)
        {
            for (var type = controlType; type != null; type = type.BaseType)
            {
                IRegionAdapter adapter;
                if (_mappings.TryGetValue(type, out adapter))
                {
                    return adapter;
                }
            }

            throw new KeyNotFoundException(string.Format("No region adapter is mapped to {0}.", controlType));
        }
    }
}
