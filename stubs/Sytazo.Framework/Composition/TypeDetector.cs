// Stand-in for the vendor framework: scans an assembly for concrete types and hands a new
// instance of each matching type to the handlers registered for it (how modules are found).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Sytazo.Composition
{
    /// <summary>
    /// Detects types synchronously and creates them with their parameterless constructor.
    /// </summary>
    /// <remarks>
    /// A type matches a handler for T when it is a non-abstract class without open generic
    /// parameters, is assignable to T (public or not) and the handler's filter returns true.
    /// Types are visited in the assembly's order; for each match a new instance is created and
    /// the handler called; handlers run in registration order. Exceptions from filters,
    /// constructors (unwrapped) and handlers propagate and stop the scan. An assembly is
    /// detected once; a second Detect of it does nothing. Handlers only see the assemblies
    /// detected after they are registered, unless registered with <c>flag</c> set to true.
    /// </remarks>
    public class TypeDetector : ITypeDetector
    {
        private readonly object _sync = new object();
        private readonly List<Registration> _registrations = new List<Registration>();
        private readonly List<Assembly> _detected = new List<Assembly>();

        /// <summary>
        /// Registers <paramref name="onDetected"/>; <paramref name="filter"/> null accepts every
        /// type. <paramref name="flag"/> true replays the assemblies detected before, at once.
        /// </summary>
        public void OnTypeDetected<T>(Action<T> onDetected, Func<Type, bool> filter, bool flag = false)
        {
            if (onDetected == null)
            {
                throw new ArgumentNullException(nameof(onDetected));
            }

            var registration = new Registration(typeof(T), instance => onDetected((T)instance), filter);
            Assembly[] replay;
            lock (_sync)
            {
                _registrations.Add(registration);
                replay = flag ? _detected.ToArray() : new Assembly[0];
            }

            foreach (Assembly assembly in replay)
            {
                Run(assembly, new[] { registration });
            }
        }

        /// <summary>
        /// Runs the registered handlers over the types of <paramref name="assembly"/>.
        /// </summary>
        public void Detect(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException(nameof(assembly));
            }

            Registration[] registrations;
            lock (_sync)
            {
                if (_detected.Contains(assembly))
                {
                    return;
                }

                _detected.Add(assembly);
                registrations = _registrations.ToArray();
            }

            Run(assembly, registrations);
        }

        private static void Run(Assembly assembly, IList<Registration> registrations)
        {
            IEnumerable<Type> candidates = AssemblyTypes.GetLoadableTypes(assembly)
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters);
            foreach (Type type in candidates)
            {
                foreach (Registration registration in registrations)
                {
                    if (!IsAssignable(registration.Target, type))
                    {
                        continue;
                    }

                    if (registration.Filter != null && !registration.Filter(type))
                    {
                        continue;
                    }

                    registration.Handler(Create(type));
                }
            }
        }

        /// <summary>
        /// A type whose fields or base cannot be loaded here (its assembly is missing) is no
        /// candidate.
        /// </summary>
        private static bool IsAssignable(Type target, Type type)
        {
            try
            {
                return target.IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        /// <summary>
        /// A new instance by the parameterless constructor; a constructor's exception comes out
        /// as itself.
        /// </summary>
        internal static object Create(Type type)
        {
            try
            {
                return Activator.CreateInstance(type);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private sealed class Registration
        {
            internal Registration(Type target, Action<object> handler, Func<Type, bool> filter)
            {
                Target = target;
                Handler = handler;
                Filter = filter;
            }

            internal Type Target { get; }

            internal Action<object> Handler { get; }

            internal Func<Type, bool> Filter { get; }
        }
    }
}
