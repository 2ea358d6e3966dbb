// Stand-in for the vendor framework: the contract for finding types in assemblies and handing
// new instances of them to registered handlers.
using System;
using System.Reflection;

namespace Sytazo.Composition
{
    /// <summary>
    /// Finds types in assemblies and passes new instances of them to handlers.
    /// </summary>
    public interface ITypeDetector
    {
        /// <summary>
        /// Registers a handler for the concrete types assignable to <typeparamref name="T"/> that
        /// pass <paramref name="filter"/>. Set <paramref name="flag"/> to also run the handler
        /// for the assemblies detected before this call.
        /// </summary>
        void OnTypeDetected<T>(Action<T> onDetected, Func<Type, bool> filter, bool flag = false);

        /// <summary>
        /// Scans <paramref name="assembly"/> and runs the registered handlers, synchronously.
        /// </summary>
        void Detect(Assembly assembly);
    }
}
