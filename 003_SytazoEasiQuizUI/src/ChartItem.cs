/*
 * Holds the values for one chart entry in a form that WPF bindings can follow. Label, YValue,
 * MaxWidth, Color, ToolTipText and LabelFontSize store into a private field and then raise
 * PropertyChanged with their own name, which makes any bound element read the value again. Id and
 * Option are plain auto-properties and raise nothing.
 */
namespace Sytazo.EasiQuiz.UI
{
    public class ChartItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Changing Id or Option after binding does not update the view, because no change
        /// notification is raised for them.
        /// </summary>
        public string Id
        {
            get;
            set;
        }
        public string Option
        {
            get;
            set;
        }
        private string _label;
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
                // The null check skips raising when nothing is subscribed. The event fires on
                // every set, even when the new value equals the old one.
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Label"));
            }
        }
        private double _yValue;
        public double YValue
        {
            get
            {
                return _yValue;
            }
            set
            {
                _yValue = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("YValue"));
            }
        }
        private double _maxWidth;
        public double MaxWidth
        {
            get
            {
                return _maxWidth;
            }
            set
            {
                _maxWidth = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("MaxWidth"));
            }
        }
        private System.Windows.Media.Brush _brush;
        /// <summary>
        /// Backed by _brush. The name passed to PropertyChangedEventArgs must stay "Color" to match
        /// the property, since bindings look it up by that string.
        /// </summary>
        public System.Windows.Media.Brush Color
        {
            get
            {
                return _brush;
            }
            set
            {
                _brush = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Color"));
            }
        }
        private string _toolTipText;
        public string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                _toolTipText = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ToolTipText"));
            }
        }
        private double _labelFontSize;
        public double LabelFontSize
        {
            get
            {
                return _labelFontSize;
            }
            set
            {
                _labelFontSize = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LabelFontSize"));
            }
        }

        /// <summary>
        /// The sender is always this item. WPF subscribes here when an element binds to any of its
        /// notifying properties.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
