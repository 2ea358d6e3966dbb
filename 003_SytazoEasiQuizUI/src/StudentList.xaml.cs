/*
 * Shows one class's student roster in a WPF control and lets the user confirm the class or go back
 * to the class list. CreateStudentListAsync fills the view. When the roster has students, it
 * stores the class and roster and passes them to the reporter and the quiz service manager from
 * the container. When the roster is empty, it shows a no-student message and a go-back button
 * instead. The buttons only raise events for the host to handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using Sytazo.Quiz;
using Sytazo.Composition;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// StudentList.xaml 的交互逻辑
    /// </summary>
    public partial class StudentList : UserControl
    {
        /// <summary>
        /// These stay null until a roster with at least one student is shown; an empty roster does
        /// not reset them.
        /// </summary>
        private ClassDataItem _currentClassDataItem = null;
        private IList<StudentDataItem> _currentStudentDataItemList = null;

        public event EventHandler CloseWindow;
        public event EventHandler BackToClassList;
        public event EventHandler ClassConfirmedReportEvent;

        public StudentList()
        {
            InitializeComponent();
        }

        public async Task CreateStudentListAsync(ClassDataItem classDataItem, IList<StudentDataItem> studentDataItemList)
        {
            ClassName.Text = classDataItem.Name;
            // studentDataItemList must not be null, because Count is read before any check.
            if (studentDataItemList.Count > 0)
            {
                _currentClassDataItem = classDataItem;
                _currentStudentDataItemList = studentDataItemList;
                StudentListViewer.ItemsSource = studentDataItemList;
                ButtonClassSure.Visibility = Visibility.Visible;
                StudentListViewer.Visibility = Visibility.Visible;
                ButtonGoBack.Visibility = Visibility.Hidden;
                TextBlockNoStudent.Visibility = Visibility.Hidden;

                #region 供反馈使用

                // The reporter receives the same class and roster objects that the view now holds.
                Container.Current.Get<IEasiCareQuizReporter>().SetCurrentClass(_currentClassDataItem, _currentStudentDataItemList);

                // 下发班级名册后将班级名册传输给QuizServiceManager
                var quizClientList = this.ConvertStudentDataItemsToQuizClients(_currentStudentDataItemList);
                // Each student becomes a QuizClient built from its number as a string and its
                // name, e.g. Number 7 and Name "Li" give QuizClient("7", "Li").
                Container.Current.Get<IQuizServiceManager>().SetupClient(quizClientList);

                #endregion
            }
            else
            {
                ButtonClassSure.Visibility = Visibility.Hidden;
                StudentListViewer.Visibility = Visibility.Hidden;
                ButtonGoBack.Visibility = Visibility.Visible;
                TextBlockNoStudent.Visibility = Visibility.Visible;
            }
        }
        private void ButtonClassSure_OnClick(object sender, RoutedEventArgs e)
        {
            // Handlers of the confirm event run before the close event is raised.
            ClassConfirmedReportEvent?.Invoke(this, EventArgs.Empty);
            CloseWindow?.Invoke(this, EventArgs.Empty);
        }

        private void ButtonChangeClass_OnClick(object sender, RoutedEventArgs e)
        {
            BackToClassList?.Invoke(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// 将StudentDataItem类型的对象列表转换成List<QuizClient>类型
        /// </summary>
        /// <param name="studentDataItemList"></param>
        /// <returns></returns>
        private IList<QuizClient> ConvertStudentDataItemsToQuizClients(IList<StudentDataItem> studentDataItemList)
        {
            IList<QuizClient> result = new List<QuizClient>();
            // A null input gives an empty list rather than an exception.
            if (studentDataItemList == null)
            {
                return result;
            }

            // ToList builds a new list, so the result keeps the input's order.
            result = studentDataItemList.Select(item => new QuizClient(item.Number.ToString(), item.Name)).ToList();

            return result;
        }
    }
}
