// Stand-in for the vendor framework: marks the classes that the program initializes as modules.
using System;

namespace Sytazo.Composition
{
    /// <summary>
    /// Marks a class as a module to initialize at start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ModuleAttribute : Attribute
    {
        /// <summary>
        /// Creates the marker.
        /// </summary>
        public ModuleAttribute()
        {
        }
    }
}
