/*
 * Builds the list of local classes shown in this control. On construction it asks the container's
 * quiz manager for its class names; if there are none, it first sets up one sample class with ten
 * sample clients. Each class name is paired with a gradient brush picked from resources by its
 * position, and the resulting items become the list's item source. The two click handlers report
 * an analytics event and raise ShowCareClassList or ShowStudentList, leaving the screen switch to
 * whoever subscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Sytazo.Composition;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// LocalClassList.xaml 的交互逻辑
    /// </summary>
    public partial class LocalClassList : UserControl
    {
        /// <summary>
        /// Ten sample clients with ids "1" to "10" and localized display names, used only to seed
        /// the manager when it has no classes yet.
        /// </summary>
        private readonly IList<QuizClient> _defaultClients =
            new List<QuizClient>
            {
                new QuizClient("1", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson1")),
                new QuizClient("2", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson2")),
                new QuizClient("3", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson3")),
                new QuizClient("4", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson4")),
                new QuizClient("5", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson5")),
                new QuizClient("6", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson6")),
                new QuizClient("7", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson7")),
                new QuizClient("8", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson8")),
                new QuizClient("9", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson9")),
                new QuizClient("10", Lang.Get("Lang.Quizs.ClassSelector.SamplePerson10"))
            };

        public event EventHandler ShowCareClassList;
        public event EventHandler ShowStudentList;

        public LocalClassList()
        {
            InitializeComponent();
            CreateLocalClassList();
        }

        private void ButtonSelectCareClassList_OnClick(object sender, RoutedEventArgs e)
        {
            EQ.Collection.ReportEvent("Display_Pares_Responser_ClassList_Back");
            ShowCareClassList?.Invoke(this, EventArgs.Empty);
        }

        public void CreateLocalClassList()
        {
            var manager = Container.Current.Get<IQuizManager>();
            // Seeding happens only when the manager reports zero class names, so existing classes
            // are never replaced by the sample class.
            if (manager.ClassNames.Count == 0)
            {
                manager.Setup(Lang.Get("Lang.Quizs.ClassSelector.LocalSampleClass"), _defaultClients);
            }
            // The names are read again after the possible Setup call, so a freshly seeded sample
            // class is included.
            var localClassNames = Container.Current.Get<IQuizManager>().ClassNames;

            // Brush keys are 1-based by position, e.g. the third class (i = 2) uses
            // "BackgroundBrush3". FindResource throws when a key is missing, so every class needs
            // a matching brush resource, and the cast requires a LinearGradientBrush.
            var localClassList = localClassNames.Select((className, i) =>
                new LocalClassItem(className, (LinearGradientBrush)FindResource($"BackgroundBrush{ i + 1 }"))).ToList();

            QuizLocalClassList.ItemsSource = localClassList;
        }

        private void LocalClassButton_OnClick(object sender, RoutedEventArgs e)
        {
            EQ.Collection.ReportEvent("Display_Pares_Responser_ClassList_OfflineClass");

            // The clicked element, not this control, is passed as the sender, so subscribers
            // receive the button that was pressed.
            this.ShowStudentList?.Invoke(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Binding item pairing a class name with the brush chosen for its position in the list.
    /// </summary>
    public class LocalClassItem
    {
        public LocalClassItem(string className, LinearGradientBrush brush)
        {
            this.ClassName = className;
            this.Brush = brush;
        }

        public string ClassName { get; set; }
        public LinearGradientBrush Brush { get; set; }
    }
}
