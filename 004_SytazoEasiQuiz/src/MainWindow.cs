using System.Windows;

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// The program's main window. It stays hidden: the quiz windows open on the board's messages.
    /// </summary>
    public class MainWindow : Window
    {
    }
}
