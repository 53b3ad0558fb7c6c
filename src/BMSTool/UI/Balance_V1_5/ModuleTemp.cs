/*
 * Holds one module temperature, and every set of Data raises Value and Color so the number and its
 * colour refresh together.
 */
using System.ComponentModel;

namespace BMSTool.UI.Balance_V1_5
{
    public class ModuleTemp : INotifyPropertyChanged
    {
        public string Title { get; set; }

        private volatile short _data;
        public short Data
        {
            get => _data;
            set
            {
                _data = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Color"));
            }
        }

        public short Value => _data;

        public string Color
        {
            get 
            {
                // -40 is matched first and gets its own colour; otherwise 85 and above take the
                // second colour, while 84 or -41 fall to the last branch.
                if (_data == -40) return "#CFCFCF";
                else if (_data >= 85) return "#CD2626";
                else return "#7CCD7C";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
