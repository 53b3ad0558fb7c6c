/*
 * Product-parameter form that shows or hides groups of table rows according to a product string,
 * fills the inverter brand combo box from an application setting filtered by protocol and
 * language, and passes parameter writes to the CAN or Modbus serial senders reached through the
 * main form. The constructor builds a fixed table of row groups, each holding a product string, an
 * anchor label name and a row count. On load, the form localizes the combo items, records the
 * panel's full height, then calls ShowRowByProduct. That method resolves each anchor label to a
 * row index once and caches it. SetFatherFrm must be called before any send method, because those
 * reach the communication objects through the main form.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        /// <summary>
        /// Set through SetFatherFrm; CAN_SendMsgFunc and both UART senders dereference it, so it
        /// must be assigned before any of them runs.
        /// </summary>
        private FrmMain m_FatherFrm = null;
        private FrmEngineering m_EngineeringFrm = null;

        private Color btnDefaultColor = Color.Green;
        private Color btnFailedColor = Color.Red;
        /// <summary>
        /// ShowSetDataAck paints a button with this colour for an acknowledgement value of 1; value
        /// 0 uses Color.Red directly.
        /// </summary>
        private Color btnOkColor = Color.Green;
        private Color btnGold = Color.Gold;
        private string spaceMark = ":";
        private ParaSet0x06 setItem0x06;
        private ParaSet0x10 setItem0x10;

        private ParaGet0x03 getItem0x03;

        /// <summary>
        /// Cached option entries, each expected to have the form "first|second|protocol", read from
        /// application settings by LoadComboBoxOption. The first field is shown in Chinese mode and
        /// the second in en-US mode; the list is reused until a "BOTH" request reloads it.
        /// </summary>
        private string[] InverterBrandList = null;

        /// <summary>
        /// Full height of tableLayoutPanel2, captured on first load while every row is still
        /// visible; ShowRowByProduct subtracts 33 pixels per hidden row from it. Zero means not yet
        /// captured, and the panel height is then left alone.
        /// </summary>
        private int tableLayoutPanelHeight = 0;

        /// <summary>
        /// Entry 0 is a placeholder that ShowRowByProduct skips; its loop covers indexes 1 to
        /// PRODUCT_NUM. The constructor writes fields of the elements in place without creating
        /// them, which relies on TableLayoutRow being a value type.
        /// </summary>
        private PCMaster.Common.TableLayoutRow[] tableLayoutRows = new PCMaster.Common.TableLayoutRow[FrmMain.PRODUCT_NUM + 1];

        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel4;
        private Button Btn_ReadAll;
        private Button Btn_SaveFileDialog;
        private Button Btn_LoadFileDialog;
        private Button Btn_SetAll;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label_Port;
        private Button Btn_0x1841Data;
        private Button Btn_0x183FData;
        private ComboBox cB_485ResControl;
        private ComboBox cB_CanResControl;
        private Label lbl_485ResControl;
        private Label lbl_CanResControl;
        private Label label_CanResControl;
        private Label label_485ResControl;
        private Button Btn_0x1824Data;
        private Button Btn_0x1822Data;
        private Button Btn_0x1820Data;
        private Button Btn_0x181CData;
        private Button Btn_0x1843Data;
        private Button Btn_SetCadc;
        private Button Btn_SetSCProtect;
        private ComboBox cB_InverterProtocol;
        private ComboBox cB_InverterBrand;
        private ComboBox cB_KeyControl;
        private ComboBox cB_BatteryType;
        private ComboBox cB_BuzzerAlarm;
        private ComboBox cB_Cadc;
        private ComboBox cB_SCProtect;
        private Label lbl_InverterProtocol;
        private Label lbl_InverterBrand;
        private Label lbl_KeyLogic;
        private Label lbl_BatteryType;
        private Label lbl_BuzzerAlarm;
        private Label lbl_Cadc;
        private Label lbl_SCProtect;
        private Label lbl_SleepTime;
        private Label label_InverterBrand;
        private Label label_InverterProtocol;
        private Label label_SleepTime;
        private Label label_BatteryType;
        private Label label_KeyLogic;
        private Label label_BuzzerAlarm;
        private Label label_Cadc;
        private Label label_SCProtect;
        private TextBox tB_SampleTempNum3;
        private TextBox tB_SampleTempNum2;
        private TextBox tB_SampleTempNum1;
        private Button Btn_0x1804Data;
        private Label lbl_SampleTempNum1;
        private Label label_SampleTempNum;
        private Label label_HeatEndTemp;
        private TextBox tB_HeatEndTemp;
        private Button Btn_0x1810Data;
        private Label lbl_HeatEndTemp;
        private Label label_HeatStartTemp;
        private TextBox tB_HeatStartTemp;
        private Button Btn_0x180EData;
        private Label lbl_HeatStartTemp;
        private Label label_SOC;
        private TextBox tB_SOC;
        private Button Btn_0x181EData;
        private Label lbl_SOC;
        private Label label_LimitCurrent;
        private TextBox tb_LimitCurrent;
        private Button Btn_0x1828Data;
        private Label lbl_LimitCurrent;
        private Label label_WaveCurrent;
        private TextBox tB_WaveCurrent;
        private Button Btn_0x1818Data;
        private Label lbl_WaveCurrent;
        private Label DisTotalAh;
        private TextBox tB_DisTotalAh;
        private Button Btn_0x180CData;
        private Label lbl_DisTotalAh;
        private Label label_ChgTotalAh;
        private TextBox tB_ChgTotalAh;
        private Button Btn_0x180AData;
        private Label lbl_ChgTotalAh;
        private Label label_ActCap;
        private TextBox tB_ActCap;
        private Button Btn_0x1808Data;
        private Label lbl_ActCap;
        private Label label_RateCap;
        private TextBox tB_RateCap;
        private Button Btn_0x1806Data;
        private Label lbl_RateCap;
        private Label label_SampleResistor;
        private TextBox tB_SampleResistor;
        private Button Btn_0x1814Data;
        private Label lbl_SampleResistor;
        private Button Btn_0x1802Data;
        private TextBox tB_SampleVoltNum3;
        private TextBox tB_SampleVoltNum2;
        private TextBox tB_SampleVoltNum1;
        private Label lbl_SampleVoltNum1;
        private Label label_SampleVoltNum;
        private Button Btn_0x1800Data;
        private TextBox tB_BoardNo;
        private Label lbl_BoardNo;
        private Label label_BoardNo;
        private Label label_SN_Number;
        private Label label_BatteryCode;
        private Label label_BatteryIP;
        private Label label_SubHVersion;
        private Label label_BTName;
        private Label lbl_SN_Number;
        private Label lbl_BatteryCode;
        private Label lbl_BatteryIP;
        private Label lbl_SubHVersion;
        private Label lbl_BTName;
        private Button Btn_0x1832Data;
        private Button Btn_0x1834Data;
        private Button Btn_0x1836Data;
        private Button Btn_0x1855Data;
        private TextBox tB_SubHVersion;
        private TextBox tB_BTName;
        private TextBox tB_SN_Number;
        private TextBox tB_BatteryCode;
        private TextBox tB_BatteryIP;
        private Label label_SelfConsumption;
        private Label lbl_SelfConsumption;
        private TextBox tB_SelfConsumption;
        private Button Btn_0x185CData;
        private Label label_FanStartTemp;
        private Label lbl_FanStartTemp;
        private TextBox tB_FanStartTemp;
        private Button Btn_0x1856Data;
        private Label label_BattaryPDate;
        private Label lbl_BattaryPDate;
        private Button Btn_0x185AData;
        private TableLayoutPanel tl_BattaryPDate;
        private TextBox tB_BattaryPDateYear;
        private TextBox tB_BattaryPDateMonth;
        private TextBox tB_BattaryPDateDay;
        private Label label_BattaryPDateYear;
        private Label label_BattaryPDateMonth;
        private Label label_BattaryPDateDay;
        private Button Btn_0x1816Data;
        private ComboBox cB_SleepTime;
        private Label label_CapFading;
        private Label lbl_CapFading;
        private TextBox tB_CapFading;
        private Button Btn_0x1826Data;
        private Label label_LimitModule;
        private Label lbl_LimitModule;
        private ComboBox cB_LimitModule;
        private Button Btn_SetLimitModule;
        private Label label_ActiveBalanceModule;
        private Label lbl_ActiveBalanceModule;
        private ComboBox cB_ActiveBalanceModule;
        private Button Btn_SetActiveBalanceModule;
        private Label label_ParallelModule;
        private Label lbl_ParallelModule;
        private ComboBox cB_ParallelModule;
        private Button Btn_SetParallelModule;
        private Label label_TCprotocol;
        private Label lbl_TCprotocol;
        private ComboBox cB_TCprotocol;
        private Button Btn_SetTCprotocol;
        private Label label_TTprotocol;
        private Label lbl_TTprotocol;
        private ComboBox cB_TTprotocol;
        private Button Btn_SetTTprotocol;
        private Button Btn_SetBTName;
        private Label label_GolfCar;
        private Label lbl_GolfCar;
        private ComboBox cB_GolfCar;
        private Button Btn_SetGolfCar;
        private Label label_OneLineComm;
        private Label lbl_OneLineComm;
        private ComboBox cB_OneLineComm;
        private Button Btn_SetOneLineComm;
        private Label label_ModuleSn;
        private Label label_ICCID;
        private Label label_ClientId;
        private Label label_Username;
        private Label label_Password;
        private Label label_ServerAddress;
        private Label lbl_ModuleSn;
        private Label lbl_ICCID;
        private Label lbl_ClientId;
        private TextBox tB_ClientId;
        private Button Btn_SetClientId;
        private Button Btn_GetClientId;
        private Label lbl_Username;
        private Label lbl_Password;
        private Label lbl_ServerAddress;
        private Button Btn_SetUsername;
        private Button Btn_GetUsername;
        private TextBox tB_Username;
        private TextBox tB_Password;
        private Button Btn_GetPassword;
        private Button Btn_SetPassword;
        private TextBox tB_ServerAddress;
        private Button Btn_GetServerAddress;
        private Button Btn_SetServerAddress;
        private Label label_CapLearn;
        private Label lbl_CapLearn;
        private ComboBox cB_CapLearn;
        private Button Btn_SetCapLearn;
        private Label label_BuzzerSwitch;
        private Label lbl_BuzzerSwitch;
        private ComboBox cB_BuzzerSwitch;
        private Button Btn_SetBuzzerSwitch;
        private Label label_ShutdownTime;
        private Label lbl_ShutdownTime;
        private TextBox tB_ShutdownTime;
        private Button Btn_SetShutdownTime;
        private Label label_TempFaultProtect;
        private Label lbl_TempFaultProtect;
        private ComboBox cB_TempFaultProtect;
        private Button Btn_SetTempFaultProtect;
        private Label label_BroadcastLanguages;
        private Label lbl_BroadcastLanguages;
        private ComboBox cB_BroadcastLanguages;
        private Button Btn_SetBroadcastLanguages;
        private Label label_SocCalibrate;
        private Label lbl_SocCalibrate;
        private ComboBox cB_SocCalibrate;
        private Button Btn_SetSocCalibrate;
        private Label label_OverrunProtect;
        private Label lbl_OverrunProtect;
        private ComboBox cB_OverrunProtect;
        private Button Btn_SetOverrunProtect;
        private Label label_BacklightMode;
        private Label lbl_BacklightMode;
        private ComboBox cB_BacklightMode;
        private Button Btn_SetBacklightMode;
        private Label label_OffScreenTime;
        private Label lbl_OffScreenTime;
        private TextBox tB_OffScreenTime;
        private Button Btn_SetOffScreenTime;
        private Label label_BackBrightness;
        private Label lbl_BackBrightness;
        private TextBox tB_BackBrightness;
        private Button Btn_SetBackBrightness;
        private Label label_WNTType;
        private Label lbl_WNTType;
        private ComboBox cB_WNTType;
        private Button Btn_SetWNTType;
        private Label lbl_Port;
        private TextBox tB_Port;
        private Button Btn_GetPort;
        private Button Btn_SetPort;

        public event Action CFG_File_event;

        public FrmProduct()
        {
            // Double buffering reduces flicker while many rows are resized and shown or hidden at
            // once.
            this.DoubleBuffered = true; //双缓冲

            InitializeComponent();

            // Runs after InitializeComponent so the recursive walk can find every designer-created
            // combo box.
            SetComboBoxMouseWheel(this);

            // 0 - 占位行

            tableLayoutRows[0].ProductName = string.Empty;
            // An empty label name makes GetRowIndex return -1, so this placeholder never maps to a
            // real row.
            tableLayoutRows[0].LabelName = string.Empty;

            // RowIndex -1 means "not resolved yet"; ShowRowByProduct looks the row up by LabelName
            // on first use and stores the result here.
            tableLayoutRows[0].RowIndex = -1;
            tableLayoutRows[0].RowCount = 0;

            // 产品-JC

            tableLayoutRows[1].ProductName = "JC";
            // Groups are anchored by a label's name rather than a fixed row number, so rows can
            // move in the designer as long as the anchor label stays in the first row of its
            // group; RowCount 1 covers only that row.
            tableLayoutRows[1].LabelName = "label_WNTType";

            tableLayoutRows[1].RowIndex = -1;
            tableLayoutRows[1].RowCount = 1;

            // 产品-QDB

            tableLayoutRows[2].ProductName = "QDB";
            tableLayoutRows[2].LabelName = "label_OverrunProtect";

            tableLayoutRows[2].RowIndex = -1;
            tableLayoutRows[2].RowCount = 1;

            // QDB owns two separate groups: one row at label_OverrunProtect, and seven consecutive
            // rows starting at label_ModuleSn's row.
            tableLayoutRows[3].ProductName = "QDB";
            tableLayoutRows[3].LabelName = "label_ModuleSn";

            tableLayoutRows[3].RowIndex = -1;
            tableLayoutRows[3].RowCount = 7;

            // 产品-WXLY-P

            tableLayoutRows[4].ProductName = "WXLYP";
            // Three consecutive rows starting at the row that holds label_BackBrightness.
            tableLayoutRows[4].LabelName = "label_BackBrightness";

            tableLayoutRows[4].RowIndex = -1;
            tableLayoutRows[4].RowCount = 3;
        }

        /// <summary>
        /// Marking the wheel event as handled stops the combo box from changing its selection while
        /// the user scrolls the surrounding panel; only HandledMouseEventArgs carries a Handled
        /// flag, so other argument types are ignored.
        /// </summary>
        private void ComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // 将MouseEventArgs转换为HandledMouseEventArgs
            var handledMouseEventArgs = e as HandledMouseEventArgs;
            if (handledMouseEventArgs != null)
            {
                // 设置鼠标事件已处理，阻止事件继续传播
                handledMouseEventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Depth-first walk: each container's children are visited before the control itself is
        /// type-checked, so combo boxes nested in panels or table layouts at any depth get the
        /// handler.
        /// </summary>
        private void SetComboBoxMouseWheel(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                if (control.Controls.Count > 0)
                {
                    SetComboBoxMouseWheel(control);
                }

                if (control is ComboBox comboBox)
                {
                    comboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
                }
            }
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public void SetEngineeringFrm(FrmEngineering frmEngineering)
        {
            m_EngineeringFrm = frmEngineering;
        }

        /// <summary>
        /// Hides rows rowIndex to rowIndex+rowCount-1. When the first row already has height 0, the
        /// whole group is treated as hidden and nothing is done, so repeated calls are cheap. Every
        /// index in the range must be a valid RowStyles entry.
        /// </summary>
        public void HideRow(TableLayoutPanel panel, int rowIndex, int rowCount)
        {
            if (panel.RowStyles[rowIndex].Height == 0)
                return;

            // Controls are hidden as well as the row being zeroed, so that they cannot take focus
            // through the tab order or draw over neighbouring rows.
            for (int row = rowIndex; row < rowIndex + rowCount; row++)
            {
                // 设置行高为0
                panel.RowStyles[row].Height = 0;

                // 隐藏行中的控件
                for (int col = 0; col < panel.ColumnCount; col++)
                {
                    // Empty cells return null, hence the check below.
                    Control control = panel.GetControlFromPosition(col, row);

                    if (control != null)
                    {
                        control.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike HideRow, there is no "already shown" check; every call resets the rows to 33
        /// pixels. ShowRowByProduct uses the same 33-pixel figure when it computes the panel
        /// height, so the two must stay in step.
        /// </summary>
        public void ShowRow(TableLayoutPanel panel, int rowIndex, int rowCount)
        {
            for (int row = rowIndex; row < rowIndex + rowCount; row++)
            {
                // Absolute sizing makes Height count as pixels; for Percent or AutoSize rows the
                // 33 would be read differently or ignored.
                panel.RowStyles[row].SizeType = SizeType.Absolute;
                panel.RowStyles[row].Height = 33;

                for (int col = 0; col < panel.ColumnCount; col++)
                {
                    Control control = panel.GetControlFromPosition(col, row);

                    if (control != null)
                    {
                        control.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match. It returns the
        /// match's row only when that match is a Label placed directly in a TableLayoutPanel; an
        /// empty name, no match, a non-label or any other parent gives -1.
        /// </summary>
        public int GetRowIndex(string labelName)
        {
            if (labelName == string.Empty)
            {
                return -1;
            }

            // 查找控件  
            if (Controls.Find(labelName, true).FirstOrDefault() is Label control)
            {
                if (control.Parent is TableLayoutPanel panel)
                {
                    int rowIndex = panel.GetRow(control);
                    return rowIndex;
                }
            }

            return -1;
        }

        /// <summary>
        /// 根据 productName 显示当前产品所拥有的功能控件
        /// </summary>
        public void ShowRowByProduct(string productName)
        {
            // Counts hidden rows so that the panel can be shrunk by 33 pixels for each one.
            int offset = 0;

            // Suspending layout batches the many row-height and visibility changes into a single
            // layout pass at ResumeLayout.
            tableLayoutPanel2.SuspendLayout();

            for (int i = 1; i < FrmMain.PRODUCT_NUM + 1; i++)
            {
                // The lookup is lazy and cached; when the anchor label is not found, the entry
                // stays -1 and is searched again on the next call.
                if (tableLayoutRows[i].RowIndex == -1)
                {
                    tableLayoutRows[i].RowIndex = GetRowIndex(tableLayoutRows[i].LabelName);
                }

                // Groups of other products are hidden only once their row is resolved; an
                // unresolved group adds nothing to offset.
                if (tableLayoutRows[i].ProductName == productName)
                {
                    ShowRow(tableLayoutPanel2, tableLayoutRows[i].RowIndex, tableLayoutRows[i].RowCount);
                }
                else if (tableLayoutRows[i].RowIndex > -1)
                {
                    HideRow(tableLayoutPanel2, tableLayoutRows[i].RowIndex, tableLayoutRows[i].RowCount);
                    // With the constructor's entries, product "JC" hides QDB's 1 + 7 rows and
                    // WXLYP's 3 rows, so offset becomes 11 and the panel shrinks by 11 × 33 = 363
                    // pixels from the recorded full height.
                    offset += tableLayoutRows[i].RowCount;
                }
            }

            // The height is only adjusted after FrmProduct_Load has recorded the full height;
            // earlier calls change rows but keep the current height.
            if (tableLayoutPanelHeight > 0)
                tableLayoutPanel2.Height = tableLayoutPanelHeight - offset * 33;

            tableLayoutPanel2.ResumeLayout();
        }

        public void Show_DL_Row()
        {
            // "DL" matches none of the product names set in the constructor, so every resolved
            // group among those entries is hidden.
            ShowRowByProduct("DL");
        }

        public void Show_JC_Row()
        {
            ShowRowByProduct("JC");
        }

        public void Show_QDB_Row()
        {
            ShowRowByProduct("QDB");
        }

        public void Show_WXLYP_Row()
        {
            ShowRowByProduct("WXLYP");
        }



        /// <summary>
        /// Linear search over the displayed item texts. It returns -1 when the text is absent, and
        /// as a SelectedIndex that value clears the selection.
        /// </summary>
        private int getCB_InverterBrandIndex(string InverterBrandName)
        {
            for (int i = 0; i < cB_InverterBrand.Items.Count; i++)
            {
                if (InverterBrandName == cB_InverterBrand.Items[i].ToString())
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the second field in en-US mode and the first field otherwise, with the language
        /// taken from FrmMain.m_lang. It returns an empty string when the list is not loaded or the
        /// index is past its end.
        /// </summary>
        private string getInverterBrandName(int index, string m_lang)
        {
            if (InverterBrandList == null || index >= InverterBrandList.Length)
            {
                return string.Empty;
            }
            
            string InverterBrand = InverterBrandList[index];
            string[] values = InverterBrand.Split('|');

            if (FrmMain.m_lang == "en-US")
            {
                return values[1];
            }
            else
            {
                return values[0];
            }
        }

        /// <summary>
        /// Matches either language field, so a name stored in either language maps to the same
        /// position. That position is in InverterBrandList and equals the combo index only when
        /// LoadComboBoxOption filtered no entries out.
        /// </summary>
        private int getComboBoxIndex(string InverterBrandName)
        {
            if (InverterBrandList == null)
            {
                return -1;
            }

            for (int i = 0; i < InverterBrandList.Length; i++)
            {
                string roomControl = InverterBrandList[i];
                string[] roomControlInfo = roomControl.Split('|');

                if (roomControlInfo[0] == InverterBrandName ||
                    roomControlInfo[1] == InverterBrandName)
                {
                    return i;
                }
            }

            return -1;
        }

        public void LoadComboBoxOption(string comboBoxName , string InverterProtocol)
        {
            Control[] controls = this.Controls.Find(comboBoxName, true);
            ComboBox comboBox = (ComboBox)controls[0];
            int selectedIndex = comboBox.SelectedIndex;
            // The selected text is captured before Items.Clear, so the selection can be restored
            // by text once the items are rebuilt.
            string selectedItemText = comboBox.SelectedItem == null ? "" : comboBox.SelectedItem.ToString();

            string[] strOptions;

            // Reloads from configuration when "BOTH" is requested or nothing is cached; a specific
            // protocol filters the cached list instead. The setting key is the combo name plus
            // "_Options", for example "CB_InverterBrand_Options". Commas separate entries and '|'
            // separates fields.
            if (InverterProtocol == "BOTH" || InverterBrandList == null)
            {
                string optionsString = System.Configuration.ConfigurationManager.AppSettings[comboBoxName + "_Options"];
                InverterBrandList = optionsString.Split(',');
            }

            strOptions = InverterBrandList;

            comboBox.Items.Clear();

            foreach (string option in strOptions)
            {
                string[] role = option.Split('|');

                // Entries without exactly three fields are skipped rather than shown half-formed.
                if (role.Length != 3)
                    continue;

                // An entry "a|b|X" is listed when X equals the requested protocol or X is "BOTH";
                // a "BOTH" request lists every three-field entry.
                if (role[2] == InverterProtocol || role[2] == "BOTH" || InverterProtocol == "BOTH")//满足协议要求
                {
                    if (FrmMain.m_lang == "en-US")
                        comboBox.Items.Add(role[1]);//显示英文
                    else
                        comboBox.Items.Add(role[0]);//显示中文
                }
            }

            // Restores the previous choice by text. If that text is no longer present, for example
            // after a protocol filter removed it, the index becomes -1 and the selection is
            // cleared.
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = getCB_InverterBrandIndex(selectedItemText);
            }
        }

        public void LoadAllComboBoxOption()
        {
            string comboBoxName = "CB_InverterBrand";
            // An empty protocol text means no protocol is chosen. It is treated as "BOTH", which
            // also forces a fresh read of the option list from settings.
            string InverterProtocol = this.cB_InverterProtocol.Text;

            if (InverterProtocol == "")
            {
                InverterProtocol = "BOTH";
            }
            LoadComboBoxOption(comboBoxName, InverterProtocol);
        }

        /// <summary>
        /// 设置当前窗口样式
        /// </summary>
        public void ChangeLanguage()
        {
            // Items are overwritten by position, so each of these combo boxes must already hold at
            // least as many designer items as are indexed here (five for battery type and key
            // control).
            if (FrmMain.m_lang == "en-US")
            {
                cB_BatteryType.Items[0] = "Lithium iron";
                cB_BatteryType.Items[1] = "Ternarym lithium";
                cB_BatteryType.Items[2] = "Lithium titanate";
                cB_BatteryType.Items[3] = "Sodium ion";
                cB_BatteryType.Items[4] = "Sodium Lithium";

                cB_KeyControl.Items[0] = "disable";
                cB_KeyControl.Items[1] = "discharge and sleep";
                cB_KeyControl.Items[2] = "discharge";
                cB_KeyControl.Items[3] = "charge discharge";
                cB_KeyControl.Items[4] = "charge dischr sleep";

                cB_BroadcastLanguages.Items[0] = "Chinese";
                cB_BroadcastLanguages.Items[1] = "English";

                cB_BacklightMode.Items[0] = "automatic";
                cB_BacklightMode.Items[1] = "manual";

                cB_SleepTime.Items[0] = "NoSleep";

                cB_OverrunProtect.Items[0] = "NONE";
                cB_OverrunProtect.Items[1] = "Software Solution";
                cB_OverrunProtect.Items[2] = "Hardware Solution";

                cB_SocCalibrate.Items[0] = "NONE";
                cB_SocCalibrate.Items[1] = "Static";
                cB_SocCalibrate.Items[2] = "Dynamic";
                cB_SocCalibrate.Items[3] = "Static&Dynamic";
            }
            else
            {
                cB_BatteryType.Items[0] = "磷酸铁锂";
                cB_BatteryType.Items[1] = "三元锂";
                cB_BatteryType.Items[2] = "钛酸锂";
                cB_BatteryType.Items[3] = "钠离子";
                cB_BatteryType.Items[4] = "其他类型";


                cB_KeyControl.Items[0] = "失能";
                cB_KeyControl.Items[1] = "放电和休眠";
                cB_KeyControl.Items[2] = "放电";
                cB_KeyControl.Items[3] = "充放电";
                cB_KeyControl.Items[4] = "充放电和休眠";

                cB_BroadcastLanguages.Items[0] = "中文";
                cB_BroadcastLanguages.Items[1] = "英文";

                cB_BacklightMode.Items[0] = "自动";
                cB_BacklightMode.Items[1] = "手动";

                cB_SleepTime.Items[0] = "不休眠";

                cB_OverrunProtect.Items[0] = "无";
                cB_OverrunProtect.Items[1] = "软件方案";
                cB_OverrunProtect.Items[2] = "硬件方案";

                cB_SocCalibrate.Items[0] = "失能";
                cB_SocCalibrate.Items[1] = "静态校准";
                cB_SocCalibrate.Items[2] = "动态校准";
                cB_SocCalibrate.Items[3] = "静动态校准";
            }

            // The brand list is rebuilt because its text depends on the language. The old
            // selection, saved in the previous language, only survives when the brand name is the
            // same in both languages.
            LoadAllComboBoxOption();
        }

        private void FrmProduct_Load(object sender, EventArgs e)
        {
            // Localizes first, then records the height while all rows are still visible;
            // ShowRowByProduct runs last. Recording the height after hiding rows would store an
            // already-shrunk value.
            ChangeLanguage();

            if (tableLayoutPanelHeight == 0)
            {
                tableLayoutPanelHeight = tableLayoutPanel2.Height;
            }

            ShowRowByProduct(FrmMain.m_product);
        }

        /// <summary>
        /// Clips the form to a rounded rectangle of its current size. The region is not recomputed
        /// on resize (the Resize handler is empty), so this must be called again after the form
        /// changes size.
        /// </summary>
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;//使用圆角

            FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// Adds four arcs clockwise from the top-left corner, each inside a square whose side is
        /// the passed value. For a 200×100 rectangle and 10, the squares sit at (0,0), (190,0),
        /// (190,90) and (0,90). CloseFigure then joins the arcs with straight edges.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;

            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Rebuilds the panel's rounded region on every paint from its current size, using 14-pixel
        /// arc squares. For a 300×200 panel, the arcs sit at (0,0), (286,0), (286,186) and (0,186).
        /// </summary>
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;

            System.Drawing.Drawing2D.GraphicsPath FormPath;//使用圆角

            FormPath = new System.Drawing.Drawing2D.GraphicsPath();

            int x = 0;
            int y = 0;
            int width = tableLayoutPanel.Width;
            int height = tableLayoutPanel.Height;
            int arc = 14;

            Graphics g = this.CreateGraphics();

            FormPath.AddArc(x, y, arc, arc, 180, 90);
            FormPath.AddArc(width - arc, y, arc, arc, 270, 90);
            FormPath.AddArc(width - arc, height - arc, arc, arc, 0, 90);
            FormPath.AddArc(x, height - arc, arc, arc, 90, 90);
            FormPath.CloseAllFigures();
            Region oldRegion = tableLayoutPanel.Region;
            tableLayoutPanel.Region = new Region(FormPath);
            // The old region is disposed only after the new one is assigned, so the panel never
            // holds a disposed region; the path can be freed because Region keeps its own copy.
            oldRegion?.Dispose();
            FormPath.Dispose();
            g.Dispose();
        }

        private void FrmProduct_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Colours a button by acknowledgement value: 1 gives btnOkColor, 0 gives red, and any
        /// other value, such as 2, gives gray.
        /// </summary>
        protected void ShowSetDataAck(UInt16 wParam, System.Windows.Forms.Button btn)
        {
            if (wParam == 1)
            {
                btn.BackColor = btnOkColor;
            }
            else if (wParam == 0)
            {
                btn.BackColor = Color.Red;
            }
            else
            {
                btn.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Converts the id through the CAN device's GetCanID. It then copies len bytes into a new
        /// 8-byte frame, whose remaining bytes stay zero, and always queues all 8 bytes. len must
        /// not exceed 8 or data.Length; for example, len 3 sends data[0..2] followed by five zero
        /// bytes.
        /// </summary>
        private void CAN_SendMsgFunc(UInt32 CanId, byte[] data, byte len)
        {
            UInt32 id = m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(CanId);
            byte[] sendData = new byte[8];

            for (int i = 0; i < len; i++)
            {
                sendData[i] = data[i];
            }
            m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(id, sendData, 8);
        }

        private void UART_SendMsgFunc0x06(UInt16 Id, double Val, E_REAL_SEARCH_STEP step)
        {
            // The double is cast to ushort, which drops the fractional part (12.7 sends 12);
            // callers must keep the value within 0–65535.
            m_FatherFrm.FrmCommSet.Serialport.SendModbusData_Func0x06(Id, (ushort)Val, step);
        }
        private void UART_SendMsgFunc0x10(UInt16 Id, byte[] data,UInt16 len, E_REAL_SEARCH_STEP step)
        {
            // Passes the buffer, length and search step straight through to the serial port's
            // Modbus function 0x10 sender.
            m_FatherFrm.FrmCommSet.Serialport.SendModbusData_Func0x10(Id, data, len,step);
        }
    }
}
