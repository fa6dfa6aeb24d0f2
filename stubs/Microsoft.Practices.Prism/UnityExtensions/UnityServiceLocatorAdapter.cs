// Stand-in for Prism 4's Microsoft.Practices.Prism.UnityExtensions.UnityServiceLocatorAdapter,
// over the Unity 5 container and CommonServiceLocator 2.
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Unity;

namespace Microsoft.Practices.Prism.UnityExtensions
{
    /// <summary>
    /// A service locator that resolves from a Unity container.
    /// </summary>
    public class UnityServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly IUnityContainer _unityContainer;

        /// <summary>
        /// Makes a locator over this container.
        /// </summary>
        public UnityServiceLocatorAdapter(IUnityContainer unityContainer)
        {
            if (unityContainer == null)
            {
                throw new ArgumentNullException("unityContainer");
            }

            _unityContainer = unityContainer;
        }

        /// <summary>
        /// Resolves the type registered under the key (null for the default registration).
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _unityContainer.Resolve(serviceType, key);
        }

        /// <summary>
        /// Resolves every named registration of the type.
        /// </summary>
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _unityContainer.ResolveAll(serviceType);
        }
    }
}
