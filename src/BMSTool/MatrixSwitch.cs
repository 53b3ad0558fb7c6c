/*
 * Turns one ushort code into a matrix channel label and a colour string. Values below 0xff are a
 * zero-based channel index, 0xff selects the all-off text, and larger values show "---". Setting
 * Data raises both Title and Color.
 */
using System.ComponentModel;

namespace BMSTool
{
    public class MatrixSwitch : INotifyPropertyChanged
    {
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private volatile ushort _data;
        public ushort Data
        {
            get { return _data; }
            set
            {
                {
                    _data = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Title"));
                        PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                    }
                }
            }
        }

        //数据转换
        public string Color
        {
            get
            {
                // The value falls into one of three ranges, each with its own colour: below 0xff,
                // exactly 0xff, and above 0xff.
                if (_data >=0 &&_data<0xff)
                    return "#7CCD7C";
                else if (_data == 0xff)
                    return "#6ccff7";
                else
                    return "#CFCFCF";
            }
        }
        string _title;
        public string Title
        {
            get
            {
                    // The index is shown counting from one; for example, 0 gives "矩阵1开" and 4
                    // gives "矩阵5开".
                    if (_data >= 0 && _data < 0xff)
                        return "矩阵" + (_data+1).ToString() + "开";
                    else if (_data == 0xff)
                        return "矩阵全关";
                    else
                        return "---";
            }
            set
            {
                _title = value;
            }
        }
    }
}
