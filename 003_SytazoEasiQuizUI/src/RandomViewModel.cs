/*
 * Pairs a number with a name; setting either raises no change notification.
 */
using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    internal class RandomViewModel : PropertyChangeNotification
    {
        #region 属性

        public int Number { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
