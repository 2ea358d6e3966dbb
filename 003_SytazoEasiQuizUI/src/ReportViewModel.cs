/*
 * Drives the report window. The constructor takes the reporter from the container and subscribes
 * to its report and QR-code events. GenerateReport asks the reporter to start, and the two
 * handlers turn its results into bindable state. When the report file arrives, its path is kept
 * and saving is enabled; SaveToLocal copies that file into a chosen folder and shows it in
 * Explorer. The QR-code handler marks generation complete and sets either a failure message or the
 * URL with a success message.
 */
using System;
using System.Diagnostics;
using System.IO;
using Sytazo.Composition;
using Sytazo.EasiNote.Utils;
using Sytazo.IO;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.UI
{
    internal class ReportViewModel : PropertyChangeNotification, IDisposable
    {
        #region 字段

        private readonly ILocalQuizReporter _localQuizReporter;
        /// <summary>
        /// Set only by OnGenerateReport. Before that event it is null, so File.Copy in SaveToLocal
        /// throws and the catch logs it.
        /// </summary>
        private string _localReportPicturePath;
        private bool _isSaveToLocalEnabled;
        private bool _isAnswered;
        #endregion

        internal void SaveToLocal(string savePath)
        {
            // The target name is the localized report name plus ".html"; an existing file of that
            // name is overwritten.
            var reportPicturePath = Path.Combine(savePath, Lang.Get("Lang.Quizs.ReportSaveName") + ".html");
            try
            {
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }

                File.Copy(_localReportPicturePath, reportPicturePath, overwrite: true);
            }
            catch (Exception ex)
            {
                // Any failure in creating the folder or copying the file is logged and ends the
                // method, and Explorer is not opened.
                Log.Error("保存课堂报告失败", ex);
                return;
            }
            // The "/select," switch opens the folder in Explorer with the copied file highlighted.
            Process.Start("Explorer.exe", "/select," + reportPicturePath);
        }

        #region 属性

        public string QrCodeUrl
        {
            get { return _qrCodeUrl; }
            set
            {
                _qrCodeUrl = value;
                RaisePropertyChanged("QrCodeUrl");
            }
        }

        public bool IsAnswered
        {
            get { return _isAnswered; }
            set
            {
                _isAnswered = value;
                RaisePropertyChanged("IsAnswered");
            }
        }

        public string ReportMessage
        {
            get { return _reportMessage; }
            set
            {
                _reportMessage = value;
                RaisePropertyChanged("ReportMessage");
            }
        }

        public bool IsFailed
        {
            get { return _isFailed; }
            set
            {
                _isFailed = value;
                RaisePropertyChanged("IsFailed");
            }
        }

        public bool IsGenerateQrCodeCompleted
        {
            get { return _isGenerateQrCodeCompleted; }
            set
            {
                _isGenerateQrCodeCompleted = value;
                RaisePropertyChanged("IsGenerateQrCodeCompleted");
            }
        }

        public bool IsSaveToLocalEnabled
        {
            get { return _isSaveToLocalEnabled; }
            set
            {
                _isSaveToLocalEnabled = value;
                RaisePropertyChanged("IsSaveToLocalEnabled");
            }
        }
        /// <summary>
        /// Shows the localized "generating" text until the QR-code event replaces it.
        /// </summary>
        private string _reportMessage = Lang.Get("Lang.Quizs.GeneratingReport");
        private string _qrCodeUrl;
        private bool _isFailed;
        private bool _isGenerateQrCodeCompleted;
        #endregion

        public ReportViewModel()
        {
            _isFailed = false;
            _isGenerateQrCodeCompleted = false;
            // The reporter comes from the container and outlives this view model. Dispose, called
            // when the window closes, detaches the handlers.
            _localQuizReporter = Container.Current.Get<ILocalQuizReporter>();
            _localQuizReporter.OnGenerateReport += OnGenerateReport;
            _localQuizReporter.OnGenerateQrCode += OnGenerateQrCode;
            // Copied once at construction; nothing here updates it later.
            _isAnswered = ChoiceController.IsAnswered;
        }

        public void Dispose()
        {
            _localQuizReporter.OnGenerateReport -= OnGenerateReport;
            _localQuizReporter.OnGenerateQrCode -= OnGenerateQrCode;
        }

        #region 事件处理

        private void OnGenerateReport(string localReportPicturePath)
        {
            _localReportPicturePath = localReportPicturePath;
            IsSaveToLocalEnabled = true;
        }

        private void OnGenerateQrCode(string qrCodeUrl)
        {
            // Set in both outcomes, so completion does not depend on success.
            IsGenerateQrCodeCompleted = true;
            // A null or empty URL counts as failure, and QrCodeUrl then keeps its previous value.
            if (string.IsNullOrEmpty(qrCodeUrl))
            {
                IsFailed = true;
                ReportMessage = Lang.Get("Lang.Quizs.QRCode.GeneratedFailed");
            }
            else
            {
                IsFailed = false;
                QrCodeUrl = qrCodeUrl;
                ReportMessage = Lang.Get("Lang.Quizs.QRCode.GeneratedSuccessfully");
            }
        }

        #endregion

        public void GenerateReport()
        {
            // Results come back through the two handlers subscribed in the constructor, not as a
            // return value.
            _localQuizReporter.GenerateReport();
        }
    }
}
