using System;
using System.Collections.Concurrent;
using System.Linq;
using EasiQuiz.Protocol.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sytazo.EasiQuiz.Protocol
{
    /// <summary>
    /// The board link's wire format: one UTF-8 line per message, holding the JSON envelope
    /// {"Type":"&lt;message class name&gt;","Body":{&lt;public properties&gt;}}.
    /// </summary>
    public static class MessageFormat
    {
        public const string TypeKey = "Type";

        public const string BodyKey = "Body";

        private static readonly JsonSerializer _serializer = JsonSerializer.Create(new JsonSerializerSettings());

        private static readonly ConcurrentDictionary<string, Type> _types = new ConcurrentDictionary<string, Type>();

        /// <summary>
        /// The envelope of the message, named after its runtime type, on one line.
        /// </summary>
        public static string Write(QuizMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            var envelope = new JObject
            {
                { TypeKey, message.GetType().Name },
                { BodyKey, JObject.FromObject(message, _serializer) },
            };
            return envelope.ToString(Formatting.None);
        }

        /// <summary>
        /// The message a line holds; null for a blank line or a type this side does not know. A
        /// missing or null body gives the message with its defaults. Throws a JsonException when
        /// the line is not an envelope.
        /// </summary>
        public static QuizMessage Read(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                return null;
            }

            var envelope = JObject.Parse(line);
            var type = FindType((envelope[TypeKey] as JValue)?.Value as string);
            if (type == null)
            {
                return null;
            }

            var body = envelope[BodyKey];
            if (body == null || body.Type == JTokenType.Null)
            {
                return (QuizMessage)Activator.CreateInstance(type);
            }

            return (QuizMessage)body.ToObject(type, _serializer);
        }

        /// <summary>
        /// The QuizMessage class of this name in EasiQuiz.Protocol.Messages, or null.
        /// </summary>
        public static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name) || !name.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                return null;
            }

            if (_types.TryGetValue(name, out var known))
            {
                return known;
            }

            var baseType = typeof(QuizMessage);
            var type = baseType.Assembly.GetType(baseType.Namespace + "." + name, false);
            if (type == null || !type.IsPublic || type.IsAbstract || !type.IsSubclassOf(baseType))
            {
                return null;
            }

            return _types.GetOrAdd(name, type);
        }
    }
}
