/*
 * Drives writing and form filling for the product parameters of FrmProduct. The set-all handler
 * replays the click handlers of the individual parameter buttons in a fixed order, with pauses
 * between them. It starts only when both serial write queues on the parent form's port are empty;
 * otherwise it empties those queues. CopyParameter2Textbox and the single-field CopyXxx methods
 * move values already held in static SerialUpgrade fields into the editable text boxes and combo
 * boxes. QuickSet picks one of two setup routines by BMS type and then records its arguments in
 * Main_Product_PublicValue statics.
 */
using PCMaster.Common;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace PCMaster
{
	public partial class FrmProduct : Form
	{
		/// <summary>
		/// Runs on the UI thread, so every Thread.Sleep below freezes the form. The opening 500 ms
		/// plus the 140 ms and 100 ms pauses add up to at least 5880 ms of blocking. Up to 1000 ms
		/// more is added when all ten optional buttons are visible.
		/// </summary>
		private void Btn_SetAll_Click(object sender, EventArgs e)
		{
			// Both queues must be empty to start. A click while either queue still holds entries
			// takes the else branch and empties them instead of adding more writes.
			bool flag = this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Count <= 0 && this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Count <= 0;
			if (flag)
			{
				// Set to false before the first click, so it already holds false while every
				// handler below runs.
				this.m_FatherFrm.setDefaultParam = false;
				Thread.Sleep(500);
				// Each PerformClick runs that button's Click handler synchronously. The order of
				// these calls is the order in which the handlers run, and the sleeps space them
				// apart.
				this.Btn_0x1800Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1802Data.PerformClick();
				// DoEvents processes pending window messages so the form can repaint and react
				// during the long sequence. It is called after about every second click, not after
				// each one.
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1804Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1806Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1808Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x180AData.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x180CData.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x180EData.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1810Data.PerformClick();
				Thread.Sleep(140);
				Thread.Sleep(140);
				this.Btn_0x1816Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1818Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x181CData.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x181EData.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1820Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1822Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1824Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1826Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1828Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1832Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1834Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1836Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x183FData.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1841Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x1843Data.PerformClick();
				Thread.Sleep(140);
				this.Btn_SetCadc.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_SetSCProtect.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1855Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x185CData.PerformClick();
				Thread.Sleep(140);
				this.Btn_0x1856Data.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_0x185AData.PerformClick();
				Thread.Sleep(140);
				this.Btn_SetLimitModule.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_SetActiveBalanceModule.PerformClick();
				Thread.Sleep(140);
				this.Btn_SetParallelModule.PerformClick();
				Application.DoEvents();
				Thread.Sleep(140);
				this.Btn_SetTCprotocol.PerformClick();
				Thread.Sleep(140);
				this.Btn_SetTTprotocol.PerformClick();
				Thread.Sleep(140);
				this.Btn_SetGolfCar.PerformClick();
				Thread.Sleep(140);
				this.Btn_SetOneLineComm.PerformClick();
				// From here to the end the spacing drops from 140 ms to 100 ms.
				Thread.Sleep(100);
				this.Btn_SetCapLearn.PerformClick();
				Application.DoEvents();
				// From here each optional setting is triggered only while its button is Visible,
				// and each is preceded by a 100 ms pause. Hidden buttons are skipped without any
				// delay.
				if (this.Btn_SetTempFaultProtect.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetTempFaultProtect.PerformClick();
				}
				if (this.Btn_SetSocCalibrate.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetSocCalibrate.PerformClick();
				}
				if (this.Btn_SetOverrunProtect.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetOverrunProtect.PerformClick();
				}
				if (this.Btn_SetWNTType.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetWNTType.PerformClick();
				}
				if (this.Btn_SetBacklightMode.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetBacklightMode.PerformClick();
				}
				if (this.Btn_SetOffScreenTime.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetOffScreenTime.PerformClick();
				}
				if (this.Btn_SetShutdownTime.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetShutdownTime.PerformClick();
				}
				if (this.Btn_SetBuzzerSwitch.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetBuzzerSwitch.PerformClick();
				}
				if (this.Btn_SetBackBrightness.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetBackBrightness.PerformClick();
				}
				if (this.Btn_SetBroadcastLanguages.Visible)
				{
					Thread.Sleep(100);
					this.Btn_SetBroadcastLanguages.PerformClick();
				}
				Thread.Sleep(100);
				// This last step runs whichever optional buttons were shown.
				this.Btn_SetBTName.PerformClick();
			}
			else
			{
				// Emptying both queues drops every pending write, and no set-all sequence starts
				// on this click. A further click, once the queues are empty, is needed to run it.
				this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Clear();
				this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Clear();
			}
		}
		/// <summary>
		/// Fills the editable controls from the static SerialUpgrade fields. Most blocks copy only
		/// when IsLabelTextExist is true for the label and IsTextBoxExist or IsComboBoxExist is
		/// false for the target control. The blocks from ClientId onward test the label alone, so
		/// they overwrite whatever the control holds.
		/// </summary>
		private void CopyParameter2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_BoardNo) && !this.IsTextBoxExist(this.tB_BoardNo))
			{
				this.tB_BoardNo.Text = SerialUpgrade.m_boardno;
			}
			if (this.IsLabelTextExist(this.lbl_SampleResistor) && !this.IsTextBoxExist(this.tB_SampleResistor))
			{
				this.tB_SampleResistor.Text = SerialUpgrade.m_strSampRes;
			}
			if (this.IsLabelTextExist(this.lbl_RateCap) && !this.IsTextBoxExist(this.tB_RateCap))
			{
				this.tB_RateCap.Text = SerialUpgrade.m_strRatedAh;
			}
			if (this.IsLabelTextExist(this.lbl_ActCap) && !this.IsTextBoxExist(this.tB_ActCap))
			{
				this.tB_ActCap.Text = SerialUpgrade.m_strActualAh;
			}
			if (this.IsLabelTextExist(this.lbl_ChgTotalAh) && !this.IsTextBoxExist(this.tB_ChgTotalAh))
			{
				this.tB_ChgTotalAh.Text = SerialUpgrade.m_strChgTotalAh;
			}
			if (this.IsLabelTextExist(this.lbl_DisTotalAh) && !this.IsTextBoxExist(this.tB_DisTotalAh))
			{
				this.tB_DisTotalAh.Text = SerialUpgrade.m_strDisChgTotalAh;
			}
			if (this.IsLabelTextExist(this.lbl_WaveCurrent) && !this.IsTextBoxExist(this.tB_WaveCurrent))
			{
				this.tB_WaveCurrent.Text = SerialUpgrade.m_strCurrentWave;
			}
			if (this.IsLabelTextExist(this.lbl_LimitCurrent) && !this.IsTextBoxExist(this.tb_LimitCurrent))
			{
				this.tb_LimitCurrent.Text = SerialUpgrade.m_strLimitCurrentValue;
			}
			if (this.IsLabelTextExist(this.lbl_SOC) && !this.IsTextBoxExist(this.tB_SOC))
			{
				// SOC is the one value taken from the label's own text, through
				// GetNumberPartFromString, rather than from a SerialUpgrade field.
				this.tB_SOC.Text = this.GetNumberPartFromString(this.lbl_SOC.Text);
			}
			if (this.IsLabelTextExist(this.lbl_HeatStartTemp) && !this.IsTextBoxExist(this.tB_HeatStartTemp))
			{
				this.tB_HeatStartTemp.Text = SerialUpgrade.m_strHeatOn;
			}
			if (this.IsLabelTextExist(this.lbl_HeatEndTemp) && !this.IsTextBoxExist(this.tB_HeatEndTemp))
			{
				this.tB_HeatEndTemp.Text = SerialUpgrade.m_strHeatOff;
			}
			if (this.IsLabelTextExist(this.lbl_SelfConsumption) && !this.IsTextBoxExist(this.tB_SelfConsumption))
			{
				this.tB_SelfConsumption.Text = SerialUpgrade.m_strSelfConsumption;
			}
			if (this.IsLabelTextExist(this.lbl_FanStartTemp) && !this.IsTextBoxExist(this.tB_FanStartTemp))
			{
				this.tB_FanStartTemp.Text = SerialUpgrade.m_strFanOnTemp;
			}
			// Only the first voltage box is tested, but all three are filled together. The three
			// temperature boxes below work the same way.
			if (this.IsLabelTextExist(this.lbl_SampleVoltNum1) && !this.IsTextBoxExist(this.tB_SampleVoltNum1))
			{
				this.tB_SampleVoltNum1.Text = SerialUpgrade.m_strBmu1CellNum;
				this.tB_SampleVoltNum2.Text = SerialUpgrade.m_strBmu2CellNum;
				this.tB_SampleVoltNum3.Text = SerialUpgrade.m_strBmu3CellNum;
			}
			if (this.IsLabelTextExist(this.lbl_SampleTempNum1) && !this.IsTextBoxExist(this.tB_SampleTempNum1))
			{
				this.tB_SampleTempNum1.Text = SerialUpgrade.m_strBmu1TempNum;
				this.tB_SampleTempNum2.Text = SerialUpgrade.m_strBmu2TempNum;
				this.tB_SampleTempNum3.Text = SerialUpgrade.m_strBmu3TempNum;
			}
			if (this.IsLabelTextExist(this.lbl_SleepTime) && !this.IsComboBoxExist(this.cB_SleepTime))
			{
				// An exact string match with this literal selects item 0. Any other text clears
				// the selection with -1 and then puts the raw string into the editable text, so a
				// value that is not in the list still shows.
				if (SerialUpgrade.m_strSleepTime == "655350")
				{
					this.cB_SleepTime.SelectedIndex = 0;
				}
				else
				{
					this.cB_SleepTime.SelectedIndex = -1;
					this.cB_SleepTime.Text = SerialUpgrade.m_strSleepTime;
				}
			}
			if (this.IsLabelTextExist(this.lbl_CapFading) && !this.IsTextBoxExist(this.tB_CapFading))
			{
				this.tB_CapFading.Text = SerialUpgrade.m_strCapFading;
			}
			if (this.IsLabelTextExist(this.lbl_SCProtect) && !this.IsComboBoxExist(this.cB_SCProtect))
			{
				// The cached value is cast straight to an index with no range check. A value
				// outside the item list makes the ComboBox SelectedIndex setter throw
				// ArgumentOutOfRangeException.
				this.cB_SCProtect.SelectedIndex = (int)SerialUpgrade.m_strScProtect;
			}
			if (this.IsLabelTextExist(this.lbl_Cadc) && !this.IsComboBoxExist(this.cB_Cadc))
			{
				this.cB_Cadc.SelectedIndex = (int)SerialUpgrade.m_strCadc;
			}
			if (this.IsLabelTextExist(this.lbl_BuzzerAlarm) && !this.IsComboBoxExist(this.cB_BuzzerAlarm))
			{
				this.cB_BuzzerAlarm.SelectedIndex = (int)SerialUpgrade.m_strBuzzerAlarm;
			}
			if (this.IsLabelTextExist(this.lbl_BatteryType) && !this.IsComboBoxExist(this.cB_BatteryType))
			{
				this.cB_BatteryType.SelectedIndex = (int)SerialUpgrade.m_strBatteryTypeIndex;
			}
			if (this.IsLabelTextExist(this.lbl_KeyLogic) && !this.IsComboBoxExist(this.cB_KeyControl))
			{
				this.cB_KeyControl.SelectedIndex = (int)SerialUpgrade.m_strKeyLogicIndex;
			}
			if (this.IsLabelTextExist(this.lbl_InverterBrand) && !this.IsComboBoxExist(this.cB_InverterBrand))
			{
				// A stored index of 255 is replaced by the index of the last list item, and the
				// replacement is written back to the static field, so later reads see it. For
				// example, with 12 items it becomes 11.
				if (SerialUpgrade.m_strInverterIndex == 255) SerialUpgrade.m_strInverterIndex = this.cB_InverterBrand.Items.Count - 1;
				// The index is turned into the brand name in the current language (FrmMain.m_lang)
				// and then back into a combo index, so the combo's order need not match
				// InverterBrandList. Nothing is selected when the list is null or not longer than
				// the index.
				if (this.InverterBrandList != null && this.InverterBrandList.Length > SerialUpgrade.m_strInverterIndex) this.cB_InverterBrand.SelectedIndex = this.getCB_InverterBrandIndex(this.getInverterBrandName(SerialUpgrade.m_strInverterIndex, FrmMain.m_lang));
			}
			if (this.IsLabelTextExist(this.lbl_InverterProtocol) && !this.IsComboBoxExist(this.cB_InverterProtocol))
			{
				this.cB_InverterProtocol.SelectedIndex = (int)SerialUpgrade.m_strInverterType;
			}
			if (this.IsLabelTextExist(this.lbl_CanResControl) && !this.IsComboBoxExist(this.cB_CanResControl))
			{
				this.cB_CanResControl.SelectedIndex = (int)SerialUpgrade.m_strCanRes;
			}
			if (this.IsLabelTextExist(this.lbl_485ResControl) && !this.IsComboBoxExist(this.cB_485ResControl))
			{
				this.cB_485ResControl.SelectedIndex = (int)SerialUpgrade.m_str485Res;
			}
			if (this.IsLabelTextExist(this.lbl_LimitModule) && !this.IsComboBoxExist(this.cB_LimitModule))
			{
				this.cB_LimitModule.SelectedIndex = (int)SerialUpgrade.m_strLimitModuleOnSwitch;
			}
			if (this.IsLabelTextExist(this.lbl_ActiveBalanceModule) && !this.IsComboBoxExist(this.cB_ActiveBalanceModule))
			{
				this.cB_ActiveBalanceModule.SelectedIndex = (int)SerialUpgrade.m_strActiveBalanceModuleOnSwitch;
			}
			if (this.IsLabelTextExist(this.lbl_ParallelModule) && !this.IsComboBoxExist(this.cB_ParallelModule))
			{
				this.cB_ParallelModule.SelectedIndex = (int)SerialUpgrade.m_strParallelModuleOnSwitch;
			}
			if (this.IsLabelTextExist(this.lbl_TTprotocol) && !this.IsComboBoxExist(this.cB_TTprotocol))
			{
				// These switch blocks select an item only when the value is below the item count.
				// Otherwise they leave the previous selection in place.
				if (SerialUpgrade.m_strTTprotocolOnSwitch < this.cB_TTprotocol.Items.Count) this.cB_TTprotocol.SelectedIndex = (int)SerialUpgrade.m_strTTprotocolOnSwitch;
			}
			if (this.IsLabelTextExist(this.lbl_TCprotocol) && !this.IsComboBoxExist(this.cB_TCprotocol))
			{
				if (SerialUpgrade.m_strTCprotocolOnSwitch < this.cB_TCprotocol.Items.Count) this.cB_TCprotocol.SelectedIndex = (int)SerialUpgrade.m_strTCprotocolOnSwitch;
			}
			if (this.IsLabelTextExist(this.lbl_OneLineComm) && !this.IsComboBoxExist(this.cB_OneLineComm))
			{
				if (SerialUpgrade.m_strOneLineComm < this.cB_OneLineComm.Items.Count) this.cB_OneLineComm.SelectedIndex = SerialUpgrade.m_strOneLineComm == UInt16.MaxValue ? 0 : SerialUpgrade.m_strOneLineComm;
			}
			if (this.IsLabelTextExist(this.lbl_GolfCar) && !this.IsComboBoxExist(this.cB_GolfCar))
			{
				if (SerialUpgrade.m_strGolfCar < this.cB_GolfCar.Items.Count) this.cB_GolfCar.SelectedIndex = SerialUpgrade.m_strGolfCar == UInt16.MaxValue ? 0 : SerialUpgrade.m_strGolfCar;
			}
			if (this.IsLabelTextExist(this.lbl_CapLearn) && !this.IsComboBoxExist(this.cB_CapLearn))
			{
				if (SerialUpgrade.m_intCapLearn < this.cB_CapLearn.Items.Count) this.cB_CapLearn.SelectedIndex = SerialUpgrade.m_intCapLearn == UInt16.MaxValue ? 0 : SerialUpgrade.m_intCapLearn;
			}
			if (this.IsLabelTextExist(this.lbl_TempFaultProtect) && !this.IsComboBoxExist(this.cB_TempFaultProtect))
			{
				if (SerialUpgrade.m_intTempFaultProtect < this.cB_TempFaultProtect.Items.Count) this.cB_TempFaultProtect.SelectedIndex = SerialUpgrade.m_intTempFaultProtect == UInt16.MaxValue ? 0 : SerialUpgrade.m_intTempFaultProtect;
			}
			if (this.IsLabelTextExist(this.lbl_OverrunProtect) && !this.IsComboBoxExist(this.cB_OverrunProtect))
			{
				if (SerialUpgrade.m_intOverrunProtect < this.cB_OverrunProtect.Items.Count) this.cB_OverrunProtect.SelectedIndex = SerialUpgrade.m_intOverrunProtect == UInt16.MaxValue ? 0 : SerialUpgrade.m_intOverrunProtect;
			}
			if (this.IsLabelTextExist(this.lbl_SocCalibrate) && !this.IsComboBoxExist(this.cB_SocCalibrate))
			{
				if (SerialUpgrade.m_intSocCalibrate < this.cB_SocCalibrate.Items.Count) this.cB_SocCalibrate.SelectedIndex = SerialUpgrade.m_intSocCalibrate == UInt16.MaxValue ? 0 : SerialUpgrade.m_intSocCalibrate;
			}
			if (this.IsLabelTextExist(this.lbl_WNTType) && !this.IsComboBoxExist(this.cB_WNTType))
			{
				// Unlike the neighbouring blocks, WNTType has no UInt16.MaxValue case, and an
				// in-range value is used as it is.
				if (SerialUpgrade.m_intWNTType < this.cB_WNTType.Items.Count) this.cB_WNTType.SelectedIndex = SerialUpgrade.m_intWNTType;
			}
			if (this.IsLabelTextExist(this.lbl_BattaryPDate) && !this.IsTextBoxExist(this.tB_BattaryPDateYear))
			{
				// The string must split on '-' into exactly three parts, which go to the year,
				// month and day boxes in that order. Any other shape leaves all three boxes
				// untouched.
				if (SerialUpgrade.m_strBattaryPDate.Split(new char[] { '-' }).Length == 3)
				{
					this.tB_BattaryPDateYear.Text = SerialUpgrade.m_strBattaryPDate.Split(new char[] { '-' })[0];
					this.tB_BattaryPDateMonth.Text = SerialUpgrade.m_strBattaryPDate.Split(new char[] { '-' })[1];
					this.tB_BattaryPDateDay.Text = SerialUpgrade.m_strBattaryPDate.Split(new char[] { '-' })[2];
				}
			}
			if (this.IsLabelTextExist(this.lbl_SN_Number) && !this.IsTextBoxExist(this.tB_SN_Number))
			{
				this.tB_SN_Number.Text = SerialUpgrade.m_strSNcode;
			}
			if (this.IsLabelTextExist(this.lbl_BatteryCode) && !this.IsTextBoxExist(this.tB_BatteryCode))
			{
				this.tB_BatteryCode.Text = SerialUpgrade.m_strBatCode;
			}
			if (this.IsLabelTextExist(this.lbl_BatteryIP) && !this.IsTextBoxExist(this.tB_BatteryIP))
			{
				this.tB_BatteryIP.Text = SerialUpgrade.m_IP;
			}
			if (this.IsLabelTextExist(this.lbl_SubHVersion) && !this.IsTextBoxExist(this.tB_SubHVersion))
			{
				this.tB_SubHVersion.Text = SerialUpgrade.m_strSubHdVer;
			}
			if (this.IsLabelTextExist(this.lbl_BTName) && !this.IsTextBoxExist(this.tB_BTName))
			{
				this.tB_BTName.Text = SerialUpgrade.m_BTName;
			}
			// From here on the label check is the only condition, so these values replace the
			// existing control contents. Each block matches one of the single-field CopyXxx
			// methods below.
			if (this.IsLabelTextExist(this.lbl_ClientId))
			{
				this.tB_ClientId.Text = SerialUpgrade.m_strClientId;
			}
			if (this.IsLabelTextExist(this.lbl_Username))
			{
				this.tB_Username.Text = SerialUpgrade.m_strUsername;
			}
			if (this.IsLabelTextExist(this.lbl_Password))
			{
				this.tB_Password.Text = SerialUpgrade.m_strPassword;
			}
			if (this.IsLabelTextExist(this.lbl_ServerAddress))
			{
				this.tB_ServerAddress.Text = SerialUpgrade.m_strServerAddress;
			}
			if (this.IsLabelTextExist(this.lbl_Port))
			{
				this.tB_Port.Text = SerialUpgrade.m_strPort;
			}
			if (this.IsLabelTextExist(this.lbl_OffScreenTime))
			{
				this.tB_OffScreenTime.Text = SerialUpgrade.m_strOffScreenTime;
			}
			if (this.IsLabelTextExist(this.lbl_ShutdownTime))
			{
				this.tB_ShutdownTime.Text = SerialUpgrade.m_strShutdownTime;
			}
			if (this.IsLabelTextExist(this.lbl_BuzzerSwitch))
			{
				this.cB_BuzzerSwitch.SelectedIndex = (int)SerialUpgrade.m_strBuzzerSwitch;
			}
			if (this.IsLabelTextExist(this.lbl_BackBrightness))
			{
				this.tB_BackBrightness.Text = SerialUpgrade.m_strBackBrightness;
			}
			if (this.IsLabelTextExist(this.lbl_BroadcastLanguages))
			{
				this.cB_BroadcastLanguages.SelectedIndex = (int)SerialUpgrade.m_strBroadcastLanguages;
			}
			if (this.IsLabelTextExist(this.lbl_BacklightMode))
			{
				this.cB_BacklightMode.SelectedIndex = (int)SerialUpgrade.m_strBacklightMode;
			}
		}
		/// <summary>
		/// Repeats the ClientId step of CopyParameter2Textbox so that this field can be refreshed
		/// on its own. The methods that follow do the same for one field each.
		/// </summary>
		private void CopyClientIdLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_ClientId))
			{
				this.tB_ClientId.Text = SerialUpgrade.m_strClientId;
			}
		}
		private void CopyUsernameLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_Username))
			{
				this.tB_Username.Text = SerialUpgrade.m_strUsername;
			}
		}
		private void CopyPasswordLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_Password))
			{
				this.tB_Password.Text = SerialUpgrade.m_strPassword;
			}
		}
		private void CopyServerAddressLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_ServerAddress))
			{
				this.tB_ServerAddress.Text = SerialUpgrade.m_strServerAddress;
			}
		}
		private void CopyPortLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_Port))
			{
				this.tB_Port.Text = SerialUpgrade.m_strPort;
			}
		}
		private void CopyOffScreenTimeLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_OffScreenTime))
			{
				this.tB_OffScreenTime.Text = SerialUpgrade.m_strOffScreenTime;
			}
		}
		private void CopyShutdownTimeLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_ShutdownTime))
			{
				this.tB_ShutdownTime.Text = SerialUpgrade.m_strShutdownTime;
			}
		}
		/// <summary>
		/// As in the other combo steps, the cast value becomes SelectedIndex without a check
		/// against the item count.
		/// </summary>
		private void CopyBuzzerSwitchLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_BuzzerSwitch))
			{
				this.cB_BuzzerSwitch.SelectedIndex = (int)SerialUpgrade.m_strBuzzerSwitch;
			}
		}
		private void CopyBackBrightnessLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_BackBrightness))
			{
				this.tB_BackBrightness.Text = SerialUpgrade.m_strBackBrightness;
			}
		}
		private void CopyBroadcastLanguagesLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_BroadcastLanguages))
			{
				this.cB_BroadcastLanguages.SelectedIndex = (int)SerialUpgrade.m_strBroadcastLanguages;
			}
		}
		/// <summary>
		/// Sets the backlight mode combo from m_strBacklightMode, exactly as the final block of
		/// CopyParameter2Textbox does.
		/// </summary>
		private void CopyBmsModeLabel2Textbox()
		{
			if (this.IsLabelTextExist(this.lbl_BacklightMode))
			{
				this.cB_BacklightMode.SelectedIndex = (int)SerialUpgrade.m_strBacklightMode;
			}
		}
		
		/// <summary>
		/// bmsType chooses the setup routine. Exactly 1 calls QuickSet_BMS_TYPE_01, and any other
		/// value, such as 0 or 2, calls QuickSet_BMS_TYPE_02. bmsType itself is passed to neither
		/// routine.
		/// </summary>
		public void QuickSet(string pcbTypeName,int pcbType,
int bmsType, int batType, int batNum, int ratedCurrent)
		{
			bool flag = bmsType == 1;
			if (flag)
			{
				this.QuickSet_BMS_TYPE_01(pcbTypeName, pcbType, batType, batNum, ratedCurrent);
			}
			else
			{
				this.QuickSet_BMS_TYPE_02(pcbTypeName, pcbType, batType, batNum, ratedCurrent);
			}
			// The arguments are recorded only after the chosen routine returns. If that routine
			// throws, Main_Product_PublicValue keeps its earlier values.
			Main_Product_PublicValue.M_P_Value_pcbType = pcbType;
			Main_Product_PublicValue.M_P_Value_bmsType = bmsType;
			Main_Product_PublicValue.M_P_Value_batType = batType;
			Main_Product_PublicValue.M_P_Value_batNum = batNum;
			Main_Product_PublicValue.M_P_Value_ratedCurrent = ratedCurrent;
			// updataflag is reset to 0 on every QuickSet call, whichever routine ran.
			Main_Product_PublicValue.M_P_Value_updataflag = 0;
			// Only writes batType to the console and does not change the form.
			Console.WriteLine("锂电池型号 ========" + batType);
		}
		
	}
}
