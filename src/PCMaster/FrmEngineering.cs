/*
 * Lets the user read and set engineering parameters of the BMS and watch live values, over CAN
 * when FrmMain.CommStus is 2 and over Modbus otherwise. Rows come from RowTexts: the first
 * SetRowCount rows get an input box and a Set button, and the rest only show values. Both kinds
 * are reached by row key through the values and inputs dictionaries. Requests go out through the
 * CAN device or the serial-port queues of the parent form given to SetFatherFrm. Replies arrive
 * later through the public Show* methods, which copy cached fields of SerialUpgrade and
 * UpgradeProtrol into the labels, and until SetFatherFrm is called Linked blocks every send.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Page 8, engineering: sample resistor, short-circuit protection, forced heater/fan, the two
    /// reserved controls 0x1850/0x1852, the Bluetooth signal threshold (register 0x22B) and the
    /// raw registers 0xFE/0xFF, plus a few live values for checking them.
    /// </summary>
    public partial class FrmEngineering : Form
    {
        private FrmMain m_FatherFrm = null;
        /// <summary>
        /// Read-value labels keyed by the first column of RowTexts, passed to PageRows.AddRows for
        /// both tables and written only through Set.
        /// </summary>
        private readonly Dictionary<string, Label> values = new Dictionary<string, Label>();
        /// <summary>
        /// Input boxes of the settable rows only; the live-value table is built with null here, so
        /// keys from SetRowCount onward have no entry.
        /// </summary>
        private readonly Dictionary<string, TextBox> inputs = new Dictionary<string, TextBox>();
        /// <summary>
        /// Reused for every Modbus 0x06 write; Write06 overwrites its address, value and step
        /// before each enqueue.
        /// </summary>
        private ParaSet0x06 setItem0x06;

        /// <summary>
        /// Rows 0..9 of RowTexts (SampleRes through RegFF) are settable and rows from index 10
        /// (SumVolt onward) are live values only, so changing the row order or this count moves
        /// rows between the two tables.
        /// </summary>
        private const int SetRowCount = 10;
        /// <summary>
        /// Each row is key, Chinese caption, English caption; the key names the label, the input
        /// box and the "Btn_" + key button, so the range checks and the switch in Btn_Set_Click
        /// must use the same strings.
        /// </summary>
        private static readonly string[,] RowTexts =
        {
            { "SampleRes", "电流采样电阻(mΩ)", "Sampling res (mΩ)" }, { "ShortCurrValue", "短路触发电流(A)", "SC triggering current (A)" },
            { "ShortCurrTime", "短路延时(us)", "Short-circuit delay (us)" }, { "HeatForce", "强制加热(0/1)", "Force heating (0/1)" },
            { "FanForce", "强制风扇(0/1)", "Force fan (0/1)" }, { "Rev1", "预留控制1", "Reserved control 1" },
            { "Rev2", "预留控制2", "Reserved control 2" }, { "BtDBm", "蓝牙信号阈值(dBm)", "Bluetooth threshold (dBm)" },
            { "RegFE", "寄存器0xFE", "Register 0xFE" }, { "RegFF", "寄存器0xFF", "Register 0xFF" },
            { "SumVolt", "总电压", "Total Voltage" }, { "Current", "电流", "Current" }, { "SOC", "SOC", "SOC" },
            { "MosTemp", "MOS温度", "MOS Temperature" }, { "BoardTemp", "板温", "Board Temperature" },
            { "MaxT", "最高温度", "Max Temperature" }, { "MinT", "最低温度", "Min Temperature" },
            { "ChgMos", "充电MOS", "Charge MOS" }, { "DisMos", "放电MOS", "Discharge MOS" },
            { "DoSt", "DO状态", "DO State" }, { "DiSt", "DI状态", "DI State" }, { "BalCur", "均衡电流", "Balance Current" },
            { "Rtc", "BMS时间", "BMS Time" }, { "LimitCur", "限流电流", "Limiter Current" }, { "PwmDuty", "PWM占空比", "PWM Duty" },
            { "AfeCurrent", "AFE电流", "AFE Current" }, { "AfeFactor", "AFE系数", "AFE Factor" }, { "AfeAd", "AFE AD值", "AFE AD" },
        };

        public FrmEngineering()
        {
            InitializeComponent();
            // Captions can only be set once InitializeComponent has created the controls;
            // ChangeLanguage can be called again later to relabel them.
            ChangeLanguage();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public void ChangeLanguage()
        {
            PageRows.SetCaptions(this, RowTexts);
            Btn_ReadAll.Text = PageRows.T("读取", "Read");
            // Finds each row's Set button by "Btn_" plus the input box's Tag, so only rows that
            // have an input box get relabelled.
            foreach (TextBox tb in inputs.Values)
                tableLayoutPanel2.Controls["Btn_" + tb.Tag].Text = PageRows.T("设置", "Set");
        }

        private Button Btn(string key)
        {
            // Lookup is by control name inside tableLayoutPanel2, so the key must be a settable
            // row; the live rows have no button.
            return (Button)tableLayoutPanel2.Controls["Btn_" + key];
        }

        private void Set(string key, string text)
        {
            // The key must be a row key from RowTexts, otherwise the dictionary lookup throws.
            values[key].Text = text;
        }

        private bool Linked()
        {
            // Every send path checks this first: a parent form with its communication settings,
            // IsUpgradeStepNull returning true, and CommStus 1 (Modbus path) or 2 (CAN path); in
            // any other state nothing is sent and no error is shown.
            return m_FatherFrm != null && m_FatherFrm.FrmCommSet != null && m_FatherFrm.IsUpgradeStepNull()
                && (FrmMain.CommStus == 1 || FrmMain.CommStus == 2);
        }

        private void Can(uint id, params byte[] data)
        {
            var dev = m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev;
            // An empty data list is sent as a null buffer of length 0, which is how plain read
            // requests such as Can(0x185F0080u) go out.
            dev.AddFrameToSendBuff(dev.GetCanID(id), data.Length == 0 ? null : data, data.Length);
        }

        private void Write06(ushort reg, ushort value)
        {
            setItem0x06.RegAddr = reg;
            setItem0x06.u16Val = value;
            // The ack step is found by name from the register in upper-case hex, e.g. reg 0x11E
            // gives MODBUS_RTU_WRITE_0x11E_ACK; a register without such an enum member makes
            // Enum.Parse throw before anything is queued.
            setItem0x06.step = (E_REAL_SEARCH_STEP)Enum.Parse(typeof(E_REAL_SEARCH_STEP), "MODBUS_RTU_WRITE_0x" + reg.ToString("X") + "_ACK");
            m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
        }

        private void Btn_ReadAll_Click(object sender, EventArgs e)
        {
            ReadAll_Click();
        }

        /// <summary>Clears the read values and, over CAN, asks for every item of this page.</summary>
        public void ReadAll_Click()
        {
            // Clearing first keeps stale values off the screen while replies are awaited.
            foreach (Label l in values.Values)
                l.Text = string.Empty;
            lbl_Result.Text = string.Empty;
            if (!Linked())
                return;
            if (FrmMain.CommStus == 2)
            {
                // Type 01 BMSs use their own frame ids and empty 4-byte payloads; other types use
                // 0x16xx ids, and their two 0x16C10080 requests differ only in the last byte (0x11
                // vs 0x12).
                bool type01 = FrmMain.m_bmsType == FrmMain.BMS_TYPE_01;
                Can(type01 ? 0x18150080u : 0x16150080u);
                Can(type01 ? 0x18F00080u : 0x16C10080u, type01 ? new byte[4] : new byte[] { 0xFF, 2, 0x11 });
                Can(type01 ? 0x18F10080u : 0x16C10080u, type01 ? new byte[4] : new byte[] { 0xFF, 2, 0x12 });
                Can(0x185F0080u);
                Can(0x17050080u);
                // These show the last cached reserved-control values and request fresh ones.
                Btn_0x1851Data_Send();
                Btn_0x1853Data_Send();
            }
            else
            {
                // No Modbus request is queued here; only values already cached in SerialUpgrade
                // are shown.
                ShowModbus_0x100Data();
                ShowLabel_0x22BData();
            }
        }

        /// <summary>
        /// One handler for every "Set" button; the button's Tag names the row. Out-of-range or
        /// unparsable input turns the button red and sends nothing.
        /// </summary>
        private void Btn_Set_Click(object sender, EventArgs e)
        {
            string key = (string)((Button)sender).Tag;
            double v;
            // Unparsable text becomes -1, which is below every range's minimum, so it always fails
            // the check below.
            if (!double.TryParse(inputs[key].Text, out v))
                v = -1;
            // Accepted ranges in the entered unit: SampleRes 0..2, ShortCurrValue 100..5000, the
            // 0/1 switches and RegFE 0..1, BtDBm 0..6553.5 because it is sent times ten, and
            // 0..65535 for ShortCurrTime, Rev2 and RegFF.
            double[] range = key == "SampleRes" ? new[] { 0, 2.0 } : key == "ShortCurrValue" ? new[] { 100, 5000.0 }
                : key == "HeatForce" || key == "FanForce" || key == "Rev1" || key == "RegFE" ? new[] { 0, 1.0 }
                : key == "BtDBm" ? new[] { 0, 6553.5 } : new[] { 0, 65535.0 };
            if (v < range[0] || v > range[1])
            {
                Btn(key).BackColor = Color.Red;
                return;
            }
            // Gold marks a value that passed the check and awaits its acknowledge; it is set even
            // when no link exists and nothing is sent.
            Btn(key).BackColor = Color.Gold;
            if (!Linked())
                return;
            bool can = FrmMain.CommStus == 2, type01 = FrmMain.m_bmsType == FrmMain.BMS_TYPE_01;
            // The cast drops any fraction, e.g. 12.7 becomes 12; rows that scale the value
            // recompute u below.
            ushort u = (ushort)v;
            switch (key)
            {
                case "SampleRes":
                    // The mΩ value is sent in thousandths: 1.25 gives 1250, and the 2.0 maximum
                    // gives 2000, well inside a ushort.
                    u = (ushort)(v * 1000.0);
                    // Multi-byte values go high byte first: 1250 (0x04E2) is sent as 0x04, 0xE2.
                    if (can)
                        Can(type01 ? 0x18140080u : 0x16140080u, (byte)(u >> 8), (byte)u);
                    else
                        Write06(0x11E, u);
                    break;
                case "ShortCurrValue":
                case "ShortCurrTime":
                    bool value = key == "ShortCurrValue";
                    // Type 01 CAN has one frame per item; other CAN BMSs share one frame whose
                    // third byte is alarm level Lv1 times 16 plus ProtectValue or ProtectDelay;
                    // Modbus writes register 0x16E or 0x16F.
                    if (can && type01)
                        Can(value ? 0x18A00080u : 0x18A10080u, (byte)(u >> 8), (byte)u);
                    else if (can)
                        Can(0x16910080u, 0xFF, 2, (byte)(((byte)eAlarmLevel.Lv1) * 16 + (byte)(value ? eAlarmType.ProtectValue : eAlarmType.ProtectDelay)), (byte)(u >> 8), (byte)u);
                    else
                        Write06(value ? (ushort)0x16E : (ushort)0x16F, u);
                    break;
                case "HeatForce":
                    // HeatForce, FanForce, Rev1 and Rev2 are sent only over CAN; on Modbus the
                    // button turns gold but nothing goes out.
                    if (can) Can(0x185E0080u, (byte)u);
                    break;
                case "FanForce":
                    if (can) Can(0x17040080u, (byte)u);
                    break;
                case "Rev1":
                    if (can) Can(0x18500080u, (byte)u);
                    break;
                case "Rev2":
                    if (can) Can(0x18520080u, (byte)(u >> 8), (byte)u);
                    break;
                case "BtDBm":
                    // Modbus only, in tenths: an entry of 6553.5 becomes 65535.
                    if (!can) Write06(0x22B, (ushort)(v * 10));
                    break;
                case "RegFE":
                    // The raw registers go through their own serial-port senders rather than the
                    // 0x06 queue; their results come back through ShowModbusResult.
                    if (!can) m_FatherFrm.FrmCommSet.Serialport.Send0xFEModbusFrm((byte)u);
                    break;
                case "RegFF":
                    if (!can) m_FatherFrm.FrmCommSet.Serialport.Send0xFFModbusFrm(u);
                    break;
            }
        }

        /// <summary>Reply of 0x1850: asks for 0x1851 and shows the last value read.</summary>
        public void Btn_0x1851Data_Send()
        {
            // The value shown is the one cached from the previous reply; the request sent after it
            // refreshes the cache for a later call.
            Set("Rev1", SerialUpgrade.m_strRev1);
            if (Linked() && FrmMain.CommStus == 2)
                Can(0x18510080u);
        }

        /// <summary>Reply of 0x1852: asks for 0x1853 and shows the last value read.</summary>
        public void Btn_0x1853Data_Send()
        {
            Set("Rev2", SerialUpgrade.m_strRev2.ToString());
            if (Linked() && FrmMain.CommStus == 2)
                Can(0x18530080u);
        }

        private void ShowCmdResult(string name, ushort wParam)
        {
            // wParam 1 is OK, 0 is failed, and any other value is reported as a timeout.
            lbl_Result.Text = name + ": " + (wParam == 1 ? PageRows.T("成功", "OK") : wParam == 0 ? PageRows.T("失败", "Failed") : PageRows.T("超时", "Timeout"));
        }

        /// <summary>Set acknowledges: 0x1814 (sample resistor) and 0x22B colour their buttons, all others are listed as the last result.</summary>
        public void ShowResult(int msg, ushort mWParam)
        {
            // Message 0x048A colours the SampleRes button and 0x05B1 the BtDBm button; anything
            // else is shown in lbl_Result as four hex digits, e.g. 7200 becomes 0x1C20.
            if (msg == 0x048A)
                ShowSet0x1814DataDataAck(mWParam);
            else if (msg == 0x05B1)
                PageRows.Ack(mWParam, Btn("BtDBm"));
            else
                ShowCmdResult("0x" + msg.ToString("X4"), mWParam);
        }

        /// <summary>Read replies: 0x1815 is the sample resistor.</summary>
        public void ShowLabel(int msg)
        {
            if (msg == 0x048B)
                Set("SampleRes", SerialUpgrade.m_strSampRes + "mΩ");
        }

        public void ShowSet0x1814DataDataAck(ushort mWParam)
        {
            PageRows.Ack(mWParam, Btn("SampleRes"));
        }

        public void ShowLabel_0x22BData()
        {
            Set("BtDBm", SerialUpgrade.m_strBluetoothDBm);
        }

        /// <summary>Write results of the raw registers 0xFE / 0xFF.</summary>
        public void ShowModbusResult(int msg, ushort mWParam, ushort mLParam)
        {
            // Any message other than 0xFE is taken as the 0xFF result.
            PageRows.Ack(mWParam, Btn(msg == 0xFE ? "RegFE" : "RegFF"));
        }

        public void ShowModbus_0x100Data()
        {
            Set("SampleRes", SerialUpgrade.m_strSampRes + "mΩ");
            Set("ShortCurrValue", SerialUpgrade.m_strShortCirCurr);
            Set("ShortCurrTime", SerialUpgrade.m_strShortCirTime);
        }

        public void Setlbl_ShortCurrValue(string text)
        {
            Set("ShortCurrValue", text);
        }

        public void Setlbl_ShortCurrTime(string text)
        {
            Set("ShortCurrTime", text);
        }

        public void SetTB_ShortCurrValue(string text)
        {
            inputs["ShortCurrValue"].Text = text;
        }

        public void SetTB_ShortCurrTime(string text)
        {
            inputs["ShortCurrTime"].Text = text;
        }

        public void SetTB_SampleResistor(string text)
        {
            inputs["SampleRes"].Text = text;
        }

        /// <summary>Heater force acknowledge: read the switch back.</summary>
        public void Show0x185EData()
        {
            // Once the heater switch has been set, it is read back so the row shows the value the
            // BMS now holds.
            if (Linked() && FrmMain.CommStus == 2)
                Can(0x185F0080u);
        }

        public void Show0x185FData()
        {
            Set("HeatForce", SerialUpgrade.m_strHeatForceOnSwitch.ToString());
        }

        /// <summary>Fan force acknowledge: read the switch back.</summary>
        public void Show0x1704Data()
        {
            if (Linked() && FrmMain.CommStus == 2)
                Can(0x17050080u);
        }

        public void Show0x1705Data()
        {
            Set("FanForce", SerialUpgrade.m_strFanForceOnSwitch.ToString());
        }

        public void Show0x183CData(ushort mWParam, ushort mLParam)
        {
            ShowCmdResult("0x183C", mWParam);
        }

        public void Show0x1891Data(ushort mWParam, ushort mLParam)
        {
            ShowCmdResult("0x1891", mWParam);
        }

        public void Show0x1666Result(ushort mWParam, ushort mLParam)
        {
            ShowCmdResult("0x1666", mWParam);
        }

        public void Show0x1720Result(ushort mWParam, ushort mLParam)
        {
            ShowCmdResult("0x1720", mWParam);
        }

        public void Show0x402Data(int board)
        {
            // board is 1-based; 0, or a value past the array's length, throws.
            var d = UpgradeProtrol.m_s402Data[board - 1];
            Set("SumVolt", d.sum_volt.ToString("f1") + "V");
            Set("Current", d.sys_curr.ToString("f1") + "A");
            Set("SOC", d.soc.ToString("f1") + "%");
        }

        public void Show0x403Data(int board)
        {
            Set("MosTemp", UpgradeProtrol.m_s403Data[board - 1].MosTemp + "℃");
            Set("BoardTemp", UpgradeProtrol.m_s403Data[board - 1].BoardTemp + "℃");
        }

        public void Show0x405Data(int board)
        {
            Set("MaxT", UpgradeProtrol.m_s405Data[board - 1].max_t + "℃");
            Set("MinT", UpgradeProtrol.m_s405Data[board - 1].min_t + "℃");
        }

        public void Show0x406Data(int board)
        {
            Set("ChgMos", UpgradeProtrol.m_s406Data[board - 1].chg_mos_statues == 1 ? "ON" : "OFF");
            Set("DisMos", UpgradeProtrol.m_s406Data[board - 1].dischg_mos_statues == 1 ? "ON" : "OFF");
        }

        public void Show0x407Data(int board)
        {
            Set("DoSt", "0x" + UpgradeProtrol.m_s407Data[board - 1].DoSt.ToString("X2"));
            Set("DiSt", "0x" + UpgradeProtrol.m_s407Data[board - 1].DiSt.ToString("X2"));
        }

        public void Show0x40AData()
        {
            Set("BalCur", UpgradeProtrol.m_s40AData.BalCur + "mA");
        }

        public void Show0x40CData()
        {
            var d = UpgradeProtrol.m_s40CData;
            // The stored year is an offset added to 2000; the other fields are padded to two
            // digits.
            Set("Rtc", string.Format("{0}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", d.Year + 2000, d.Month, d.Day, d.Hour, d.Minute, d.Second));
        }

        public void Show0x40DData()
        {
            Set("LimitCur", UpgradeProtrol.m_s40DData.limit_cur.ToString("f1") + "A");
            Set("PwmDuty", UpgradeProtrol.m_s40DData.pwm_duty.ToString("f1") + "%");
        }

        public void Show0x40FData()
        {
            // AFE current and factor are shown with three decimals and no unit.
            Set("AfeCurrent", UpgradeProtrol.m_sAfeData.current.ToString("f3"));
            Set("AfeFactor", UpgradeProtrol.m_sAfeData.factor.ToString("f3"));
            Set("AfeAd", UpgradeProtrol.m_sAfeData.ad.ToString());
        }
    }
}
