/*
 * Holds one record of CAN monitor data as ten string properties, each backed by its own private
 * field, storing values exactly as assigned without conversion or validation.
 */
namespace BMSTool.UI
{
    public class CanMonitorClass
    {
        /// <summary>
        ///ID,Channel,Time,Direction,Status,CanId,CanType,CanFormat,Length,Data
        /// </summary>
        private string _NID;
        private string _NChannel;
        private string _NTime;
        private string _NDirection;
        private string _NStatus;
        private string _NCanId;
        private string _NCanType;
        private string _NCanFormat;
        /// <summary>
        /// Length is kept as text, and nothing here checks that it agrees with Data.
        /// </summary>
        private string _NLength;
        private string _NData;
        /// <summary>
        /// Each property only passes through to its field, and setting one raises no change
        /// notification.
        /// </summary>
        public string ID { get => _NID; set => _NID = value; }
        public string Channel { get => _NChannel; set => _NChannel = value; }
        public string Time { get => _NTime; set => _NTime = value; }
        public string Direction { get => _NDirection; set => _NDirection = value; }
        public string Status { get => _NStatus; set => _NStatus = value; }
        public string CanId { get => _NCanId; set => _NCanId = value; }
        public string CanType { get => _NCanType; set => _NCanType = value; }
        public string CanFormat { get => _NCanFormat; set => _NCanFormat = value; }
        public string Length { get => _NLength; set => _NLength = value; }
        public string Data { get => _NData; set => _NData = value; }
    }
}
