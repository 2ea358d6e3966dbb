using System.Windows.Controls;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Shown while a list is being fetched.
    /// </summary>
    public partial class LoadingAnimation : UserControl
    {
        public LoadingAnimation()
        {
            InitializeComponent();
        }
    }
}
