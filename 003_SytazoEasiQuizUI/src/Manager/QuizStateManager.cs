using System;
using System.Collections.Generic;
using EasiQuiz.Protocol.Messages;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI.Manager
{
    /// <summary>
    /// The state the board's messages leave for the next round. Rosters and groups start empty,
    /// never null, because every round hands them to the services before any class info arrived.
    /// </summary>
    public static class QuizStateManager
    {
        /// <summary>
        /// True while the HS receiver is connected.
        /// </summary>
        public static bool IsQuizReady { get; set; }

        public static QuizType QuestionType { get; set; } = QuizType.None;

        public static IList<QuizClient> NewClients { get; set; } = new List<QuizClient>();

        public static IList<GroupInfo> NewClassGroupsInfo { get; set; } = new List<GroupInfo>();

        public static string ClassUid { get; set; }

        public static string ClassName { get; set; }

        /// <summary>
        /// The board's picture of the question as "port/path"; loaded from http://127.0.0.1:.
        /// </summary>
        public static string ImageUrl { get; set; }

        /// <summary>
        /// Whether the question picture is pushed to the devices when answering starts.
        /// </summary>
        public static bool SendImage { get; set; }

        /// <summary>
        /// The answers the phone submitted.
        /// </summary>
        public static IList<MobileSetAnswer> MobileAnswers { get; } = new List<MobileSetAnswer>();

        /// <summary>
        /// When the running competition question was sent; answers report the time used since.
        /// </summary>
        public static DateTime QuestionStartTime { get; set; }

        /// <summary>
        /// How many students the phone asked the random pick for.
        /// </summary>
        public static int ReRandomNum { get; set; }
    }
}
