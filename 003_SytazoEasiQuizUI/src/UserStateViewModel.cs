/*
 * Defines a user row of number, name and integer state, where only State raises change
 * notifications. The extension methods update a row's state by number and count the rows in a
 * given state.
 */
using System.Collections.Generic;
using System.Linq;
using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    public class UserStateViewModel : PropertyChangeNotification
    {
        private int _state;

        public string Number { get; set; }

        public string Name { get; set; }

        public int State
        {
            get { return _state; }
            set
            {
                _state = value;
                RaisePropertyChanged("State");
            }
        }
    }

    internal static class UserStateViewModelExtension
    {
        public static void UpdateState(this ICollection<UserStateViewModel> items, string number, int state)
        {
            // Only the first row with that number is updated; an unknown number is ignored.
            var item = items.FirstOrDefault(i => i.Number == number);
            if (null != item)
            {
                item.State = state;
            }
        }

        public static int CountState(this ICollection<UserStateViewModel> items, int state)
        {
            return items.Count(i => i.State == state);
        }
    }
}
