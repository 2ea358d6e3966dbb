/*
 * Runs a self-assessment round in which each client sends one score from 0 to 10, and keeps
 * bindable totals, extremes, average and the members still missing. Start registers
 * ReceivedAssessmentAnswer with the quiz service manager and starts the mode; each accepted answer
 * updates UserAnswerMapping and the statistics, then rebuilds the chart in
 * AssessmentResultViewModel on the UI dispatcher. Stop unregisters the callback and ends the mode.
 * ReportItem collects picture paths and the assessing member, and SendReport attaches the answers
 * and hands it to the reporter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Sytazo.EasiNote.Utils;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Quiz;
using System.Drawing;
using Sytazo.Windows.Localization;
using Sytazo.EasiNote.Utils.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;
using EasiQuiz.Protocol.Messages;
using Sytazo.IO;

namespace Sytazo.EasiQuiz.UI
{
    public class AssessmentViewModel : PropertyChangeNotification
    {
        private double _average;

        private double _maxScore;

        private double _minScore;

        private int _participationNumber;

        private double _totalScore;

        private string _notParticipationMember;

        private int _notParticipationNumber;

        private bool _isAssessmentEnd;

        private IQuizServiceManager _quizServiceManager => Composition.Container.Current.Get<IQuizServiceManager>();

        private AssessmentReportItem ReportItem { get; set; }

        public void AddPicturePath(string filePath)
        {
            ReportItem.PicturePathList.Add(filePath);
        }
        
        public string GetScoringFilePath()
        {
            // The first added picture path serves as the scoring file; with none the result is an
            // empty string.
            if (ReportItem.PicturePathList.Count > 0)
            {
                return ReportItem.PicturePathList[0];
            }
            return string.Empty;
        }

        public void SetAssessmentMember(string member)
        {
            ReportItem.AssessmentMember = member;
        }


        public IDictionary<string, string> UserAnswerMapping { get; set; } = new Dictionary<string, string>();

        private readonly AssessmentResultViewModel _resultViewModel = new AssessmentResultViewModel();

        public AssessmentViewModel()
        {
            // UserAnswerMapping is still empty here, so every client's user name is listed and the
            // count equals the client total.
            NotParticipationMember =
                GenerateNotParticipationText(
                    GetNoAnswerMembers(UserAnswerMapping.Keys.Distinct().ToList()));
            NotParticipationNumber = _quizServiceManager.Clients.Count;

            ReportItem = new AssessmentReportItem { InteractionType = QuizType.SelfAssessment };
        }

        public double Average
        {
            get => _average;
            set
            {
                _average = value;
                RaisePropertyChanged(nameof(Average));
            }
        }

        public double MaxScore
        {
            get => _maxScore;
            set
            {
                _maxScore = value;
                RaisePropertyChanged(nameof(MaxScore));
            }
        }

        public double MinScore
        {
            get => _minScore;
            set
            {
                _minScore = value;
                RaisePropertyChanged(nameof(MinScore));
            }
        }

        public int ParticipationNumber
        {
            get => _participationNumber;
            set
            {
                _participationNumber = value;
                RaisePropertyChanged(nameof(ParticipationNumber));
            }
        }

        /// <summary>
        /// Each answer scores at most 10, so the full score is ten per client; 30 clients give 300.
        /// </summary>
        public double FullScore => _quizServiceManager.Clients.Count * 10;

        public double TotalScore
        {
            get => _totalScore;
            set
            {
                _totalScore = value;
                RaisePropertyChanged(nameof(TotalScore));
            }
        }


        public string NotParticipationMember
        {
            get => _notParticipationMember;
            set
            {
                _notParticipationMember = value;
                RaisePropertyChanged(nameof(NotParticipationMember));
            }
        }


        public string ChoiceMember { get; set; }

        public AssessmentResultViewModel ResultViewModel => _resultViewModel;

        public int NotParticipationNumber
        {
            get => _notParticipationNumber;
            set
            {
                _notParticipationNumber = value;
                RaisePropertyChanged(nameof(NotParticipationNumber));
            }
        }

        public bool IsAssessmentEnd
        {
            get => _isAssessmentEnd;
            set
            {
                _isAssessmentEnd = value;
                RaisePropertyChanged(nameof(IsAssessmentEnd));
            }
        }

        public void Start()
        {
            _quizServiceManager.OnReceivedAnswer(ReceivedAssessmentAnswer);
            _quizServiceManager.StartMode(QuizType.SelfAssessment, 1);
            CommandContainer.Send(new SendImageUrl
            {
                ImageUrl = QuizStateManager.ImageUrl
            });
        }

        private void ReceivedAssessmentAnswer(ReceivedQuizAnswerEventArgs e)
        {
            // Formatted before the checks below; an answer that maps to nothing counts as 0.
            var intAnswer = AnswerFormatting(e.Answer);
            var clientId = e.Client.Id;

            // 如果不认识的客户端发送的消息忽略
            if (_quizServiceManager.Clients.All(client => client.Id != clientId))
            {
                return;
            }

            // 如果某客户端重复发送答案 忽略
            if (UserAnswerMapping.ContainsKey(clientId))
            {
                return;
            }

            // Scores are kept as strings so the same mapping can feed the chart view model; Max,
            // Min and the chart parse them back.
            UserAnswerMapping.Add(clientId, intAnswer.ToString());

            // 总分增加
            TotalScore += intAnswer;

            // 已参与人数增加
            ParticipationNumber++;

            // 未参与人数减少
            NotParticipationNumber = _quizServiceManager.Clients.Count - ParticipationNumber;

            NotParticipationMember =
                GenerateNotParticipationText(
                    GetNoAnswerMembers(UserAnswerMapping.Keys.Distinct().ToList()));

            // The round is flagged as ended once the count of clients without an answer reaches
            // zero.
            if (NotParticipationNumber == 0)
            {
                IsAssessmentEnd = true;
            }

            MaxScore = UserAnswerMapping.Values.Max(int.Parse);

            MinScore = UserAnswerMapping.Values.Min(int.Parse);

            // ParticipationNumber is at least 1 at this point, so the division is defined; scores
            // 7 and 10 give 17 / 2 = 8.5.
            Average = TotalScore / ParticipationNumber;

            // Invoke runs the chart rebuild synchronously on the application's dispatcher thread,
            // where the chart items are then created.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                _resultViewModel.SetUserAnswerMapping(UserAnswerMapping);
            });
        }

        public void Stop()
        {
            // Reverses Start in the opposite order: the answer callback goes first, then the mode.
            _quizServiceManager.OnReceivedAnswer(null);
            _quizServiceManager.StopMode(QuizType.SelfAssessment);
        }

        /// <summary>
        /// 获取所有未答题的学生
        /// </summary>
        private IList<string> GetNoAnswerMembers(IList<string> answerClientList)
        {
            // Returns user names, not ids, for clients whose id is absent from the given list.
            return _quizServiceManager.Clients.Where(item => !answerClientList.Contains(item.Id))
                .Select(item => item.UserName).ToList();
        }


        private static string GenerateNotParticipationText(IList<string> users)
        {
            // Joins names with "、" and drops the trailing separator; ["A", "B"] becomes "A、B、" and
            // then "A、B", and an empty list gives an empty string.
            var result = users.Aggregate("", (current, userName) => current + userName + "、");
            if (result.Length > 1)
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        public void AddPictureToPaste(string filePath)
        {
            // The bitmap is loaded from file; a missing or invalid file throws here. The clipboard
            // keeps a copy, so the bitmap and its file are released at once.
            using (var bitmap = new Bitmap(filePath))
            {
                var dataObject = new System.Windows.Forms.DataObject(System.Windows.DataFormats.Bitmap, bitmap);
                ClipboardHelper.SetDataObject(dataObject, 3);
            }
        }

        /// <summary>
        /// 答案格式化
        /// </summary>
        private int AnswerFormatting(string answer)
        {
            // Maps an answer to a score of 0 to 10: "10" is taken whole, a letter "A" to "J" gives
            // 1 to 10, a digit "0" to "9" gives its value, and anything else gives 0.
            if (answer == "10")
            {
                return 10;
            }

            // Longer or empty strings other than "10" score 0; a null answer fails at the Length
            // read.
            if (answer.Length == 1)
            {
                // Characters below 'A', such as digits, give zero or less and fall through to the
                // digit check; lowercase "a" gives 33 and returns 0.
                var value = answer[0] - 'A' + 1;
                if (value <= 0)
                {
                    var digit = answer[0] - '0';
                    if (digit >= 0 && digit <= 9)
                    {
                        return digit;
                    }
                    return 0;
                }
                if (value <= 10)
                {
                    return value;
                }
                return 0;
            }            
            return 0;
        }


        public void SendReport()
        {
            // The report references the same dictionary instance rather than a copy.
            ReportItem.UserAnswerMapping = UserAnswerMapping;
            // The reporter's return value is neither awaited nor checked; QuizReported is
            // published as soon as the call returns.
            Composition.Container.Current.Get<IQuizReporter>().ReportAssessmentAsync(ReportItem);
            Composition.Container.Current.Get<Sytazo.EventAggregator.EventAggregator>().Publish(UIMessage.QuizReported);
        }
    }
}
