// Stand-in for the vendor framework: helper that lists the types of an assembly that can be
// loaded, for type detection and the MEF catalog.
using System;
using System.Linq;
using System.Reflection;

namespace Sytazo.Composition
{
    internal static class AssemblyTypes
    {
        /// <summary>
        /// The assembly's types; when some cannot be loaded, the ones that can.
        /// </summary>
        internal static Type[] GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
