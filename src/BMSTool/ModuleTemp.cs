/*
 * Formats a decimal module temperature for display and picks a colour from its value. Setting Data
 * raises Value and Color, and Title is a plain label with no notification.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class ModuleTemp : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private decimal _data;
        public decimal Data
        {
            get { return _data; }
            set
            {
                {
                    _data = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                        PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                    }
                }
            }
        }
        public string Title { get; set; }
        //数据转换
        public string Value
        {
            get
            {
                // The value is shown with one decimal place, rounded; for example, 23.46 becomes
                // "23.5". The separator follows the current culture.
                return _data.ToString("0.0");
            }
        }
        public string Color
        {
            get
            {
                // Exactly -40 is tested first and gets its own colour. Values of 85 and above get
                // a second colour, and everything else, including values below -40, gets the
                // third.
                if(_data == -40)
                {
                    return "#CFCFCF";
                }
                else if(_data >= 85)
                {
                    return "#CD2626";
                }
                else
                {
                    return "#7CCD7C";
                }
            }
        }
    }
}
