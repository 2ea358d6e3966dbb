/*
 * Hosts a bound list of online classes and turns its button clicks into events for the owning
 * window. CreateCareClassList hands the caller's list to the list control. Some click handlers
 * first report a usage event through Collection, and each then raises one of the four public
 * events. ShowFrameworkElement switches which child of the grid is shown. With no subscriber, the
 * null-conditional invoke does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Sytazo.EasiUI.Controls;
using Sytazo.Net.WebServices.Myou;
using static Sytazo.EasiQuiz.EQ;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// CareClassList.xaml 的交互逻辑
    /// </summary>
    public partial class CareClassList : UserControl
    {
        public event EventHandler ShowLocalClass;

        public event EventHandler ShowStudentList;

        public event EventHandler Reconnect;

        public event EventHandler CloseWindow;

        public CareClassList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建在线班级列表
        /// </summary>
        public void CreateCareClassList(IList<ClassDataItem> classDataItemList)
        {
            this.EasiCareClassList.ItemsSource = classDataItemList;
        }

        /// <summary>
        /// 显示学生列表
        /// </summary>
        private void CareClassButton_OnClick(object sender, RoutedEventArgs e)
        {
            Collection.ReportEvent("Display_Pares_Responser_ClassList_OnlineClass");
            // Passes the clicked button, not this control, as sender, so a handler receives the
            // element that was clicked rather than the whole list.
            ShowStudentList?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 选择本地课堂
        /// </summary>
        private void ButtonSelectLocalClass_Click(object sender, RoutedEventArgs e)
        {
            Collection.ReportEvent("Display_Pares_Responser_ClassList_Change");
            ShowLocalClass?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 显示FrameworkElement
        /// </summary>
        public void ShowFrameworkElement(FrameworkElement control)
        {
            // Children are matched by Name, so several children sharing the name are all shown.
            // The others become Hidden and keep their layout space. Every child must be a
            // FrameworkElement, or the cast in this loop throws.
            foreach (FrameworkElement element in this.UserControlGrid.Children)
            {
                element.Visibility = (element.Name == control.Name) ? Visibility.Visible : Visibility.Hidden;
            }
        }

        private void ButtonLogin_OnClick(object sender, RoutedEventArgs e)
        {
            CloseWindow?.Invoke(this, EventArgs.Empty);
        }

        private void ButtonReconnect_OnClick(object sender, RoutedEventArgs e)
        {
            Reconnect?.Invoke(this, EventArgs.Empty);
        }

        private void ImageTip_OnClick(object sender, RoutedEventArgs e)
        {
            PopupTip.IsOpen = true;
        }
    }
}
