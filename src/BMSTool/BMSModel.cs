/*
 * Holds bindable display state for modules and warnings. Each class stores a raw byte code and
 * exposes a read-only property that maps the code to a text label or a color string. Setting the
 * byte raises PropertyChanged under the derived property's name rather than the byte's, so
 * bindings on the text refresh. Title, and Color on ModuleStatus, are plain properties that raise
 * no notification when changed.
 */
using SharpConfig;
using System.ComponentModel;
using System.Windows;

namespace BMSTool
{
    public class ModuleStatus : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _color;
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Volatile, so a read from another thread sees the latest written code; the setter uses no
        /// lock.
        /// </summary>
        private volatile byte _data;
        public byte Data
        {
            // Raises "Value", not "Data", so the label is re-read. For example, Data = 2 notifies
            // Value, which then returns "BUCK".
            set
            {
                _data = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
            get
            {
                return _data;
            }
        }

        private volatile byte _box_data;
        public byte BoxData
        {
            // Same pattern as Data, but it notifies "BoxValue" so the box label is recomputed.
            set
            {
                _box_data = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("BoxValue"));
            }
            get
            {
                return _box_data;
            }
        }

        public string Value
        {
            get
            {
                // Code 4 and every unlisted code return the same dash placeholder, so an unknown
                // code looks like code 4.
                switch (_data)
                {
                    case 0: return "STOP";
                    case 1: return "AUTO";
                    case 2: return "BUCK";
                    case 3: return "BOOST";
                    case 4: return "---------";
                    default: return "---------";
                }
            }
        }

        public string BoxValue
        {
            get
            {
                // Code 3 and any higher code share the dash placeholder.
                switch (_box_data)
                {
                    case 0: return "组间关闭";
                    case 1: return "组间放电";
                    case 2: return "组间充电";
                    case 3: return "---------";
                    default: return "---------";
                }
            }
        }
    }


    public class WarnStatus : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        //0: 正常, 1: 警告, 2: 未知
        private volatile byte _data;
        public byte Data
        {
            // Notifies only "Color", the one property derived from the code.
            set
            {
                _data = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Color"));
            }
            get
            {
                return _data;
            }
        }

        public string Color
        {
            get
            {
                // Any code above 2 falls back to the same color string as code 2.
                switch (_data)
                {
                    case 0: return "#7CCD7C";
                    case 1: return "#CD2626";
                    case 2: return "#CFCFCF";
                    default: return "#CFCFCF";
                }
            }
        }
    }

} //end of namespace
