// Stand-in for the vendor framework: the process-wide container that the program and its
// modules register services in and fetch them from.
namespace Sytazo.Composition
{
    /// <summary>
    /// Holds the process-wide container.
    /// </summary>
    public static class Container
    {
        private static volatile IContainer _current;

        /// <summary>
        /// The container of the process; set once at start (null until then).
        /// </summary>
        public static IContainer Current
        {
            get { return _current; }
            set { _current = value; }
        }
    }
}
