using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Sytazo.Composition;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI.Controls
{
    /// <summary>
    /// Picks the class of the lesson: an online class from the collector or a class kept on this
    /// computer. The picked class's students become the quiz clients (StudentList does that).
    /// </summary>
    public partial class ClassSelector : Window
    {
        /// <summary>
        /// The list the student list came from, and goes back to.
        /// </summary>
        private UIElement _classList;

        public ClassSelector()
        {
            InitializeComponent();
            _classList = CareClassListPanel;
        }

        private async void ClassSelector_OnLoaded(object sender, RoutedEventArgs e)
        {
            await LoadCareClassListAsync();
        }

        /// <summary>
        /// Fetches the online classes; a 401 shows the login panel, any other failure the
        /// reconnect panel.
        /// </summary>
        private async Task LoadCareClassListAsync()
        {
            var list = CareClassListPanel;
            list.ShowFrameworkElement(list.LoadingAnimation);
            var reporter = Container.Current.Get<IEasiCareQuizReporter>();
            var response = await reporter.GetClassListAsync();
            if (!response.Success)
            {
                list.ShowFrameworkElement(response.StatusCode == 401 ? (FrameworkElement)list.PanelNotLoggedIn : list.PanelNoInternet);
                return;
            }

            // The collector answers again, so the reports cached while it did not are sent now.
            reporter.FlushCacheData();
            list.CreateCareClassList(response.Data);
            list.ShowFrameworkElement(response.Data.Count == 0 ? (FrameworkElement)list.PanelNoCareClass : list.CareClassListViewer);
        }

        private async void CareClassListPanel_OnShowStudentList(object sender, EventArgs e)
        {
            var list = CareClassListPanel;
            var classItem = (ClassDataItem)((FrameworkElement)sender).DataContext;
            list.ShowFrameworkElement(list.LoadingAnimation);
            var response = await Container.Current.Get<IEasiCareQuizReporter>().GetStudentListAsync(classItem.Uid);
            if (!response.Success)
            {
                list.ShowFrameworkElement(list.PanelNoInternet);
                return;
            }

            list.ShowFrameworkElement(list.CareClassListViewer);
            await ShowStudentListAsync(list, classItem, response.Data);
        }

        /// <summary>
        /// A local class's clients become students numbered by their ids; the class has no Uid,
        /// so nothing of it is reported to the collector.
        /// </summary>
        private async void LocalClassListPanel_OnShowStudentList(object sender, EventArgs e)
        {
            var className = ((LocalClassItem)((FrameworkElement)sender).DataContext).ClassName;
            var students = Container.Current.Get<IQuizManager>().Load(className)
                .Select(c => new StudentDataItem { Name = c.UserName, Number = c.Id })
                .ToList();
            await ShowStudentListAsync(LocalClassListPanel, new ClassDataItem { Name = className }, students);
        }

        private async Task ShowStudentListAsync(UIElement classList, ClassDataItem classItem, IList<StudentDataItem> students)
        {
            _classList = classList;
            ShowPanel(StudentListPanel);
            await StudentListPanel.CreateStudentListAsync(classItem, students);
        }

        private async void CareClassListPanel_OnReconnect(object sender, EventArgs e)
        {
            await LoadCareClassListAsync();
        }

        private void CareClassListPanel_OnShowLocalClass(object sender, EventArgs e)
        {
            ShowPanel(LocalClassListPanel);
        }

        private void LocalClassListPanel_OnShowCareClassList(object sender, EventArgs e)
        {
            ShowPanel(CareClassListPanel);
        }

        private void StudentListPanel_OnBackToClassList(object sender, EventArgs e)
        {
            ShowPanel(_classList);
        }

        private void StudentListPanel_OnClassConfirmedReportEvent(object sender, EventArgs e)
        {
            EQ.Collection.ReportEvent(_classList == CareClassListPanel
                ? "Display_Pares_Responser_ClassList_OnlineClass_OK"
                : "Display_Pares_Responser_ClassList_OfflineClass_OK");
        }

        private void Panel_OnCloseWindow(object sender, EventArgs e)
        {
            Close();
        }

        private void ShowPanel(UIElement panel)
        {
            foreach (UIElement child in RootGrid.Children)
            {
                child.Visibility = child == panel ? Visibility.Visible : Visibility.Hidden;
            }
        }
    }
}
