using System.Collections.Generic;
using System.Threading.Tasks;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Reports the rounds of the chosen online class to the collector and fetches the classes and
    /// their students from it.
    /// </summary>
    public interface IEasiCareQuizReporter : IQuizReporter
    {
        ClassDataItem CurrentClass { get; }

        void SetCurrentClass(ClassDataItem currentClass, IList<StudentDataItem> students);

        /// <summary>
        /// Sends the reports cached while the collector could not be reached.
        /// </summary>
        void FlushCacheData();

        Task<Response<IList<ClassDataItem>>> GetClassListAsync();

        Task<Response<IList<StudentDataItem>>> GetStudentListAsync(string classUid);

        void SyncTime(long timestamp);
    }
}
