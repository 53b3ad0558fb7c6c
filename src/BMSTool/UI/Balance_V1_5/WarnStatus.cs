/*
 * Holds one warning byte and exposes only a colour for it, so setting Data notifies Color alone.
 */
using System.ComponentModel;

namespace BMSTool.UI.Balance_V1_5
{
    public class WarnStatus : INotifyPropertyChanged
    {
        public string Title { get; set; }

        private volatile byte _data;
        public byte Data
        {
            get => _data;
            set
            {
                _data = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Color"));
            }
        }

        /// <summary>
        /// Only 0x00 and 0x01 have their own colours; any other byte, such as 0xFF, takes the
        /// default.
        /// </summary>
        public string Color => _data switch
        {
            0x00 => "#7CCD7C",
            0x01 => "#CD2626",
            _ => "#CFCFCF"
        };

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
