using System.Windows.Controls;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The pop quiz's results per question; its DataContext is a PopQuizOverviewViewModel.
    /// </summary>
    public partial class OverviewControl : UserControl
    {
        public OverviewControl()
        {
            InitializeComponent();
        }
    }
}
