/*
 * Derives a four-level state and color from one bit position, m_offset, in three string-valued
 * variables. They are checked in the order _data, _data1, _data2, and the first one with the bit
 * set decides. The constructor hooks _value_PropertyChanged to all three variables.
 */
using System.Windows;
using System;
using BMSTool.UI;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;

namespace BMSTool
{
    public class warnRankParameter : UiSingleParameter<String>
    {
        UInt32 m_offset;
        Variable<string> _data1;
        Variable<string> _data2;
        public warnRankParameter(Variable<string> Data, Variable<string> Data1, Variable<string> Data2, UInt32 offset)
            : base(Data)
        {
            _data = Data;
            _data1 = Data1;
            _data2 = Data2;
            m_offset = offset;
            _data.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_value_PropertyChanged);
            _data1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_value_PropertyChanged);
            _data2.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_value_PropertyChanged);

        }
        public STATE_COLOR_TYPE Value
        {
            get
            {
                // Convert.ToInt32 parses each value as decimal text; a null string gives 0 and
                // non-numeric text throws FormatException.
                Int32 dr = Convert.ToInt32(_data.Value);
                Int32 dr1 = Convert.ToInt32(_data1.Value);
                Int32 dr2 = Convert.ToInt32(_data2.Value);
                // Example with offset 2: values "0", "4" and "4" give STATE_ALART, because bit 2
                // is clear in _data but set in _data1. The shift count is masked to its low five
                // bits, so offset 33 tests bit 1.
                if (((dr >> (Int32)m_offset) & 1) == 1)
                    return STATE_COLOR_TYPE.STATE_ERROR;
                else if (((dr1 >> (Int32)m_offset) & 1) == 1)
                    return STATE_COLOR_TYPE.STATE_ALART;
                else if (((dr2 >> (Int32)m_offset) & 1) == 1)
                    return STATE_COLOR_TYPE.STATE_WARNING;
                else
                    return STATE_COLOR_TYPE.STATE_NORMAL;
            }

        }
        public string Color
        {
            get
            {
                // Value never returns STATE_INITIAL, so only the other four colors appear.
                switch (Value)
                {
                    case STATE_COLOR_TYPE.STATE_INITIAL: return "#CFCFCF";
                    case STATE_COLOR_TYPE.STATE_NORMAL: return "#7CCD7C";
                    case STATE_COLOR_TYPE.STATE_WARNING: return "#FFFF00";
                    case STATE_COLOR_TYPE.STATE_ERROR: return "#CD2626";
                    case STATE_COLOR_TYPE.STATE_ALART: return "#F16522";
                    default: return "#CFCFCF";
                }
            }
        }
    }
}
