// Stand-in for the program's web services: runs the collector and the class answer service on
// 127.0.0.1 until "quit", printing every request.
using System;
using System.IO;

namespace WebServices
{
    public static class Program
    {
        private const string Usage =
@"WebServices [collectorPort [classAnswerPort [dataFile]]]
  Stands in for the class-record collector (default port 5100) and the class answer service
  (default port 5101). The classes and students come from dataFile (default: classes.json beside
  this program); uploaded pictures are stored in the temp folder's EasiQuizPictures.
  Point EasiQuiz at them in its App.config appSettings:
    EasiCareHost  = http://127.0.0.1:<collectorPort>/easicare/collector/
    EasiClassHost = http://127.0.0.1:<classAnswerPort>/
  Type quit to end.";

        public static int Main(string[] args)
        {
            int collectorPort = 5100, classAnswerPort = 5101;
            if (args.Length > 3
                || (args.Length > 0 && !int.TryParse(args[0], out collectorPort))
                || (args.Length > 1 && !int.TryParse(args[1], out classAnswerPort)))
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }

            var dataFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "classes.json");
            using (var collector = new CollectorServer(dataFile, Path.Combine(Path.GetTempPath(), "EasiQuizPictures")))
            using (var classAnswers = new ClassAnswerServer())
            {
                collector.Notice += text => Console.WriteLine("collector " + text);
                classAnswers.Notice += text => Console.WriteLine("class answers " + text);
                collector.Start(collectorPort);
                classAnswers.Start(classAnswerPort);
                Console.WriteLine(Usage.Replace("<collectorPort>", collectorPort.ToString()).Replace("<classAnswerPort>", classAnswerPort.ToString()));
                Console.WriteLine("Collector at " + collector.Host + ", class answers at " + classAnswers.Address + ".");
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
            }

            return 0;
        }
    }
}
