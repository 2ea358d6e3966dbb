// Stand-in for the whiteboard program (the board) that EasiQuiz connects to: a console that
// prints every message the app sends and sends the messages typed on its input.
using System;
using System.IO;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Board
{
    public static class Program
    {
        private const string Usage =
@"Board <port> [pictureFolder]
  Stands in for the whiteboard program (the board) that EasiQuiz connects to.
  Listens on 127.0.0.1:<port> for the app (start EasiQuiz with that port) and prints every
  message the app sends.
  Serves the files of pictureFolder (default: the current folder) at http://127.0.0.1:<port+1>/.
  The app loads a picture from ""http://127.0.0.1:"" + the URL a message gives, so a picture
  URL starts with that port: LocalUrl ""<port+1>/q1.png"" shows pictureFolder/q1.png.
Input, one line each:
  <MessageName> [json fields]   sends the message to the app, e.g.
      ReceiveClassInfoMessage {""ClassUid"":""c1"",""ClassName"":""1A"",""Students"":[{""Id"":""1"",""Name"":""Ann""}]}
      ReceiveOrderToEnterModeMessage {""Mode"":0,""LocalUrl"":""<port+1>/q1.png""}
  drop                          closes the app's link (the app reconnects)
  quit                          ends the board";

        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2 || !int.TryParse(args[0], out var port) || port < 1 || port > 65534)
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }

            var folder = args.Length == 2 ? args[1] : Directory.GetCurrentDirectory();
            UseUtf8();

            using (var board = new BoardServer())
            using (var pictures = new PictureServer())
            {
                board.Notice += Console.WriteLine;
                pictures.Notice += Console.WriteLine;
                board.Start(port);
                try
                {
                    pictures.Start(port + 1, folder);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Pictures are not served: " + ex.Message);
                }

                Console.WriteLine(Usage.Replace("<port+1>", (port + 1).ToString()).Replace("<port>", port.ToString()));
                Console.WriteLine("Pictures from " + Path.GetFullPath(folder) + ". Waiting for the app on 127.0.0.1:" + port + ".");
                new Thread(() => Print(board)) { IsBackground = true, Name = "Board print" }.Start();

                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    Command(board, line.Trim());
                }
            }

            return 0;
        }

        private static void Command(BoardServer board, string line)
        {
            if (line.Length == 0)
            {
                return;
            }

            if (line == "drop")
            {
                board.Drop();
                Console.WriteLine("The app's link is closed.");
                return;
            }

            var space = line.IndexOfAny(new[] { ' ', '\t' });
            var name = space < 0 ? line : line.Substring(0, space);
            var body = space < 0 ? "" : line.Substring(space + 1);
            try
            {
                Console.WriteLine(board.Send(name, body) ? "-> " + name : "No app is connected; " + name + " is not sent.");
            }
            catch (JsonException ex)
            {
                Console.WriteLine("The fields are not a JSON object: " + ex.Message);
            }
        }

        private static void Print(BoardServer board)
        {
            while (true)
            {
                var message = board.Receive(Timeout.InfiniteTimeSpan);
                if (message != null)
                {
                    Console.WriteLine("<- " + message);
                }
            }
        }

        /// <summary>
        /// Names and topic types may be Chinese; a console that refuses keeps its encoding.
        /// </summary>
        private static void UseUtf8()
        {
            try
            {
                Console.OutputEncoding = new UTF8Encoding(false);
                Console.InputEncoding = new UTF8Encoding(false);
            }
            catch (Exception)
            {
                // Redirected or fixed console.
            }
        }
    }
}
