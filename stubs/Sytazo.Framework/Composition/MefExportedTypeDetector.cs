// Stand-in for the vendor framework: builds a real MEF CompositionContainer over the assemblies
// of the application's folder that are loaded.
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;

namespace Sytazo.Composition
{
    /// <summary>
    /// Builds the MEF container of the application's exported types.
    /// </summary>
    public class MefExportedTypeDetector
    {
        /// <summary>
        /// Builds a thread-safe container over an aggregate catalog with one catalog per assembly
        /// that is loaded in the current AppDomain and lies in the application's base folder.
        /// Assemblies loaded later are not included.
        /// </summary>
        public MefExportedTypeDetector()
        {
            var catalog = new AggregateCatalog();
            string baseFolder = NormalizeFolder(AppDomain.CurrentDomain.BaseDirectory);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (IsInFolder(assembly, baseFolder))
                {
                    // A type catalog over the loadable types whose members can be read (MEF
                    // reads each member's attributes) tolerates assemblies whose dependencies
                    // are partly missing, as WPF's are under Mono.
                    catalog.Catalogs.Add(new TypeCatalog(AssemblyTypes.GetLoadableTypes(assembly).Where(CanReadMembers)));
                }
            }

            CompositionContainer = new CompositionContainer(catalog, true);
        }

        /// <summary>
        /// The MEF container.
        /// </summary>
        public CompositionContainer CompositionContainer { get; }

        /// <summary>
        /// False for a type whose members name types of a missing assembly.
        /// </summary>
        private static bool CanReadMembers(Type type)
        {
            try
            {
                // Reading the members' types and attributes loads what they name.
                const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
                MethodInfo[] methods = type.GetMethods(all);
                type.GetFields(all).Select(f => f.FieldType)
                    .Concat(type.GetProperties(all).Select(p => p.PropertyType))
                    .Concat(methods.Select(m => m.ReturnType))
                    .Concat(methods.Concat<MethodBase>(type.GetConstructors(all)).SelectMany(m => m.GetParameters()).Select(p => p.ParameterType))
                    .ToList();
                foreach (MemberInfo member in type.GetMembers(all))
                {
                    member.IsDefined(typeof(Attribute), false);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool IsInFolder(Assembly assembly, string folder)
        {
            if (assembly.IsDynamic || folder == null)
            {
                return false;
            }

            try
            {
                string location = assembly.Location;
                if (string.IsNullOrEmpty(location))
                {
                    return false;
                }

                string assemblyFolder = NormalizeFolder(System.IO.Path.GetDirectoryName(location));
                StringComparison comparison = System.IO.Path.DirectorySeparatorChar == '\\'
                    ? StringComparison.OrdinalIgnoreCase
                    : StringComparison.Ordinal;
                return string.Equals(assemblyFolder, folder, comparison);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string NormalizeFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            return System.IO.Path.GetFullPath(folder)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
        }
    }
}
