// Stand-in for the program's web services: reads the parts of a multipart/form-data body.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace WebServices
{
    /// <summary>
    /// One part of a form: its field name, its file name (null for a plain field) and its bytes.
    /// </summary>
    public sealed class Multipart
    {
        private static readonly Regex NameField = new Regex("(?<!file)name=(\"(?'v'[^\"]*)\"|(?'v'[^;\r\n]*))");
        private static readonly Regex FileNameField = new Regex("filename=(\"(?'v'[^\"]*)\"|(?'v'[^;\r\n]*))");

        public string Name { get; private set; }

        public string FileName { get; private set; }

        public byte[] Data { get; private set; }

        public static IList<Multipart> Read(byte[] body, string boundary)
        {
            var parts = new List<Multipart>();
            var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            var start = IndexOf(body, delimiter, 0);
            while (start >= 0)
            {
                var headerStart = start + delimiter.Length + 2;
                var next = IndexOf(body, delimiter, headerStart);
                var headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headerStart);
                if (next < 0 || headerEnd < 0 || headerEnd > next)
                {
                    break;
                }

                var headers = Encoding.UTF8.GetString(body, headerStart, headerEnd - headerStart);
                var data = new byte[next - 2 - (headerEnd + 4)];
                System.Array.Copy(body, headerEnd + 4, data, 0, data.Length);
                var fileName = FileNameField.Match(headers);
                parts.Add(new Multipart
                {
                    Name = NameField.Match(headers).Groups["v"].Value,
                    FileName = fileName.Success ? fileName.Groups["v"].Value : null,
                    Data = data
                });
                start = next;
            }

            return parts;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (var i = from; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }

                if (j == pattern.Length)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
