/*
 * Maps one byte work-stage code to a label and a colour string. Setting Data raises both Value and
 * Color.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class WorkStage : INotifyPropertyChanged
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
				// Codes 0 and 1 have labels. Every other code, 3 included, returns an empty
				// string.
				switch (_data)
				{
				case 0:
					return "间歇期";
				case 1:
					return "工作期";
				case 3:
					return "";
				default:
					return "";
				}
			}
        }
        public string Color
        {
			get
			{
				// Follows the same 0 and 1 split as Value. Other codes return an empty string
				// rather than a colour.
				switch (_data)
				{
				case 0:
					return "#CFCFCF";
				case 1:
					return "#7CCD7C";
				case 3:
					return "";
				default:
					return "";
				}
			}
        }
    }
}
