/*
 * Payloads that quiz providers hand to their callbacks. An answer carries the client, quiz type,
 * answer text and question index. A quick response carries the client and elapsed milliseconds. A
 * sign-in carries only the client.
 */
using System;

namespace Sytazo.Quiz
{
    public class ReceivedQuizAnswerEventArgs
    {
        public string QuestionIndex { get; set; }
        public string Answer { get; set; }
        public QuizClient Client { get; set; }
        public QuizType AnswerType { get; set; }

        /// <summary>
        /// SunVoteQuizProvider's RaiseReceivedQuizAnswer passes no index, so its answers all report
        /// question "1".
        /// </summary>
        public ReceivedQuizAnswerEventArgs(QuizClient client, QuizType quizType, string answer, string questionIndex = "1")
        {
            Answer = answer;
            Client = client ;
            QuestionIndex = questionIndex;
            AnswerType = quizType;
        }
    }

    public class ReceivedQuickEventArgs : EventArgs
    {
        public QuizClient Client { get; }
        public double Milliseconds { get; }

        public ReceivedQuickEventArgs(QuizClient client, double milliseconds)
        {
            Client = client;
            Milliseconds = milliseconds;
        }
    }

    public class ReceivedSignInEventArgs : EventArgs
    {
        public QuizClient Client { get; }

        public ReceivedSignInEventArgs(QuizClient client)
        {
            Client = client;
        }
    }
}
