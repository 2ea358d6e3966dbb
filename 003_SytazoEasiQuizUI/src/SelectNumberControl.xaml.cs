/*
 * A WPF counter whose RandomCount dependency property starts at 1 and changes by one on each
 * button click.
 */
using System.Windows;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Picks a count with − and + buttons, from 1 to MaxCount.
    /// </summary>
    public partial class SelectNumberControl
    {
        public const int MaxCount = 10;

        public static readonly DependencyProperty RandomCountProperty =
            DependencyProperty.Register("RandomCount", typeof(int), typeof(SelectNumberControl), new PropertyMetadata(1));

        public SelectNumberControl()
        {
            InitializeComponent();
        }

        public int RandomCount
        {
            get { return (int)GetValue(RandomCountProperty); }
            set { SetValue(RandomCountProperty, value); }
        }

        private void MinusButton_OnClick(object sender, RoutedEventArgs e)
        {
            // At 1 the click does nothing, so this button never takes the count below 1.
            if (RandomCount > 1)
            {
                RandomCount--;
            }
        }

        private void PlusButton_OnClick(object sender, RoutedEventArgs e)
        {
            // At MaxCount the click does nothing: 9 becomes 10, then further clicks leave it at
            // 10.
            if (RandomCount < MaxCount)
            {
                RandomCount++;
            }
        }
    }
}
