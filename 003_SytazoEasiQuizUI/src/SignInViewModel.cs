/*
 * Tracks sign-in for a class. It builds one row per user, with the dictionary key as the number
 * and the value as the name, all starting as not signed. Sign marks a row as signed and recounts
 * the signed rows. Changing class is enabled only when more than one client is connected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sytazo.Composition;
using Sytazo.EasiNote.Utils;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI
{
    internal class SignInViewModel : PropertyChangeNotification
    {
        private int _totalNumber;
        private int _signedNumber;
        private bool _isChangeClassEnable;

        public bool IsChangeClassEnable
        {
            get { return _isChangeClassEnable; }
            set
            {
                _isChangeClassEnable = value;
                RaisePropertyChanged("IsChangeClassEnable");
            }
        }

        public int SignedNumber
        {
            get { return _signedNumber; }
            set
            {
                _signedNumber = value;
                RaisePropertyChanged("SignedNumber");
            }
        }
        public int TotalNumber
        {
            get { return _totalNumber; }
            set
            {
                _totalNumber = value;
                RaisePropertyChanged("TotalNumber");
            }
        }
        public ReadOnlyObservableCollection<UserStateViewModel> Items { get; private set; }

        public SignInViewModel(IDictionary<string, string> users)
        {
            // One row per dictionary entry, each starting in the NotSigned state.
            Items = new ReadOnlyObservableCollection<UserStateViewModel>(new ObservableCollection<UserStateViewModel>(
                from user in users
                select new UserStateViewModel { Number = user.Key, Name = user.Value, State = (int)State.NotSigned }));
            TotalNumber = users.Count;
            SignedNumber = 0;
            // Otherwise IsChangeClassEnable keeps its default of false.
            if (Container.Current.Get<IQuizServiceManager>().Clients.Count > 1)
                IsChangeClassEnable = true;
        }

        public void Sign(string number)
        {
            Items.UpdateState(number, (int)State.Signed);
            // Recounts instead of incrementing, so signing the same number twice or an unknown
            // number never inflates the total.
            SignedNumber = Items.CountState((int)State.Signed);
        }
    }
}
