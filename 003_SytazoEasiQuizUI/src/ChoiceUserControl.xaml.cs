using System.Windows;
using System.Windows.Controls;
using Sytazo.EasiQuiz.UI.EventReport_;

namespace Sytazo.EasiQuiz.UI
{
    public partial class ChoiceUserControl : UserControl
    {
        public ChoiceUserControl()
        {
            InitializeComponent();
            DataContext = this;
        }

        public bool IsChecked => ChoiceRadioButton.IsChecked == true;

        public ChoiceResult Choice
        {
            set => ChoiceRadioButton.Tag = value == ChoiceResult.None ? null : value.ToString();
        }

        public bool IsEnabled
        {
            set => ChoiceRadioButton.IsEnabled = value;
        }
    }
}
