/*
 * Keeps one status code for a balance unit and turns it into a display color and a labelled title
 * for WPF binding. Setting Data raises change events for Color and Title, not for Data itself, so
 * bound views re-read both derived values. Setting Title raises nothing, so it should be assigned
 * before Data to show up.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace BMSTool
{
    public class BalanceStatus:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private volatile Int16 _data ;
        public Int16 Data
        {
            get { return _data; }
            set
            {
                _data = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Color"));
                    PropertyChanged(this, new PropertyChangedEventArgs("Title"));
                }
            }
        }

        public string Color 
        {
            get
            {
                // Only codes 0 to 3 get their own color; any other value, negative ones included,
                // gets the gray default.
                switch (_data)
                {
                    case 3: return "#CD2626";//整组故障
                    case 2: return "#F16522";//Buck故障
                    case 1: return "#EEEE00";//Boost故障
                    case 0: return "#7CCD7C";//正常
                    default: return "#CFCFCF";//未收到报文
                }
            }
        }

        private string _title;
        public string Title
        {
            get
            {
                switch (_data)
                {
                    case 3: return _title + ": 全故障";
                    case 2: return _title + ": Buck故障";
                    case 1: return _title + ": Boost故障";
                    case 0: return _title + ": 正常";
                    // Cases 0 to 3 treat a null title as empty, giving for example ": 正常", while
                    // the default case gives the bare title or "".
                    default: return _title ?? "";
                }
            }
            set
            {
                _title = value;
            }

        }
    }
}
