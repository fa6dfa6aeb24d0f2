// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.FileModuleTypeLoader (with the
// assembly resolver it uses).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// Makes a module's assembly available from the file its Ref names: the assembly is loaded
    /// with Assembly.LoadFrom, and handed to the runtime whenever a type name asks for it.
    /// </summary>
    internal class FileModuleTypeLoader
    {
        private readonly List<Assembly> _loadedAssemblies = new List<Assembly>();
        private bool _handlesAssemblyResolve;

        /// <summary>
        /// Loads the assembly at the module's Ref; a missing file throws FileNotFoundException.
        /// </summary>
        public void LoadModuleType(ModuleInfo moduleInfo)
        {
            if (!CanLoadModuleType(moduleInfo))
            {
                throw new ArgumentException(string.Format("Module '{0}' has no file Ref.", moduleInfo == null ? null : moduleInfo.ModuleName), "moduleInfo");
            }

            var path = new Uri(moduleInfo.Ref, UriKind.Absolute).LocalPath;
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("The assembly of module '{0}' is missing.", moduleInfo.ModuleName), path);
            }

            if (!_handlesAssemblyResolve)
            {
                AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                _handlesAssemblyResolve = true;
            }

            var assembly = Assembly.LoadFrom(path);
            if (!_loadedAssemblies.Contains(assembly))
            {
                _loadedAssemblies.Add(assembly);
            }
        }

        private static bool CanLoadModuleType(ModuleInfo moduleInfo)
        {
            return moduleInfo != null && moduleInfo.Ref != null && moduleInfo.Ref.StartsWith(Uri.UriSchemeFile + "://", StringComparison.OrdinalIgnoreCase);
        }

        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var requested = new AssemblyName(args.Name);

            return _loadedAssemblies.FirstOrDefault(assembly => string.Equals(assembly.GetName().Name, requested.Name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
