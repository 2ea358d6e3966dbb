// Stand-in for the vendor framework: a container over a real MEF CompositionContainer. Own
// registrations come first, then MEF exports, then concrete classes are created on demand.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;

namespace Sytazo.Composition
{
    /// <summary>
    /// An <see cref="IContainer"/> that adds own registrations to a MEF container.
    /// </summary>
    /// <remarks>
    /// <see cref="Get{T}"/> returns, in this order: the instance registered for T; MEF's
    /// exported value of T; for a concrete class with a public parameterless constructor a new
    /// instance, which is registered and so returned from then on; otherwise null/default (for
    /// example an unregistered interface). All members are thread-safe.
    /// </remarks>
    public class MefContainerAdapter : IContainer
    {
        private readonly CompositionContainer _compositionContainer;
        private readonly object _sync = new object();
        private readonly object _mefSync = new object();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Lazy<object>> _creations = new Dictionary<Type, Lazy<object>>();

        /// <summary>
        /// Creates the adapter over <paramref name="compositionContainer"/>.
        /// </summary>
        public MefContainerAdapter(CompositionContainer compositionContainer)
        {
            if (compositionContainer == null)
            {
                throw new ArgumentNullException(nameof(compositionContainer));
            }

            _compositionContainer = compositionContainer;
        }

        /// <summary>
        /// Registers <paramref name="instance"/> under <typeparamref name="T"/>; null removes it.
        /// </summary>
        public void Set<T>(T instance)
        {
            lock (_sync)
            {
                if (instance == null)
                {
                    _instances.Remove(typeof(T));
                }
                else
                {
                    _instances[typeof(T)] = instance;
                }
            }
        }

        /// <summary>
        /// Returns the registered instance, else the MEF export, else a created concrete instance.
        /// </summary>
        public T Get<T>()
        {
            Type type = typeof(T);
            object registered;
            if (TryGetRegistered(type, out registered))
            {
                return (T)registered;
            }

            T exported;
            lock (_mefSync)
            {
                exported = _compositionContainer.GetExportedValueOrDefault<T>();
            }

            if (exported != null)
            {
                return exported;
            }

            if (!IsCreatable(type))
            {
                return default(T);
            }

            return (T)GetOrCreate(type);
        }

        private bool TryGetRegistered(Type type, out object instance)
        {
            lock (_sync)
            {
                return _instances.TryGetValue(type, out instance);
            }
        }

        private static bool IsCreatable(Type type)
        {
            return type.IsClass
                && !type.IsAbstract
                && !type.ContainsGenericParameters
                && type.GetConstructor(Type.EmptyTypes) != null;
        }

        /// <summary>
        /// Creates the instance once, outside the main lock so that a constructor may use the
        /// container; concurrent callers for the same type wait for the same creation.
        /// </summary>
        private object GetOrCreate(Type type)
        {
            Lazy<object> creation;
            lock (_sync)
            {
                object existing;
                if (_instances.TryGetValue(type, out existing))
                {
                    return existing;
                }

                if (!_creations.TryGetValue(type, out creation))
                {
                    creation = new Lazy<object>(() => TypeDetector.Create(type));
                    _creations.Add(type, creation);
                }
            }

            object created;
            try
            {
                created = creation.Value;
            }
            finally
            {
                lock (_sync)
                {
                    _creations.Remove(type);
                }
            }

            lock (_sync)
            {
                object existing;
                if (_instances.TryGetValue(type, out existing))
                {
                    return existing;
                }

                _instances[type] = created;
                return created;
            }
        }
    }
}
