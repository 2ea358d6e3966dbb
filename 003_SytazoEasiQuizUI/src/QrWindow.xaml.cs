/*
 * Shows a QR image full-screen and lets the user zoom it. Both constructors size the window to the
 * primary screen and set the image, either from a file URI or from a given image source. On Loaded
 * the square border around the image is sized by window width and the show storyboard starts.
 * Pinch gestures and the mouse wheel both go through Enlarge, which scales the border and rejects
 * sizes outside a fixed range.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// QrWindow.xaml 的交互逻辑
    /// </summary>
    public partial class QrWindow
    {
        /// <summary>
        /// Read once at construction; it sets the window size and the largest height Enlarge will
        /// allow.
        /// </summary>
        private readonly double _screenWidth = SystemParameters.PrimaryScreenWidth;
        private readonly double _screenHeight = SystemParameters.PrimaryScreenHeight;

        public QrWindow(string qrFilePath)
        {
            InitializeComponent();
            Loaded += QrWindow_Loaded;

            Top = 0;
            Left = 0;
            Width = _screenWidth;
            Height = _screenHeight;

            CloseButton.Click += (s, e) =>
            {
                Close();
            };

            // The Uri constructor requires an absolute path or URI; a relative path throws
            // UriFormatException.
            QrImage.Source = new BitmapImage(new Uri(qrFilePath));
        }

        public QrWindow(ImageSource imageSource)
        {
            InitializeComponent();
            Loaded += QrWindow_Loaded;

            Top = 0;
            Left = 0;
            Width = _screenWidth;
            Height = _screenHeight;

            CloseButton.Click += (s, e) =>
            {
                Close();
            };

            QrImage.Source = imageSource;
        }

        private void QrWindow_Loaded(object sender, RoutedEventArgs e)
        {
            AdjustImageSize();
            // If the storyboard resource is missing, the cast yields null and the window appears
            // without animation.
            Storyboard showStoryBoard = this.Resources["StoryBoard.ShowQrImage"] as Storyboard;
            showStoryBoard?.Begin();
        }

        private void QrBorder_OnManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            // Only scaling is enabled, so touch gestures cannot translate or rotate the border.
            e.Mode = ManipulationModes.Scale;
        }

        private void QrBorder_OnManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            // Only the X scale factor is used, and it is applied to both width and height.
            this.Enlarge(e.DeltaManipulation.Scale.X);
        }

        private void QrBorder_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            double scaleX = 1.05;//滚轮向上滚动，放大1.05倍
            if (e.Delta < 0)
            {
                scaleX = 0.95;//滚轮向下滚动，缩小0.95倍
            }
            this.Enlarge(scaleX);
        }

        private void Enlarge(double scaleX)
        {
            double imgWidth = QrBorder.Width * scaleX;
            double imgHeight = QrBorder.Height * scaleX;

            // Only the new height is checked, since width scales by the same factor. E.g. a 310
            // border shrunk by 0.95 gives 294.5 and is rejected; on a 1080-high screen, 1050 grown
            // by 1.05 gives 1102.5 and is also rejected.
            if (imgHeight <= 300 || imgHeight > _screenHeight)
            {
                return;
            }
            this.QrBorder.Width = imgWidth;
            this.QrBorder.Height = imgHeight;
        }

        private void AdjustImageSize()
        {
            // Width has already been set to the screen width, so a 1920-wide screen falls into the
            // middle band and gets a 600 border. A width of 0 or less leaves the border at its
            // XAML size.
            if (this.Width > 3800)
            {
                this.QrBorder.Width = 1200;
                this.QrBorder.Height = 1200;
            }

            if (this.Width > 1440 && this.Width <= 3800)
            {
                this.QrBorder.Width = 600;
                this.QrBorder.Height = 600;
            }

            if (this.Width > 0 && this.Width <= 1440)
            {
                this.QrBorder.Width = 400;
                this.QrBorder.Height = 400;
            }
        }
    }
}
