// Stand-in for the vendor framework: the container contract (one instance per type).
namespace Sytazo.Composition
{
    /// <summary>
    /// A container of single instances keyed by type.
    /// </summary>
    public interface IContainer
    {
        /// <summary>
        /// Registers <paramref name="instance"/> as the instance of <typeparamref name="T"/>,
        /// replacing an earlier one; null removes the registration.
        /// </summary>
        void Set<T>(T instance);

        /// <summary>
        /// Returns the instance of <typeparamref name="T"/>, or null/default when there is none.
        /// </summary>
        T Get<T>();
    }
}
