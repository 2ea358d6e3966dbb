// Stand-in for the vendor framework: the base class of the view models, raising PropertyChanged.
using System.ComponentModel;

namespace Sytazo.EasiNote.Utils
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a property by name.
    /// </summary>
    public class PropertyChangeNotification : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the bindings that the named property changed; any thread may call it.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
