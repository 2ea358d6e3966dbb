// Stand-in for the vendor framework: reads the strings of one language.
using System.Collections.Generic;
using System.Globalization;

namespace Sytazo.Windows.Localization
{
    /// <summary>
    /// Reads the strings (key to text) of a language.
    /// </summary>
    public interface ILanguageReader
    {
        /// <summary>
        /// Returns the strings for <paramref name="culture"/>; called once per language.
        /// </summary>
        Dictionary<string, string> Read(CultureInfo culture);
    }
}
