/*
 * Builds the bar charts for a choice question. SetUserAnswerMapping splits each student's answer
 * string into option letters. It counts how many students picked each letter, from A up to the
 * highest letter seen, and lists the students who have not answered. It also creates the
 * selectable answer options and hooks Refresh to their changes. Marking an option as correct then
 * recolours the bars, rebuilds the per-group correct-rate chart and recomputes the accuracy and
 * the list of correct students. Refresh reads _userAnswerMapping and AnswerOptions, so it only
 * works after SetUserAnswerMapping has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using Sytazo.Composition;
using Container = Sytazo.Composition.Container;
using Sytazo.Linq;
using Sytazo.Quiz;
using EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz.UI
{
    public class QuizResultViewModel : ResultViewModel
    {
        #region 字段
        /// <summary>
        /// Option letters in display order; a letter's index here decides which letter is the
        /// highest. A letter not found here gets -1 and so never raises the maximum.
        /// </summary>
        private const string AllOptions = "ABCDEFGHIJKLMN";
        /// <summary>
        /// Maps student id to the one-letter options in that student's answer, e.g. "AC" becomes
        /// ["A","C"]. SetUserAnswerMapping fills it and Refresh reads it.
        /// </summary>
        private IDictionary<string, List<string>> _userAnswerMapping;
        /// <summary>
        /// One group name is generated per instance and given to every AnswerOption it creates,
        /// both the fixed A–F set and the per-answer set.
        /// </summary>
        private readonly string _answerGroupName = Guid.NewGuid().ToString();

        /// <summary>
        /// Bar width keyed by the highest option shown. The keys run from D to N because the
        /// highest option never drops below D.
        /// </summary>
        private readonly IDictionary<string, double> _optionDataPointWidthMapping = new Dictionary<string, double>
        {
            {"D", 15.5},
            {"E", 13.4},
            {"F", 11.3},
            {"G", 9.68},
            {"H", 8.07},
            {"I", 7.26},
            {"J", 6.45},
            {"K", 5.86},
            {"L", 5.38},
            {"M", 4.96},
            {"N", 4.61}
        }; 
        #endregion

        #region 属性
        /// <summary>
        /// The fixed options A to F, created in the constructor; SetUserAnswerMapping also hooks
        /// Refresh to their changes.
        /// </summary>
        public override ObservableCollection<AnswerOption> AllAnswerOptions { get; set; }
        #endregion

        public QuizResultViewModel()
        {
            //将答案选项的组名设为一致，以防止ToggleButton失去与RadioButtonGroup之前的联系
            AllAnswerOptions = new ObservableCollection<AnswerOption>(new List<AnswerOption>
            {
                new AnswerOption {IsAnswer = false, Option = "A", OptionLabel = "A", GroupName = _answerGroupName},
                new AnswerOption() { IsAnswer = false, Option = "B", OptionLabel = "B", GroupName = _answerGroupName },
                new AnswerOption() { IsAnswer = false, Option = "C", OptionLabel = "C", GroupName = _answerGroupName },
                new AnswerOption() { IsAnswer = false, Option = "D", OptionLabel = "D", GroupName = _answerGroupName },
                new AnswerOption() { IsAnswer = false, Option = "E", OptionLabel = "E", GroupName = _answerGroupName },
                new AnswerOption() { IsAnswer = false, Option = "F", OptionLabel = "F", GroupName = _answerGroupName },
            });
        }

        public override void SetUserAnswerMapping(IDictionary<string, string> userAnswerMapping)
        {
            _userAnswerMapping = userAnswerMapping.ToDictionary(item => item.Key, item => item.Value.Select(option => option.ToString()).ToList());

            //最大选项
            var maxOption = "D";

            //结果，该选项之前的所有选项
            foreach (var answer in _userAnswerMapping.Values)
            {
                foreach (var option in answer)
                {
                    // Example: answers "AB" and "F" raise the maximum from D to F. Answers "A" and
                    // "C" leave it at D, so A to D are always shown.
                    if (AllOptions.IndexOf(option, StringComparison.Ordinal) > AllOptions.IndexOf(maxOption, StringComparison.Ordinal))
                    {
                        maxOption = option;
                    }
                }
            }
            // Every letter up to and including the maximum, e.g. "ABCDEF" when the maximum is F.
            var allOptionStr = AllOptions.Substring(0, AllOptions.IndexOf(maxOption, StringComparison.Ordinal) + 1);

            // Bar width shrinks as more options are shown so the bars still fit the chart; the
            // width table has an entry for every maximum from D to N.
            DataPointWidth = _optionDataPointWidthMapping[maxOption];
            // One bar per letter. Its value is the number of students whose raw answer string
            // contains that letter, and its tooltip lists those students. Example: {s1:"AB",
            // s2:"B"} gives A=1, B=2, C=0, D=0.
            var optionChartItems = (from option in allOptionStr.Select(option => option.ToString())
                                    select new {optionStr = option, users = (from p in userAnswerMapping where p.Value.Contains(option) select p.Key).ToList()}
                                    into c
                                    select new ChartItem
                                               {
                                                   Label = c.optionStr, 
                                                   YValue = c.users.Count, 
                                                   Color = new SolidColorBrush(Color.FromRgb(50, 167, 234)),
                                                   ToolTipText = GenerateName(c.users),
                                                   LabelFontSize = AdaptFontSize(maxOption),
                                                   MaxWidth = 192,
                                               }).ToList();
            // Stored as a read-only wrapper; Refresh later changes each item's Color in place
            // rather than replacing the collection.
            Options = new ReadOnlyObservableCollection<ChartItem>(new ObservableCollection<ChartItem>(optionChartItems));
            // Fresh options, one per shown letter, separate from the fixed A–F set. Refresh reads
            // IsAnswer from these to build the answer key.
            AnswerOptions = new ReadOnlyObservableCollection<AnswerOption>(new ObservableCollection<AnswerOption>(allOptionStr.Select(o => new AnswerOption { Option = o.ToString(), OptionLabel = o.ToString(), IsAnswer = false, GroupName = _answerGroupName })));
            // Any property change on one of these options, such as IsAnswer toggling, reruns
            // Refresh over all students.
            AnswerOptions.ForEach(o =>
            {
                o.PropertyChanged += (s, e) =>
                {
                    Refresh();
                };
            });
            AllAnswerOptions.ForEach(o =>
            {
                o.PropertyChanged += (s, e) =>
                {
                    Refresh();
                };
            });

            //统计未答人数和未答人名单
            var notAnsweredMembers = (from item in QuizServiceManager.Clients where !_userAnswerMapping.ContainsKey(item.Id) select item.Id).ToList();
            // A student counts as not answered when their client Id is not a key of the answer
            // mapping.
            NotAnsweredNumber = notAnsweredMembers.Count;
            NotAnsweredMembers = QuizHelper.GenerateAggregateText(notAnsweredMembers);

            // Each class group gets a placeholder bar with value 0 and an empty tooltip until
            // Refresh has an answer key to score against.
            var groupsInfo = Container.Current.Get<IQuizServiceManager>().ClassGroupsInfo;
            if (null != groupsInfo)
            {
                var chartItems = new List<ChartItem>();

                foreach (var groupInfo in groupsInfo)
                {
                    var users = new List<string>();

                    var optionChartItem = new ChartItem()
                    {
                        Label = groupInfo.GroupName,
                        YValue = 0,
                        Color = new SolidColorBrush(Color.FromRgb(99, 174, 82)),
                        ToolTipText = GenerateName(users),
                        LabelFontSize = 5,
                        MaxWidth = 192,
                        Id = groupInfo.Id,
                    };
                    chartItems.Add(optionChartItem);
                }

                GroupOptions = new ReadOnlyObservableCollection<ChartItem>(new ObservableCollection<ChartItem>(chartItems));
            }
        }

        /// <summary>
        /// Returns 12 when the chart stops at D (four options) and 10 when it reaches E or beyond;
        /// a letter before D cannot be the maximum.
        /// </summary>
        private double AdaptFontSize(string maxOption)
        {
            return maxOption[0] < 'E' ? 12 : 10;
        }

        /// <summary>
        /// 刷新结果及右方人名
        /// </summary>
        private void Refresh()
        {
            // An answer is correct when it has as many options as the key and each of its options
            // appears in the key, so order is ignored. ["C","A"] matches ["A","C"], while ["A"]
            // fails against ["A","C"] on the count check.
            Func<IList<string>, IList<string>, bool> isRight =
                (options, answers) =>
                {
                    if (options.Count != answers.Count)
                    {
                        return false;
                    }

                    foreach (var option in options)
                    {
                        var isFound = false;
                        foreach (var answer in answers)
                        {
                            if (option == answer)
                            {
                                isFound = true;
                            }
                        }

                        if (!isFound)
                        {
                            return false;
                        }
                    }

                    return true;
                };

            // The key is whichever options are currently marked IsAnswer; it is also copied to the
            // public RightAnswer.
            var rightAnswers = AnswerOptions.Where(i => i.IsAnswer).Select(i => i.Option).ToList();
            RightAnswer = rightAnswers;
            var rightMemberCount = _userAnswerMapping.Values.Count(i => isRight(i, rightAnswers));

            // With a key set, bars for correct letters turn green and the rest turn red. With no
            // key, every bar, group bars included, goes back to the default blue.
            if (rightAnswers.Count > 0)
            {
                foreach (var item in Options)
                {
                    if(rightAnswers.Contains(item.Label))
                    {
                        item.Color = new SolidColorBrush(Color.FromRgb(99, 174, 82));
                    }
                    else
                    {
                        item.Color = new SolidColorBrush(Color.FromRgb(246, 98, 92));
                    }
                }

                var groupsInfo = Container.Current.Get<IQuizServiceManager>().ClassGroupsInfo;

                if (null != groupsInfo)
                {
                    var chartItems = new List<ChartItem>();
                    var rightMembers = new Dictionary<string, List<string>>();

                    // For each group, the submitted answers of its members are gathered and scored
                    // against the key; students who did not answer are left out.
                    foreach (var groupInfo in groupsInfo)
                    {
                        var members = groupInfo.GroupMember;
                        // This dictionary is reused across groups, so it must be cleared before
                        // each one. The break stops at the first matching member.
                        rightMembers.Clear();
                        foreach (var user in _userAnswerMapping)
                        {
                            foreach (var item in members)
                            {
                                if (item.Id == user.Key)
                                {
                                    rightMembers.Add(user.Key, user.Value);
                                    break;
                                }
                            }
                        }
                        var rightMember = (from item in rightMembers where isRight(item.Value, rightAnswers) select item.Key).ToList();
                        // An empty group gets 0 instead of a division by zero.
                        if (members.Count == 0)
                        {
                            var optionChartItem = new ChartItem
                            {
                                Label = groupInfo.GroupName,
                                YValue = 0,
                                Color = new SolidColorBrush(Color.FromRgb(99, 174, 82)),
                                ToolTipText = GenerateName(rightMember),
                                LabelFontSize = 5,
                                MaxWidth = 192,
                                Id = groupInfo.Id,
                            };
                            chartItems.Add(optionChartItem);
                        }
                        else
                        {
                            // The correct rate is a fraction of all group members, including those
                            // who did not answer, rounded to two places: 2 correct of 3 members
                            // gives 0.67.
                            var optionChartItem = new ChartItem
                            {
                                Label = groupInfo.GroupName,
                                YValue = Math.Round(((double) rightMember.Count/ members.Count), 2),
                                Color = new SolidColorBrush(Color.FromRgb(99, 174, 82)),
                                ToolTipText = GenerateName(rightMember),
                                LabelFontSize = 5,
                                MaxWidth = 192,
                                Id = groupInfo.Id,
                            };
                            chartItems.Add(optionChartItem);
                        }

                    }

                    // Group bars are rebuilt as new items each time, unlike the option bars, which
                    // are recoloured.
                    GroupOptions = new ReadOnlyObservableCollection<ChartItem>(new ObservableCollection<ChartItem>(chartItems));
                }
            }
            else
            {
                foreach (var item in Options)
                {
                    item.Color = new SolidColorBrush(Color.FromRgb(50, 167, 234));
                }

                foreach (var item in GroupOptions)
                {
                    item.Color = new SolidColorBrush(Color.FromRgb(50, 167, 234));
                }
            }

            // With no key set and no correct students, Accuracy keeps its previous value and only
            // the right-member fields are cleared.
            if (rightMemberCount == 0)
            {
                if (rightAnswers.Count > 0)
                {
                    Accuracy = "0.0%";
                }
                RightMembersNumber = 0;
                RightMembers = string.Empty;
            }
            else
            {
                // Divides by all connected clients, not only those who answered: 3 correct of 40
                // clients gives "7.5%".
                Accuracy = (100.0 * rightMemberCount / QuizServiceManager.Clients.Count).ToString("0.0") + "%";
                var rightMemberList = (from item in _userAnswerMapping where isRight(item.Value, rightAnswers) select item.Key).ToList();
                RightMembersNumber = rightMemberList.Count;
                RightMembers = QuizHelper.GenerateAggregateText(rightMemberList);
            }
        }
    }
}
