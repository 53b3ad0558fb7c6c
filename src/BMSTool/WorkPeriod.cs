/*
 * Maps one byte to a work-period label. No colour is computed from it, so only Value is announced
 * when Data changes.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class WorkPeriod : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private volatile byte _data;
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
                    }
                }
            }
        }

        //数据转换
        public string Value
        {
			get
			{
				// Codes 0 and 1 have labels. Code 3 and every other value return an empty string.
				switch (_data)
				{
				case 0:
					return "组内周期";
				case 1:
					return "组间周期";
				case 3:
					return "";
				default:
					return "";
				}
			}
        }
    }
}
