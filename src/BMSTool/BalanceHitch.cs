/*
 * Holds two raw ushort readings for one balance item and turns them into strings for a bound view.
 * Data picks the Color string, and Value supplies the binary digits in Title. Each setter raises
 * PropertyChanged only for the one derived property it affects. Assigning Title raises nothing, so
 * set the prefix before Value if the first refresh should show it.
 */
using System;
using System.ComponentModel;

namespace BMSTool
{
    //均衡开关错误数据转换类
    public class BalanceHitch : INotifyPropertyChanged
    {
        //需要表示的位数
        byte _bitsNum;
        //通知源
        public event PropertyChangedEventHandler PropertyChanged;
        //数据源
        private volatile ushort _data;
        private volatile ushort _value;
        /// <summary>
        /// BitsNum is the minimum number of binary digits shown in Title; shorter numbers are
        /// left-padded with zeros.
        /// </summary>
        public BalanceHitch(byte BitsNum)
        {
            _bitsNum = BitsNum;
        }
        public ushort Data
        {
            get { return _data; }
            set
            {
                {
                    _data = value;
                    if (PropertyChanged != null)
                    {
                        // Only Color reads _data, so only Color is announced and a listener
                        // re-reads just that string.
                        PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                    }
                }
            }
        }
        //数据值
        public ushort Value
        {
            get { return _value; }
            set
            {
                {
                    _value = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Title"));
                    }
                }
            }
        }
        //切换界面到逻辑颜色
        public string Color
        {
            get
            {
                string c1 = "#CD2626";
                string c2 = "#7CCD7C";
                string c3 = "#CFCFCF";
                // Exactly 1 gives c1 and exactly 0 gives c2. Every other value, 2 through 65535,
                // falls back to c3.
                switch (_data)
                {
                    case 1:
                        return c1;
                    case 0:
                        return c2;
                    default:
                        return c3;
                }
            }
        }
        //显示标题
        string _title;
        public string Title
        {
            get
            {
                // Below 0xff the value is written in base 2; for example, 8 bits and value 5 give
                // "T: 00000101". At 0xff and above only the prefix is shown, and a null prefix
                // becomes "".
                if (_value < 0xff)
                    return _title + ": " + Convert.ToString(_value, 2).PadLeft(_bitsNum, '0');
                else
                    return _title ?? "";
            }
            set
            {
                _title = value;
            }
        }
    }
}
