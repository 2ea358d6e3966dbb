// Stand-in for the vendor framework: one language (a culture and the reader of its strings);
// the strings are read once and kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using Sytazo.IO;

namespace Sytazo.Windows.Localization
{
    /// <summary>
    /// A culture and the reader of its strings.
    /// </summary>
    public class Language
    {
        private readonly object _sync = new object();
        private Dictionary<string, string> _strings;

        /// <summary>
        /// Creates the language of <paramref name="culture"/> read by <paramref name="reader"/>.
        /// </summary>
        public Language(CultureInfo culture, ILanguageReader reader)
        {
            if (culture == null)
            {
                throw new ArgumentNullException(nameof(culture));
            }

            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            Culture = culture;
            Reader = reader;
            LookupNames = Lang.GetLookupNames(culture);
        }

        /// <summary>The culture of the language.</summary>
        public CultureInfo Culture { get; }

        /// <summary>The reader of the language's strings.</summary>
        public ILanguageReader Reader { get; }

        /// <summary>
        /// The normalized names of the culture and its parents, the culture's own first.
        /// </summary>
        internal List<string> LookupNames { get; }

        /// <summary>
        /// Looks up <paramref name="key"/>, reading the strings on first use. A reader that
        /// fails is logged and counts as empty.
        /// </summary>
        internal bool TryGet(string key, out string text)
        {
            return GetStrings().TryGetValue(key, out text);
        }

        private Dictionary<string, string> GetStrings()
        {
            lock (_sync)
            {
                if (_strings == null)
                {
                    var strings = new Dictionary<string, string>(StringComparer.Ordinal);
                    try
                    {
                        Dictionary<string, string> read = Reader.Read(Culture);
                        if (read != null)
                        {
                            foreach (KeyValuePair<string, string> pair in read)
                            {
                                strings[pair.Key] = pair.Value;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Reading language " + Culture.Name + " failed.", ex);
                    }

                    _strings = strings;
                }

                return _strings;
            }
        }
    }
}
