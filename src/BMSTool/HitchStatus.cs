/*
 * Turns a one-byte code into a description taken from the Descip table, plus a colour string. The
 * table is indexed from 1: code n selects Descip[n-1], and code 0 adds no description. Only Data
 * raises notifications, for Value and Color, so Title and Descip should be filled in before Data
 * is set.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class HitchStatus : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private volatile byte _data;
        public string Title { get; set; }
        public uint Addr { get; set; }
        public string[] Descip { get; set; }
        public byte Data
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

        //数据转换
        public string Value
        {
            get
            {
                string s = Title;
                if(Descip != null)
                if ((_data > 0) && (_data <= Descip.Length))
                    s += ':' + Descip[_data - 1];

                return s;
            }
        }
        public string Color
        {
            get
            {
                // Code 2 is tested before the general nonzero branch, so it gets its own colour
                // instead of the one used for other nonzero codes.
                if (_data == 0) return "#7CCD7C";
                else if (_data == 2) return "#CFCFCF";
                else if (_data > 0) return "#CD2626";
                else return "#CFCFCF";
            }
        }
    }
}
