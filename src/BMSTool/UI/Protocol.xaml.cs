/*
 * Holds one row of monitor data as seven string properties, each a plain read-write wrapper over
 * its own private field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Microsoft.Win32;
using Microsoft.VisualBasic;

namespace BMSTool.UI
{
    /// <summary>
    /// Values are stored exactly as assigned, with no parsing, validation or change notification,
    /// so callers must format each value before setting it.
    /// </summary>
    public class UartMonitorClass
    {
        /// <summary>
        /// Every field stays null until its property is set, so a partly filled row reads null for
        /// the rest.
        /// </summary>
        private string _Num;
        private string _Channel;
        private string _Time;
        private string _Direction;
        private string _Status;
        private string _Length;
        private string _Data;
        public string Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        public string Channel
        {
            get { return _Channel; }
            set { _Channel = value; }
        }
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        public string Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

    }
}
