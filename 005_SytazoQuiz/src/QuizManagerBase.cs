/*
 * Stores each class's client roster as one JSON list in a text file under the user's
 * application-data folder. Nothing is cached: every call re-reads the file through GetClassInfos,
 * which returns an empty list when the file is missing or cannot be read or parsed. Setup and
 * RemoveClassInfo load the whole list, change it in memory and write the whole list back, so the
 * last writer wins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Sytazo.Quiz
{
    public class QuizManagerBase : IQuizManager
    {
        private readonly string fileName = "UserSetup.txt";
        private readonly string _userSetupFolderPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}/Velsatec/EasiQuizManager";

        public IList<string> ClassNames => GetClassInfos().Select(c => c.ClassName).ToList();

        public IList<QuizClient> Load(string className)
        {
            // Class names match by exact string equality, and the first match wins.
            var classClientInfo = GetClassInfos().FirstOrDefault(c => c.ClassName == className);
            // An unknown class yields a new empty list rather than null.
            return classClientInfo == null ? new List<QuizClient>() : classClientInfo.Clients;
        }

        public void Setup(string className, IList<QuizClient> clients)
        {
            var classInfos = GetClassInfos();

            var classInfo = classInfos.FirstOrDefault(c => c.ClassName == className);
            if (classInfo != null)
                classInfos.Remove(classInfo);

            // The saved class always goes first. Re-saving an existing name moves it to the front,
            // so ClassNames lists the most recently set up class first.
            classInfos.Insert(0, new ClassClientInfo { ClassName = className, Clients = clients.ToList() });

            if (!Directory.Exists(_userSetupFolderPath))
            {
                try
                {
                    Directory.CreateDirectory(_userSetupFolderPath);
                }
                catch (IOException)
                {
                    // Only IOException is caught here. In that case the change is dropped and the
                    // file is left as it was, while other exceptions reach the caller.
                    return;
                }
            }

            File.WriteAllText(Path.Combine(_userSetupFolderPath, fileName), JsonConvert.SerializeObject(classInfos));
        }

        public IList<ClassClientInfo> GetClassInfos()
        {
            try
            {
                if (!File.Exists(Path.Combine(_userSetupFolderPath, fileName)))
                {
                    return new List<ClassClientInfo>();
                }

                return JsonConvert.DeserializeObject<IList<ClassClientInfo>>(File.ReadAllText(Path.Combine(_userSetupFolderPath, fileName)));
            }
            catch (Exception)
            {
                // Any read or parse error is treated the same as having no saved classes.
                return new List<ClassClientInfo>();
            }
        }

        public void RemoveClassInfo(string className)
        {
            var classInfos = GetClassInfos();
            var classInfo = classInfos.FirstOrDefault(c => c.ClassName == className);
            if (classInfo != null)
                classInfos.Remove(classInfo);

            // The file is rewritten even when no class matched the name.
            File.WriteAllText(Path.Combine(_userSetupFolderPath, fileName), JsonConvert.SerializeObject(classInfos));
        }
    }
}
