using System.Threading.Tasks;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The class answer service: takes a class's answers and quick answers.
    /// </summary>
    public interface IEasiClassWebService
    {
        Task SendAnswerDatas(PostStudentAnswerRequest request);

        Task SendQuickAnswer(PostQuickAnswer request);
    }
}
