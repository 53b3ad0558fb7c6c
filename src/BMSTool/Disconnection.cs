/*
 * Maps one byte status code to a labelled text and a colour string. Codes 0 and 1 each have their
 * own text and colour. Setting Data announces both derived properties, while assigning Title
 * raises nothing.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class Disconnection : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private volatile byte _data;
        private string _title;

        public byte Data
        {
            get { return _data; }
            set
            {
                _data = value;
                if (PropertyChanged != null)
                {
                    // Both Title and Color are computed from _data, so both are raised; Title goes
                    // first.
                    PropertyChanged(this, new PropertyChangedEventArgs("Title"));
                    PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                }
            }
        }
        //数据转换
        public string Title
        {
            get
            {
                // Codes 0 and 1 append a fixed status word to the prefix; for example, prefix "A"
                // with code 1 gives "A: 断线". Other codes return only the prefix, or "" if it is
                // null.
                switch (_data)
                {
                    case 0:
                        return _title+": 正常";
                    case 1:
                        return _title+": 断线";
                    default:
                        return _title ?? "";
                }
            }
            set
            {
                _title = value;
            }
        }
        public string Color
        {
            get
            {
                // Code 2 and every code above it return the same colour string.
                switch (_data)
                {
                    case 0:
                        return "#7CCD7C";
                    case 1:
                        return "#CD2626";
                    case 2:
                        return "#CFCFCF";
                    default:
                        return "#CFCFCF";
                }
            }
        }
    }
}
