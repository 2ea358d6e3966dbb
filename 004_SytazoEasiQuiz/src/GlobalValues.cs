using System.Collections.Generic;

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// Values the start arguments give the whole program.
    /// </summary>
    internal static class GlobalValues
    {
        /// <summary>
        /// The board's ports to connect to, in the order given.
        /// </summary>
        public static IList<int> Ports { get; set; } = new List<int>();
    }
}
