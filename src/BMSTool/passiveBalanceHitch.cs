/*
 * Holds a uint status for one passive balance item and exposes a colour string for bindings and a
 * text form for plain lists. Only Color is announced when Data changes. The ToString text is
 * rebuilt on each call, but list views that show it get no notification.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class passiveBalanceHitch : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private uint _data;
        public string Title { get; set; }
        public uint Data
        {
            get { return _data; }
            set
            {

                    _data = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                    }
            }
        }

        //切换界面到逻辑颜色
        public string Color
        {
            get
            {
                string c1 = "#7CCD7C";
                string c2 = "#CD2626";

                // 0 gives c1 and 1 gives c2. Any other value, up to uint.MaxValue, returns a third
                // literal.
                switch (_data)
                {
                    case 0:
                        return c1;
                    case 1:
                        return c2;
                    default:
                        return "#c2c2c2";
                }
            }
        }
        // The page's plain list shows each entry as this text, e.g. "State1 1".
        public override string ToString()
        {
            // The text is built on each call from the current Title and _data. A null Title leaves
            // a leading space, as in " 1".
            return Title + " " + _data;
        }
    }
}
