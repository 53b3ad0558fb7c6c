/*
 * Maps one byte UART status code to a status text and a colour string for display. Setting Data
 * raises both Value and Color, so a bound view refreshes the text and the colour together.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class UartSwitch : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private byte _data;
        public byte Data
        {
            get { return _data; }
            set
            {
                _data = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                    PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                }
            }
        }

        //数据转换
        public string Value
        {
            get
            {
                // Codes 0, 1 and 2 each have their own text. Codes 3 through 255 all return the
                // default string.
                switch (_data)
                {
                    case 0:
                        return "Uart Close";
                    case 1:
                        return "Uart Fail";
                    case 2:
                        return "Uart OK";
                    default:
                        return "#efefef";
                }
            }
        }
        public string Color
        {
            get
            {
                // Uses the same 0, 1 and 2 split as Value so each text keeps a matching colour.
                // When adding a code, extend both switches together.
                switch (_data)
                {
                    case 0:
                        return "#6a6a6a";
                    case 1:
                        return "#fb3222";
                    case 2:
                        return "#00bb00";
                    default:
                        return "#efefef";
                }
            }
        }
    }
}
