/*
 * Holds process-wide quiz state in static properties and decides whether a quiz may start.
 * IsQuizReady asks the registered IQuizReporter. When no class is selected, it logs, asks the
 * virtual provider for class client info, and returns NoSelectedClass.
 */
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI.SignInStudentsList;
using Sytazo.Quiz;
using Sytazo.Quiz.SunVote;

namespace Sytazo.EasiQuiz.UI
{
    public static class QuizStates
    {
        public static bool IsQuizAvailable { get; set; }

        public static QuizStatusCode IsQuizReady()
        {
           
            var reporter = Composition.Container.Current.Get<IQuizReporter>();

            if (!reporter.IsReady)
            {
                IO.Log.Info("Quiz Class not Selected!");
                var provider= Composition.Container.Current.Get<IQuizProvider>() as VirtualQuizProvider;
                // The request only starts fetching class info, so this call still returns
                // NoSelectedClass; a later call may succeed.
                provider?.ToGetClassClientInfo();
                return QuizStatusCode.NoSelectedClass;
            }
            return QuizStatusCode.Ok;
        }

        public static QuizProviderType CurrentQuizProviderType { get; set; }

        public static QuizType CurrentQuizType { get; set; }
    }
}
