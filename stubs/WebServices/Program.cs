// Stand-in for the program's web services: runs the collector, the class answer service and the
// pop quiz's paper site on 127.0.0.1 until "quit", printing every request.
using System;
using System.IO;

namespace WebServices
{
    public static class Program
    {
        private const string Usage =
@"WebServices [collectorPort [classAnswerPort [paperPort [dataFile [papersFile]]]]]
  Stands in for the class-record collector (default port 5100), the class answer service
  (default port 5101) and the pop quiz's paper site (default port 5102). The classes and students
  come from dataFile (default: classes.json beside this program), the exam papers from papersFile
  (default: papers.json beside it); uploaded pictures are stored in the temp folder's
  EasiQuizPictures.
  Point EasiQuiz at them in its App.config appSettings:
    EasiCareHost  = http://127.0.0.1:<collectorPort>/easicare/collector/
    EasiClassHost = http://127.0.0.1:<classAnswerPort>/
    PopQuizHost   = http://127.0.0.1:<paperPort>
  Type quit to end.";

        public static int Main(string[] args)
        {
            int collectorPort = 5100, classAnswerPort = 5101, paperPort = 5102;
            if (args.Length > 5
                || (args.Length > 0 && !int.TryParse(args[0], out collectorPort))
                || (args.Length > 1 && !int.TryParse(args[1], out classAnswerPort))
                || (args.Length > 2 && !int.TryParse(args[2], out paperPort)))
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }

            var dataFile = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "classes.json");
            var papersFile = args.Length > 4 ? args[4] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "papers.json");
            using (var collector = new CollectorServer(dataFile, Path.Combine(Path.GetTempPath(), "EasiQuizPictures")))
            using (var classAnswers = new ClassAnswerServer())
            using (var papers = new PaperServer(papersFile))
            {
                collector.Notice += text => Console.WriteLine("collector " + text);
                classAnswers.Notice += text => Console.WriteLine("class answers " + text);
                papers.Notice += text => Console.WriteLine("papers " + text);
                collector.Start(collectorPort);
                classAnswers.Start(classAnswerPort);
                papers.Start(paperPort);
                Console.WriteLine(Usage.Replace("<collectorPort>", collectorPort.ToString()).Replace("<classAnswerPort>", classAnswerPort.ToString())
                    .Replace("<paperPort>", paperPort.ToString()));
                Console.WriteLine("Collector at " + collector.Host + ", class answers at " + classAnswers.Address + ", papers at " + papers.Address + ".");
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
            }

            return 0;
        }
    }
}
