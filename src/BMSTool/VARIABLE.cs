/*
 * Wraps one value and raises PropertyChanged for both "Value" and "Color" whenever Value is set,
 * even when the new value equals the old one.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace BMSTool
{
    public class Variable<T> : INotifyPropertyChanged
    {
        private T _value;
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                    // With no subscribers the value is still stored, and no event is raised.
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                        PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                    }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
