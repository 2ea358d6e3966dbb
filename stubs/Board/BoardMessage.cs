// Stand-in for the whiteboard program (the board): one line of the board link, as the board
// reads it. The board knows only the envelope, not the app's message classes.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Board
{
    /// <summary>
    /// One line of the link: {"Type":"&lt;message name&gt;","Body":{…}}.
    /// </summary>
    public sealed class BoardMessage
    {
        private BoardMessage(string line, string name, JObject body)
        {
            Line = line;
            Name = name;
            Body = body;
        }

        /// <summary>
        /// The line as it came.
        /// </summary>
        public string Line { get; }

        /// <summary>
        /// The message's class name; null when the line is not an envelope.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The message's fields; null when there are none.
        /// </summary>
        public JObject Body { get; }

        /// <summary>
        /// The envelope line for a message of this name; the body is a JSON object or empty.
        /// Throws a JsonException when the body is not a JSON object.
        /// </summary>
        public static string Write(string name, string jsonBody)
        {
            var body = string.IsNullOrWhiteSpace(jsonBody) ? new JObject() : JObject.Parse(jsonBody);
            return new JObject { { "Type", name }, { "Body", body } }.ToString(Formatting.None);
        }

        /// <summary>
        /// Reads a line; a line that is not an envelope gives a message without a name.
        /// </summary>
        public static BoardMessage Read(string line)
        {
            try
            {
                var envelope = JObject.Parse(line);
                return new BoardMessage(line, (envelope["Type"] as JValue)?.Value as string, envelope["Body"] as JObject);
            }
            catch (JsonException)
            {
                return new BoardMessage(line, null, null);
            }
        }

        /// <summary>
        /// The name and the indented body, for people to read.
        /// </summary>
        public override string ToString()
        {
            if (Name == null)
            {
                return "(not a message) " + Line;
            }

            return Body == null || !Body.HasValues ? Name : Name + " " + Body.ToString(Formatting.Indented);
        }
    }
}
