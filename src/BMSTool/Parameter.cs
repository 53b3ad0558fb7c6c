/*
 * Describes one parameter with display text, device addressing and scaling fields, and exposes
 * IsEnabled, Value and Success as observable properties whose setters raise PropertyChanged only
 * when the stored value actually changes.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;

namespace BMSTool
{
	public class Parameter : INotifyPropertyChanged
	{
		#region Field	
		private string _isEnabled;
		/// <summary>
		/// Starts at 1 instead of the decimal default of 0.
		/// </summary>
		private decimal _factor = 1;
		private string _value;
		private Nullable<bool> _success;
		#endregion

		#region Property
		public Variable<string> Data;

		public string Title { get; set; }
		public string Group { get; set; }
		public string Description { get; set; }
		public string Unit { get; set; }
		public string EnglishTitle { get; set; }
		/// <summary>
		/// LANG_ID 0 gives Title; any other value gives EnglishTitle, or Title when EnglishTitle is
		/// null.
		/// </summary>
		public string Name { get { return G.LANG_ID == 0 ? Title : EnglishTitle ?? Title; } }
        public string IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                // An equal string returns early, so listeners hear nothing on a repeated
                // assignment.
                if (_isEnabled == value) return;
                _isEnabled = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsEnabled"));
            }
        }

       
		public string Property { get; set; }
		public UInt32 Cluster { get; set; }
		public UInt32 Addr { get; set; }
		public bool HexFlag { get; set; }
		public decimal Factor { get { return _factor; } set { _factor = value; } }
		public decimal Offset { get; set; }
		public string RerNum { get; set; }
		public byte deviceId { get; set; }
		public string cmdCode { get; set; }

		#region valChangeFlg
		public string Value {
            get { return _value; }
            set
            {
                if (_value == value) return;

                _value = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
		}

		#endregion
 
		public Nullable<bool> Success
		{
			get { return _success; }
			set {
                // Nullable comparison treats null as equal to null but distinct from false, so
                // going from null to false still raises a notification.
                if (_success == value) return;
                _success = value; 
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Success"));

            }
		}

		#endregion
		#region Event
		/// <summary>
		/// Each argument carries the changed property's name as a string.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
}
