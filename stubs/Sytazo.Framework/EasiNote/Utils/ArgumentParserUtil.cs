// Stand-in for the vendor framework: parses the program's start arguments
// ("-name value [value ...]" repeated) and keeps the result for the whole process.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sytazo.EasiNote.Utils
{
    /// <summary>
    /// Parses start arguments such as <c>-port 5000 5001 -mode test</c>.
    /// </summary>
    /// <remarks>
    /// Names are case-insensitive; a name may have no values; a repeated name adds its values
    /// to the earlier ones. Every token that starts with '-' is a name, so a value cannot start
    /// with '-'. Thread-safe.
    /// </remarks>
    public class ArgumentParserUtil
    {
        private static volatile Dictionary<string, List<string>> _parsed;

        /// <summary>
        /// Parses <paramref name="args"/> and stores the result for <see cref="Get"/>, replacing
        /// any earlier result. Throws <see cref="ArgumentException"/> when a value comes before
        /// any name or a name is empty ("-"); the earlier result is then kept.
        /// </summary>
        public ArgumentParserUtil(string[] args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            var parsed = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            List<string> current = null;
            for (int i = 0; i < args.Length; i++)
            {
                string token = args[i] ?? string.Empty;
                if (token.StartsWith("-", StringComparison.Ordinal))
                {
                    string name = token.Substring(1);
                    if (name.Length == 0)
                    {
                        throw new ArgumentException("Argument " + (i + 1) + " is a '-' without a name.", nameof(args));
                    }

                    if (!parsed.TryGetValue(name, out current))
                    {
                        current = new List<string>();
                        parsed.Add(name, current);
                    }
                }
                else if (current == null)
                {
                    throw new ArgumentException("Argument " + (i + 1) + " ('" + token + "') comes before any -name.", nameof(args));
                }
                else
                {
                    current.Add(token);
                }
            }

            _parsed = parsed;
        }

        /// <summary>
        /// The values given after <c>-name</c> (empty when it had none), or null when the name
        /// was not given or nothing has been parsed.
        /// </summary>
        public static IList<string> Get(string name)
        {
            Dictionary<string, List<string>> parsed = _parsed;
            List<string> values;
            if (name == null || parsed == null || !parsed.TryGetValue(name, out values))
            {
                return null;
            }

            return new ReadOnlyCollection<string>(values);
        }
    }
}
