// Stand-in for the vendor framework: a provider of languages that is registered with Lang.
using System.Collections.Generic;

namespace Sytazo.Windows.Localization
{
    /// <summary>
    /// Provides languages to <see cref="Lang"/>.
    /// </summary>
    public interface ILanguageSource
    {
        /// <summary>
        /// Returns the languages of this source.
        /// </summary>
        IEnumerable<Language> GetLanguages();
    }
}
