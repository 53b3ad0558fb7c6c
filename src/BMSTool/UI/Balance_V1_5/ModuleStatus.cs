/*
 * Stores one module's balancing byte and an inter-box switch byte, and turns them into display
 * text plus one colour built from both. Setting Data or BoxData writes a volatile field and raises
 * change notifications. BoxData is first reduced to a summary code, so BoxValue and Color read
 * that code rather than the raw byte.
 */
using System.ComponentModel;
using System.Linq;

namespace BMSTool.UI.Balance_V1_5
{
    public class ModuleStatus : INotifyPropertyChanged
    {
        public string Title { get; set; }

        private volatile byte _data;
        /// <summary>
        /// Raises Value and Color but not BoxValue, which depends only on BoxData.
        /// </summary>
        public byte Data { 
            get => _data;
            set
            {
                _data = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Color"));
            }
        }

        private volatile byte _box_data;
        public byte BoxData
        {
            get => _box_data;
            set
            {
                _box_data = value;
                // Index 0 reads the low nibble and index 1 the high nibble; 0xFF marks both
                // switches as not received.
                INTER_BALANCE_SWITCH[] switches = new INTER_BALANCE_SWITCH[2];
                for (byte i = 0; i < switches.Length; i++)
                {
                    if(_box_data == 0xFF)
                    {
                        switches[i] = INTER_BALANCE_SWITCH.NO_RECV;
                    }
                    else
                    {
                        // For 0x20, switch 0 gets 0 (CLOSE) and switch 1 gets 2 (OPEN).
                        byte status = (byte)((_box_data >> (4 * i)) & 0xF);
                        if (status == 0x0) switches[i] = INTER_BALANCE_SWITCH.CLOSE;
                        else if (status == 0x01 || status == 0x02) switches[i] = INTER_BALANCE_SWITCH.OPEN;
                        else switches[i] = INTER_BALANCE_SWITCH.NOT_USED;
                    }
                }

                // Priority is OPEN, then CLOSE, then NOT_USED, so 0x20 yields 0x01; 0xFF remains
                // only when the raw byte was 0xFF.
                if (switches.Contains(INTER_BALANCE_SWITCH.OPEN))
                    _boxSwitch = 0x01;
                else if (switches.Contains(INTER_BALANCE_SWITCH.CLOSE))
                    _boxSwitch = 0x00;
                else if (switches.Contains(INTER_BALANCE_SWITCH.NOT_USED))
                    _boxSwitch = 0x02;
                else _boxSwitch = 0xFF;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BoxValue"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Color"));
            }
        }

        public string Value => _data switch
        {
            0x00 => "均衡关闭",
            0x01 => "均衡打开",
            0xFF => "---------",
            _ => "---------"
        };

        private volatile byte _boxSwitch;

        public string BoxValue => _boxSwitch switch
        {
            0x00 => "箱间关闭",
            0x01 => "箱间打开",
            0x02 => "无效",
            0xFF => "---------",
            _ => "---------"
        };

        /// <summary>
        /// Bitwise AND of both codes: 0x01 &amp; 0x01 gives 1, 0x01 &amp; 0x00 gives 0, and 0xFF
        /// &amp; 0x02 gives 2, which falls to the default colour.
        /// </summary>
        public string Color => (_data & _boxSwitch) switch
        {
            0 => "#6699FF",
            1 => "#7CCD7C",
            0xFF => "#CFCFCF",
            _ => "#CFCFCF"
        };

        public InterBalanceStatus[] InterBalncHitch { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
