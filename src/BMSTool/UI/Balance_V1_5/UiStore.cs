/*
 * Holds the view-model objects for a balance display. Three status classes turn a raw numeric code
 * into a color string and a labelled title. Setting Data on any of them raises PropertyChanged for
 * Color and Title, so bound views re-read both derived values. BalanceInfoMap builds the warning
 * and cell-voltage parameter arrays when it is constructed, loading the warnings from two ini
 * files, and keeps status arrays in static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace BMSTool.UI.Balance_V1_5 {
	/// <summary>
	/// Data is the only member that raises notifications, so the status code must be written
	/// through it for a view to refresh.
	/// </summary>
	public class BalanceStatus : INotifyPropertyChanged {
		public short Data {
			get {
				return this._data;
			}
			set {
				this._data = value;
				// The handler is copied to a local before the null check, so an unsubscribe on
				// another thread between the check and the call cannot leave a null delegate to
				// invoke.
				PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
				if(propertyChangedEventHandler != null) {
					propertyChangedEventHandler(this, new PropertyChangedEventArgs("Color"));
					propertyChangedEventHandler(this, new PropertyChangedEventArgs("Title"));
				}
			}
		}
		public string Color {
			get {
				string result;
				// Several codes share a color: 4 through 8 share one, 2 and 9 share one, and 3 and
				// 10 share one. Code 0 and any value outside 0..10 get the same default.
				switch(this._data) {
					case 0:
						result = "#CFCFCF";
						break;
					case 1:
						result = "#CD2626";
						break;
					case 2:
						result = "#F16522";
						break;
					case 3:
						result = "#EEEE00";
						break;
					case 4:
						result = "#7CCD7C";
						break;
					case 5:
						result = "#7CCD7C";
						break;
					case 6:
						result = "#7CCD7C";
						break;
					case 7:
						result = "#7CCD7C";
						break;
					case 8:
						result = "#7CCD7C";
						break;
					case 9:
						result = "#F16522";
						break;
					case 10:
						result = "#EEEE00";
						break;
					default:
						result = "#CFCFCF";
						break;
				}
				return result;
			}
		}
		public string Title {
			get {
				string result;
				switch(this._data) {
					case 0:
						result = this._title + ": 未使用";
						break;
					case 1:
						result = this._title + ": 全故障";
						break;
					case 2:
						result = this._title + ": 下传故障";
						break;
					case 3:
						result = this._title + ": 上传故障";
						break;
					case 4:
						result = this._title + ": 正常";
						break;
					case 5:
						result = this._title + ": 关闭";
						break;
					case 6:
						result = this._title + ": 下传";
						break;
					case 7:
						result = this._title + ": 上传";
						break;
					case 8:
						result = this._title + ": 自动";
						break;
					case 9:
						result = this._title + ": 下传关闭故障";
						break;
					case 10:
						result = this._title + ": 上传关闭故障";
						break;
					default:
						// Outside 0..10 the bare label is returned, or an empty string if no label
						// was ever set.
						result = this._title ?? "";
						break;
				}
				return result;
			}
			// Setting the label raises no notification, so a bound view shows the new label only
			// after the next Data write.
			set {
				this._title = value;
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		private volatile short _data;
		private string _title;
	}
	public class Disconnection : INotifyPropertyChanged {
		public byte Data {
			get {
				return this._data;
			}
			set {
				this._data = value;
				PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
				if(propertyChangedEventHandler != null) {
					propertyChangedEventHandler(this, new PropertyChangedEventArgs("Title"));
					propertyChangedEventHandler(this, new PropertyChangedEventArgs("Color"));
				}
			}
		}
		/// <summary>
		/// Only codes 0 and 1 add a status suffix; any other code shows just the label.
		/// </summary>
		public string Title {
			get {
				string result;
				switch(this._data) {
					case 0:
						result = this._title + ": 正常";
						break;
					case 1:
						result = this._title + ": 断线";
						break;
					default:
						result = this._title ?? "";
						break;
				}
				return result;
			}
			set {
				this._title = value;
			}
		}
		public string Color {
			get {
				string result;
				switch(this._data) {
					case 0:
						result = "#7CCD7C";
						break;
					case 1:
						result = "#CD2626";
						break;
					// Code 2 has its own case but yields the same color as the default.
					case 2:
						result = "#CFCFCF";
						break;
					default:
						result = "#CFCFCF";
						break;
				}
				return result;
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		private volatile byte _data;
		private string _title;
	}
	public class InterBalanceStatus : INotifyPropertyChanged {
		public byte Data {
			get {
				return this._data;
			}
			set {
				this._data = value;
				// Bits 4 to 6 become faultValue and bits 0 and 1 become normalValue; bits 2, 3 and
				// 7 are ignored. Example: Data 37 gives faultValue (37 & 112) >> 4 = 2 and
				// normalValue 37 & 3 = 1.
				this.faultValue = (byte)((this._data & 112) >> 4);
				this.normalValue = (byte)(this._data & 3);
				PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
				if(propertyChangedEventHandler != null) {
					propertyChangedEventHandler(this, new PropertyChangedEventArgs("Color"));
					propertyChangedEventHandler(this, new PropertyChangedEventArgs("Title"));
				}
			}
		}
		public string baseTitle {
			get {
				return this.base_title;
			}
			set {
				this.base_title = value;
			}
		}
		public string Color {
			get {
				string result;
				// The check for 255 comes first because 255 would otherwise decode as faultValue 7
				// and show as a fault.
				if(this._data == 255) {
					result = "#CFCFCF";
				}
				else if(this.faultValue > 0) {
					result = "#CD2626";
				}
				else {
					result = "#7CCD7C";
				}
				return result;
			}
		}
		public string Title {
			get {
				string result;
				if(this._data == 255) {
					// Returns whatever _title holds: either a value set from outside or the text
					// left by an earlier read in the fault branch.
					result = this._title;
				}
				else if(this.faultValue > 0) {
					// The fault text is rebuilt into _title, so it persists and is what a later
					// Data of 255 will show. Each set fault bit appends baseTitle plus its own
					// suffix with no separator between them. For example, faultValue 3 yields the
					// bit 0 text followed directly by the bit 1 text.
					this._title = "";
					if((this.faultValue & 1) == 1) {
						this._title = this.baseTitle + " 充电故障";
					}
					if((this.faultValue >> 1 & 1) == 1) {
						this._title = this._title + this.baseTitle + " 放电故障";
					}
					if((this.faultValue >> 2 & 1) == 1) {
						this._title = this._title + this.baseTitle + " 关闭故障";
					}
					result = this._title;
				}
				else {
					// The two-bit mask limits normalValue to 0..3.
					switch(this.normalValue) {
						case 0:
							result = this.baseTitle + " 均衡关闭";
							break;
						case 1:
							result = this.baseTitle + " 放电均衡";
							break;
						case 2:
							result = this.baseTitle + " 充电均衡";
							break;
						case 3:
							result = this.baseTitle + " 无效";
							break;
						default:
							result = this.baseTitle ?? "";
							break;
					}
				}
				return result;
			}
			set {
				this._title = value;
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		private volatile byte _data;
		private volatile byte faultValue;
		private volatile byte normalValue;
		private string _title;
		private string base_title;
	}
	/// <summary>
	/// Constructing this class reads static state (SELECTED_MODULE_ID and the slave board table),
	/// so those must be ready first.
	/// </summary>
	public class BalanceInfoMap {
		public BalanceInfoMap() {
			this.InitializeWarnInfo();
			this.Initail_Voltage();
		}
		private void InitializeWarnInfo() {
			string ini_file = G.SOFTWARE_DIR + "BalanceV15_Query.ini";
			string ini_file2 = G.SOFTWARE_DIR + "BalanceV15_WarnBitMap.ini";
			Dictionary<string, uint> catalog_dict = CONFIG_FILE.Master_Config_Load_MainUiCatalog(ini_file);
			List<Parameter>[] resultPara = CONFIG_FILE.Master_Config_load_MainUiPara(ini_file, catalog_dict);
			Dictionary<string, uint> catalog_dict2 = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(ini_file2);
			List<Parameter>[] resultPara2 = CONFIG_FILE.Master_Config_load_MainUiParaBitMap(ini_file2, catalog_dict2);
			// Only slot 1 of each loaded parameter array is used.
			List<Parameter> warnParaList = resultPara[1];
			List<Parameter> warnBitList = resultPara2[1];
			BalanceInfoMap.balance_errors = new Parameter[warnParaList.Count];
			this.warn = new UiWarnRankParameter[warnBitList.Count];
			// Every entry starts with its own Variable holding "NO_RECV". Entries at or beyond
			// WarnRegister keep that value and their default Addr, Cluster and Value.
			for(int i = 0; i < warnParaList.Count; i++) {
				BalanceInfoMap.balance_errors[i] = new Parameter();
				BalanceInfoMap.balance_errors[i].Data = new Variable<string>();
				BalanceInfoMap.balance_errors[i].Data.Value = "NO_RECV";
			}
			int warnTitleIndex = 0;
			int j = 0;
			// WarnRegister must not exceed the number of query entries, because j indexes both
			// balance_errors and warnParaList.
			while(j < catalog_dict2["WarnRegister"]) {
				BalanceInfoMap.balance_errors[j].Addr = warnParaList[j].Addr;
				BalanceInfoMap.balance_errors[j].Cluster = warnParaList[j].Cluster;
				BalanceInfoMap.balance_errors[j].Value = warnParaList[j].Value;
				if(catalog_dict2.ContainsKey("WarnGroup" + j.ToString() + "NUM")) {
					// warnTitleIndex runs across all groups, so the NUM values together must not exceed
					// the bit-map entries. A group without a NUM key gets no warnings but still copies
					// Addr, Cluster and Value.
					for(int k = 0; k < catalog_dict2["WarnGroup" + j.ToString() + "NUM"]; k++) {
						// The same Data variable of register j is passed for all three references.
						// As a result, every warning bit in group j reads one register value, and
						// the bit position comes from the bit-map entry's Value.
						REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER(warnBitList[warnTitleIndex].Title, ref this.warn[warnTitleIndex], Convert.ToUInt32(warnBitList[warnTitleIndex].Value), ref BalanceInfoMap.balance_errors[j].Data, ref BalanceInfoMap.balance_errors[j].Data, ref BalanceInfoMap.balance_errors[j].Data);
						warnTitleIndex++;
					}
				}
				j++;
			}
		}
		public void Initail_Voltage() {
			// The array size is fixed when the object is built, from the cell count of the module
			// selected at that time. Changing SELECTED_MODULE_ID later does not resize it.
			this.cell = new UiParameter<ushort>[SLAVE_GLOBAL_INFO.slaveBoard[BalanceV15_Info_Show.SELECTED_MODULE_ID].cellNumber];
			try {
				ulong num = 0uL;
				while(num < (ulong)this.cell.Length) {
					// Titles are numbered from 1: num 0 gives "电池1".
					string title = "电池" + (num + 1uL).ToString();
					// The data dictionary key is SELECTED_MODULE_ID + 1, while slaveBoard is
					// indexed by SELECTED_MODULE_ID itself. For example, module 0 reads
					// Dict_Bmu_Data[1].
					REGIST_DATABASEDATA_VARIABLE<ushort>.REGISTER_MAP_PARAMETER(title, "", ref this.cell[(int)num], ref DataApiClass.DataApi.Dict_Bmu_Data[BalanceV15_Info_Show.SELECTED_MODULE_ID + 1].Cell_Vol[(int)num]);
					num += 1uL;
				}
			}
			catch {
			}
		}
		public UiWarnRankParameter[] warn;
		public UiParameter<ushort>[] cell;
		/// <summary>
		/// Only inter_balance_statues (two slots) and balance_disconnections (DISCONNECTION_NUMBER
		/// slots) are allocated here, and their elements are null until filled. The other static
		/// arrays are left null.
		/// </summary>
		public static volatile ModuleStatus[] balance_modules;
		public static volatile InterBalanceStatus[] inter_balance_statues = new InterBalanceStatus[2];
		public static volatile Parameter[] balance_errors;
		public static volatile Disconnection[] balance_disconnections = new Disconnection[BalanceV15_Info_Show.DISCONNECTION_NUMBER];
		public static volatile ModuleTemp[] balance_temps;
		public static volatile BalanceStatus[] balance_status;
	}
}
