/*
 * Registers two string sources with Lang when the app attaches: a CompiledLanguageSource, and a
 * FileLanguageSource over the Languages folder under the startup path. The file source lists one
 * Language per JSON file, taking its culture from the file name. Its reader parses that whole file
 * into a key/value dictionary only when Read is called. Detach removes nothing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Sytazo.EasiQuiz.Localizations;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// Registers the program's strings: the compiled ones and the windows' strings shipped in
    /// Languages/&lt;culture&gt;.json beside the program.
    /// </summary>
    internal class CultureExtension : IExtension
    {
        public void Attach(App app)
        {
            Lang.AddSource(new CompiledLanguageSource());
            Lang.AddSource(new FileLanguageSource(Path.Combine(EQ.Path.ApplicationStartupPath, "Languages")));
        }

        public void Detach(App app)
        {
        }

        /// <summary>
        /// One language per JSON file of key/value pairs, named after its culture, e.g. zh-CN.json.
        /// </summary>
        internal class FileLanguageSource : ILanguageSource
        {
            private readonly string _folder;

            public FileLanguageSource(string folder)
            {
                _folder = folder;
            }

            public IEnumerable<Language> GetLanguages()
            {
                // A missing folder gives no languages here; Directory.GetFiles would throw
                // DirectoryNotFoundException.
                if (!Directory.Exists(_folder))
                {
                    return Enumerable.Empty<Language>();
                }

                // Each file name must be a culture name, so zh-CN.json gives the culture "zh-CN".
                // A name that CultureInfo rejects throws, and that ends the whole listing. ToList
                // creates the readers now, but no file is read yet.
                return Directory.GetFiles(_folder, "*.json")
                    .Select(file => new Language(new CultureInfo(Path.GetFileNameWithoutExtension(file)), new FileLanguageReader(file)))
                    .ToList();
            }

            private class FileLanguageReader : ILanguageReader
            {
                private readonly string _file;

                public FileLanguageReader(string file)
                {
                    _file = file;
                }

                public Dictionary<string, string> Read(CultureInfo culture)
                {
                    // The culture argument is ignored because each reader is already bound to one
                    // file. The file is read again on every call, and text that is not valid JSON
                    // throws a JsonException.
                    return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(_file));
                }
            }
        }
    }
}
