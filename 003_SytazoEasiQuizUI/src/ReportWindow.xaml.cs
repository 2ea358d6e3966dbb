/*
 * Shows a quiz report in a window bound to a ReportViewModel, which does the generating and
 * saving. The constructor logs an event, enlarges the window on very wide screens and subscribes
 * to the reporter's QR code event. That subscription toggles WeixinTextBlock, and the Closed
 * handler removes it and disposes the view model. Generation starts half a second after Loaded, on
 * a thread-pool thread. Retry resets the view model's flags and generates again. Clicking the QR
 * picture hides this window while a modal QrWindow is open.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.EasiQuiz.UI.Utils;
using Sytazo.Windows.Localization;
using EasiQuiz.Protocol;
using EasiQuiz.Protocol.Messages;
using Point = System.Drawing.Point;
using MessageBox = System.Windows.Forms.MessageBox;
using Sytazo.Windows;
using Sytazo.Net.WebServices.Myou;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// ReportWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ReportWindow
    {
        private readonly ILocalQuizReporter _localQuizReporter;

        private readonly ReportViewModel _viewModel = new ReportViewModel();

        public ReportWindow()
        {
            InitializeComponent();
            DataContext = _viewModel;
            EventReportServer.Report(new SendEventReportMessage() { Key = "click_report_btn" });
            // PrimaryScreenWidth is in device-independent units; above 3000 the window gets a
            // fixed 460 by 556, and otherwise the XAML size stays.
            if (SystemParameters.PrimaryScreenWidth > 3000)
            {
                this.Width = 460;
                this.Height = 556;
            }

            _localQuizReporter = Composition.Container.Current.Get<ILocalQuizReporter>();
            // The handler is kept in a local so the same delegate instance can be removed in
            // Closed; a new lambda there would remove nothing.
            Action<string> onGenerateQrCode = s =>
            {
                // Visibility is set through the dispatcher because the event can be raised on any
                // thread; Invoke blocks the raising thread until the UI update is done.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // A null or empty string collapses the text block; any other string shows it.
                    if (string.IsNullOrEmpty(s))
                    {
                        WeixinTextBlock.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        WeixinTextBlock.Visibility = System.Windows.Visibility.Visible;
                    }

                });
            };
            _localQuizReporter.OnGenerateQrCode += onGenerateQrCode;
            // A closed window leaves the reporter, which outlives it.
            Closed += (s, e) =>
            {
                _localQuizReporter.OnGenerateQrCode -= onGenerateQrCode;
                _viewModel.Dispose();
            };
            this.Loaded += async (s, e) =>
            {
                // The 500 ms sleep and GenerateReport both run on a thread-pool thread, so the
                // window can appear before generation starts.
                await Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(500);
                    _viewModel.GenerateReport();
                });
            };
        }

        private void SaveToLocal_OnClick(object sender, RoutedEventArgs e)
        {
            EventReportServer.Report(new SendEventReportMessage() { Key = "save_report_inlocal" });
            EQ.Collection
                .ReportEvent("Display_Pares_Responser_Report_Save");
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var path = dlg.SelectedPath;
                (DataContext as ReportViewModel)?.SaveToLocal(path);
            }
        }

        private void RetryButton_OnClick(object sender, RoutedEventArgs e)
        {
            EQ.Collection
                .ReportEvent("Display_Pares_Responser_Report_Retry");
            var viewModel = DataContext as ReportViewModel;
            if (viewModel != null)
            {
                // The flags and the generating message are reset before generation. Unlike the
                // Loaded path, GenerateReport runs here on the UI thread.
                viewModel.IsGenerateQrCodeCompleted = false;
                viewModel.IsFailed = false;
                viewModel.ReportMessage = Lang.Get("Lang.Quizs.GeneratingReport");
                _viewModel.GenerateReport();
            }
        }

        private void QrCodePicture_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var qrWindow = new QrWindow(_viewModel.QrCodeUrl);
            // This window stays hidden while the QR window is open. The QR window's Closed handler
            // shows it again through the dispatcher.
            this.Visibility = Visibility.Collapsed;
            qrWindow.Closed += (o, args) =>
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        this.Visibility = Visibility.Visible;
                    });
                };
            // ShowDialog blocks this handler until the QR window closes.
            qrWindow.ShowDialog();
        }
    }


}
