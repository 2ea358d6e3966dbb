// Stand-in for the vendor framework: the contract of a module that the program initializes at
// start.
namespace Sytazo.Composition
{
    /// <summary>
    /// A module of the program; found by type detection and initialized once at start.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Registers the module's services and starts its work.
        /// </summary>
        void Initialize();
    }
}
