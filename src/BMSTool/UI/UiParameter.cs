using System;
using System.ComponentModel;

namespace BMSTool
{
    /// <summary>
    /// Bindable view of one Variable: Title and Unit, plus Value/Color raised whenever the variable changes.
    /// Subclasses define Value (and Color) from the variable.
    /// </summary>
    public class UiSingleParameter<T> : INotifyPropertyChanged
    {
        protected Variable<T> _data;
        public string Title { get; set; }
        public string Unit { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        public UiSingleParameter(Variable<T> data)
        {
            _data = data;
            if (_data != null)
                _data.PropertyChanged += _value_PropertyChanged;
        }

        protected void _value_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                PropertyChanged(this, new PropertyChangedEventArgs("Color"));
            }
        }

        protected static ulong Num(string s)
        {
            ulong v;
            return ulong.TryParse(s, out v) ? v : 0;
        }

        protected static string BitColor(bool set) { return set ? "#CD2626" : "#7CCD7C"; }

        public override string ToString()
        {
            System.Reflection.PropertyInfo p = GetType().GetProperty("Value");
            return Title + " " + (p == null ? null : p.GetValue(this, null)) + Unit;
        }
    }

    /// <summary>The variable's value itself, with a title and unit.</summary>
    public class UiParameter<T> : UiSingleParameter<T>
    {
        public UiParameter(Variable<T> data) : base(data) { }
        public T Value { get { return _data.Value; } }
    }

    /// <summary>One bit of a 64-bit status word (1 = set).</summary>
    public class UiUlongParameter : UiSingleParameter<ulong>
    {
        int _bit;
        public UiUlongParameter(Variable<ulong> data, uint bit) : base(data) { _bit = (int)bit; }
        public int Value { get { return (int)((_data.Value >> _bit) & 1); } }
        public string Color { get { return BitColor(Value != 0); } }
    }

    /// <summary>Two bits of a 16-bit status word: bit a gives 1, bit b gives 2.</summary>
    public class UiUlongTwoParameter : UiSingleParameter<ushort>
    {
        int _a, _b;
        public UiUlongTwoParameter(Variable<ushort> data, uint a, uint b) : base(data) { _a = (int)a; _b = (int)b; }
        public int Value { get { return ((_data.Value >> _a) & 1) | (((_data.Value >> _b) & 1) << 1); } }
        public string Color { get { return BitColor(Value != 0); } }
    }

    /// <summary>A bit of three warn registers: third level (or the only register) is ERROR, second ALARM, first WARNING.</summary>
    public class UiWarnRankParameter : warnRankParameter
    {
        public UiWarnRankParameter(Variable<string> first, Variable<string> second, Variable<string> third, uint bit)
            : base(third, second, first, bit) { }
    }

    /// <summary>Backup-power ranking: bit l1 of level 1 is WARNING, bit l2 of level 2 ALARM, bit l2 of level 3 ERROR.</summary>
    public class PowerWarnRankParameter : UiSingleParameter<string>
    {
        int _l1, _l2;
        Variable<string> _w2, _w3;
        public PowerWarnRankParameter(Variable<string> w1, Variable<string> w2, Variable<string> w3, uint l1, uint l2) : base(w1)
        {
            _l1 = (int)l1; _l2 = (int)l2; _w2 = w2; _w3 = w3;
            _w2.PropertyChanged += _value_PropertyChanged;
            _w3.PropertyChanged += _value_PropertyChanged;
        }
        public STATE_COLOR_TYPE Value
        {
            get
            {
                if (((Num(_w3.Value) >> _l2) & 1) == 1) return STATE_COLOR_TYPE.STATE_ERROR;
                if (((Num(_w2.Value) >> _l2) & 1) == 1) return STATE_COLOR_TYPE.STATE_ALARM;
                if (((Num(_data.Value) >> _l1) & 1) == 1) return STATE_COLOR_TYPE.STATE_WARNING;
                return STATE_COLOR_TYPE.STATE_NORMAL;
            }
        }
    }

    /// <summary>A switch/state byte held as text (MOS states): the text itself, red when non-zero.</summary>
    public class UiWarnByte : UiSingleParameter<string>
    {
        public UiWarnByte(Variable<string> data) : base(data) { }
        public string Value { get { return _data.Value; } }
        public string Color { get { return BitColor(Num(_data.Value) != 0); } }
    }

    /// <summary>One bit of the slave communication word (lost frames: bit 12).</summary>
    public class CorrespondingLooseFrame : UiSingleParameter<string>
    {
        int _bit;
        public CorrespondingLooseFrame(Variable<string> data, int bit) : base(data) { _bit = bit; }
        public string Value { get { return ((Num(_data.Value) >> _bit) & 1).ToString(); } }
        public string Color { get { return BitColor(Value == "1"); } }
    }

    /// <summary>One bit of the slave communication word (timeout: bit 11).</summary>
    public class CorrespondingOverTime : CorrespondingLooseFrame
    {
        public CorrespondingOverTime(Variable<string> data, int bit) : base(data, bit) { }
    }

    /// <summary>The connection-line warn word as read.</summary>
    public class ConnectionAndSimpleWarn : UiSingleParameter<string>
    {
        public ConnectionAndSimpleWarn(Variable<string> data) : base(data) { }
        public string Value { get { return _data.Value; } }
        public string Color { get { return BitColor(Num(_data.Value) != 0); } }
    }

    /// <summary>Builds the Ui* view of a data-base variable.</summary>
    public class REGIST_DATABASEDATA_VARIABLE<T>
    {
        public static void REGISTER_MAP_PARAMETER<V>(string title, string unit, ref UiParameter<V> para, ref Variable<V> data)
        {
            para = new UiParameter<V>(data) { Title = title, Unit = unit };
        }

        public static void REGISTER_MAP_PARAMETER(string title, ref UiWarnRankParameter para, uint bit, ref Variable<string> first, ref Variable<string> second, ref Variable<string> third)
        {
            para = new UiWarnRankParameter(first, second, third, bit) { Title = title };
        }

        public static void REGISTER_MAP_PARAMETER(string title, ref PowerWarnRankParameter para, uint level1Bit, uint level2Bit, ref Variable<string> w1, ref Variable<string> w2, ref Variable<string> w3)
        {
            para = new PowerWarnRankParameter(w1, w2, w3, level1Bit, level2Bit) { Title = title };
        }

        public static void REGISTER_MAP_PARAMETER(string title, ref UiUlongParameter para, uint bit, ref Variable<ulong> data)
        {
            para = new UiUlongParameter(data, bit) { Title = title };
        }

        public static void REGISTER_MAP_PARAMETER(string title, ref UiUlongTwoParameter para, uint a, uint b, ref Variable<ushort> data)
        {
            para = new UiUlongTwoParameter(data, a, b) { Title = title };
        }

        public static void REGISTER_MAP_PARAMETER(string title, ref UiWarnByte para, ref Variable<string> data)
        {
            para = new UiWarnByte(data) { Title = title };
        }
    }
}
