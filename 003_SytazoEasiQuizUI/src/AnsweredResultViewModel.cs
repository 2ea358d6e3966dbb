/*
 * Holds an observable list of result view models for a view to bind to; the list starts empty.
 */
using System.Collections.ObjectModel;
using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    public class AnsweredResultViewModel : PropertyChangeNotification
    {
        public ObservableCollection<ResultViewModel> Items { get; set; }

        public AnsweredResultViewModel()
        {
            Items = new ObservableCollection<ResultViewModel>();
        }
    }
}
