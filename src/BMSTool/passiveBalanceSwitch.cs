/*
 * Holds a uint on/off status for one passive balance switch and exposes a colour string plus a
 * text form for plain lists. Setting Data notifies only Color. ToString is rebuilt on each call,
 * but list views showing that text get no notification.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class passiveBalanceSwitch : INotifyPropertyChanged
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
                string c1 = "#c2c2c2";
                string c2 = "#6ccff7";

                // Only 1 selects c2. Code 0 and every other value share c1, so there is no
                // separate colour for unknown codes.
                switch (_data)
                {
                    case 0:
                        return c1;
                    case 1:
                        return c2;
                    default:
                        return c1;
                }
            }
        }
        // The page's plain list shows each entry as this text, e.g. "Switch1 0".
        public override string ToString()
        {
            // Combines the current Title and raw _data with one space between them. A null Title
            // leaves just a leading space and the number.
            return Title + " " + _data;
        }
    }
}
