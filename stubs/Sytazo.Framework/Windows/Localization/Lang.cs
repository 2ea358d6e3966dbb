// Stand-in for the vendor framework: the program's localized strings. Looks a key up in the
// registered languages for the current UI culture, falling back through parent cultures and
// then to any language that has the key; a missing key returns the key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sytazo.IO;

namespace Sytazo.Windows.Localization
{
    /// <summary>
    /// Localized strings by key.
    /// </summary>
    /// <remarks>
    /// The culture is <see cref="CultureInfo.CurrentUICulture"/> of the calling thread. The
    /// lookup order is that culture, its parents (zh-CHS and zh-Hans, zh-CHT and zh-Hant count
    /// as the same; zh-CN/zh-SG fall back to Simplified and zh-TW/zh-HK/zh-MO to Traditional
    /// Chinese), the invariant culture, then related languages (whose culture has one of those
    /// parents, e.g. en-US for en-GB), then any language that has the key. Among languages of
    /// the same rank, those of a source added later come first. Thread-safe.
    /// </remarks>
    public static class Lang
    {
        private static readonly object _sync = new object();
        private static readonly List<Language> _languages = new List<Language>();

        /// <summary>
        /// Registers the languages of <paramref name="source"/> (enumerated now). Its strings take
        /// precedence over those of sources added before.
        /// </summary>
        public static void AddSource(ILanguageSource source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            List<Language> languages = (source.GetLanguages() ?? Enumerable.Empty<Language>())
                .Where(l => l != null)
                .ToList();
            lock (_sync)
            {
                _languages.InsertRange(0, languages);
            }
        }

        /// <summary>
        /// Returns the text of <paramref name="key"/>, formatted with <paramref name="args"/> when
        /// any are given; a missing key returns the key itself. A text that does not fit the
        /// arguments is returned unformatted.
        /// </summary>
        public static string Get(string key, params object[] args)
        {
            if (key == null)
            {
                return null;
            }

            string text;
            if (!TryFind(key, CultureInfo.CurrentUICulture, out text))
            {
                return key;
            }

            if (args == null || args.Length == 0 || text == null)
            {
                return text;
            }

            try
            {
                return string.Format(text, args);
            }
            catch (FormatException ex)
            {
                Log.Warn("Lang: text of " + key + " does not fit its arguments: " + ex.Message);
                return text;
            }
        }

        private static bool TryFind(string key, CultureInfo culture, out string text)
        {
            Language[] languages;
            lock (_sync)
            {
                languages = _languages.ToArray();
            }

            if (languages.Length != 0)
            {
                List<string> lookupNames = GetLookupNames(culture);
                foreach (string name in lookupNames)
                {
                    foreach (Language language in languages)
                    {
                        if (language.LookupNames[0] == name && language.TryGet(key, out text))
                        {
                            return true;
                        }
                    }
                }

                // Related languages next, e.g. en-US for en-GB (both under "en").
                foreach (string name in lookupNames.Where(n => n.Length != 0))
                {
                    foreach (Language language in languages)
                    {
                        if (language.LookupNames.Contains(name) && language.TryGet(key, out text))
                        {
                            return true;
                        }
                    }
                }

                foreach (Language language in languages)
                {
                    if (language.TryGet(key, out text))
                    {
                        return true;
                    }
                }
            }

            text = null;
            return false;
        }

        /// <summary>
        /// The normalized names of the culture and its parents, ending with the invariant "".
        /// </summary>
        internal static List<string> GetLookupNames(CultureInfo culture)
        {
            var names = new List<string>();
            for (CultureInfo current = culture; current != null; current = current.Parent)
            {
                string name = Normalize(current.Name);
                Add(names, name);
                Add(names, GetChineseScript(name));
                if (name.Length == 0 || current.Parent == null || current.Parent == current)
                {
                    break;
                }
            }

            Add(names, string.Empty);
            return names;
        }

        private static void Add(List<string> names, string name)
        {
            if (name != null && !names.Contains(name))
            {
                names.Add(name);
            }
        }

        /// <summary>
        /// The script culture of a specific Chinese culture, in case the runtime's parent chain
        /// skips it.
        /// </summary>
        private static string GetChineseScript(string name)
        {
            switch (name)
            {
                case "zh-cn":
                case "zh-sg":
                    return "zh-hans";
                case "zh-tw":
                case "zh-hk":
                case "zh-mo":
                    return "zh-hant";
                default:
                    return null;
            }
        }

        private static string Normalize(string name)
        {
            string lower = (name ?? string.Empty).ToLowerInvariant();
            switch (lower)
            {
                case "zh-chs":
                    return "zh-hans";
                case "zh-cht":
                    return "zh-hant";
                default:
                    return lower;
            }
        }
    }
}
