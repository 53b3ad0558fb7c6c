/*
 * Shows and sets the balancer's parameters and shows its live balance state. The static Items
 * table drives everything: each entry pairs a row key with its CAN ids, Modbus register, scaling,
 * limits and a getter for the value the link layer stored. Read and Set clicks pick CAN when
 * CommStus is 2 and the Modbus queue otherwise. The many Show0x…Data methods are the entry points
 * FrmMain calls once a reply is decoded; they either refill a value label from its getter or
 * colour a Set button through Ack. Parameter files are written and read as "BAL"-prefixed caption
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Page 3, active balance: the balancer's parameters as the BMS reports them (the same frames
    /// as the parameter page; FrmMain routes the replies here while actionSourcePage is 0) and the
    /// live balance state. Settings go out as on FrmParameter: CAN frames through m_canDev, Modbus
    /// writes through Serialport.queueSet0x06.
    /// </summary>
    public partial class FrmBalance : Form
    {
        /// <summary>
        /// Raised after a Load or Save click has set the matching FrmMain flag; nothing happens if
        /// no handler is attached.
        /// </summary>
        public event Action CFG_File_event;

        /// <summary>
        /// Owner form, needed for the comm settings and the upgrade-step check in Linked; it stays
        /// null until SetFatherFrm is called.
        /// </summary>
        private FrmMain m_FatherFrm = null;
        /// <summary>
        /// Value labels keyed by row key, including the status rows (BalState, BalCur, BalCells and
        /// so on) that have no Item.
        /// </summary>
        private readonly Dictionary<string, Label> values = new Dictionary<string, Label>();
        /// <summary>
        /// Input boxes keyed by Item key; Btn_Set_Click parses these and the parameter file reads
        /// and writes them.
        /// </summary>
        private readonly Dictionary<string, TextBox> inputs = new Dictionary<string, TextBox>();
        private ParaSet0x06 setItem0x06;
        /// <summary>
        /// Starts as type 02 until ChangeParameterTable passes the real type; it selects between
        /// the 01 and 02 frame ids.
        /// </summary>
        private string m_bmsType = FrmMain.BMS_TYPE_02;
        /// <summary>
        /// Separator between caption and value in the parameter file; ReadStringToParam splits on
        /// the same character.
        /// </summary>
        private const string spaceMark = ":";

        /// <summary>
        /// One settable item: CAN set/read ids for BMS type 01, type 02 ids (0 = none; type 02
        /// frames carry 0xFF, len, level|type as FrmParameter.SendCanData_SpecialProtectParam),
        /// Modbus register (0 = none), device value = (input + Offset) * Scale within [Min, Max]
        /// of the input, and the SerialUpgrade static that holds the read value.
        /// </summary>
        private struct Item
        {
            public string Key;
            public uint Set01, Read01, Set02, Read02;
            public byte Level, Len;
            public ushort Reg;
            public double Scale, Offset, Min, Max;
            /// <summary>
            /// Read each time Show runs, so a label always reflects the latest stored string and
            /// never a copy taken at startup.
            /// </summary>
            public Func<string> Value;
        }

        /// <summary>
        /// Row i of tableLayoutPanel2 and row i of RowTexts both belong to Items[i];
        /// ChangeParameterTable and ReadStringToParam index by that position, so all three must
        /// keep the same order.
        /// </summary>
        private static readonly Item[] Items =
        {
            new Item { Key = "BalSwitch", Set01 = 0x18450080, Read01 = 0x18460080, Len = 1, Reg = 0x119, Scale = 1, Min = 0, Max = 1, Value = () => SerialUpgrade.m_strBalSwitch.ToString() },
            new Item { Key = "BalStartV", Set01 = 0x189E0080, Read01 = 0x18EE0080, Set02 = 0x168F0080, Read02 = 0x16BF0080, Level = 1, Len = 2, Reg = 0x11A, Scale = 1000, Min = 1, Max = 5, Value = () => SerialUpgrade.m_strBalOpenVolt },
            new Item { Key = "BalStartDiffV", Set01 = 0x189F0080, Read01 = 0x18EF0080, Set02 = 0x16900080, Read02 = 0x16C00080, Level = 1, Len = 2, Reg = 0x11B, Scale = 1000, Min = 0.001, Max = 5, Value = () => SerialUpgrade.m_strBalOpenDiffV },
            new Item { Key = "BalStopV", Set01 = 0x18A80080, Read01 = 0x18F80080, Len = 2, Reg = 0x1FB, Scale = 1000, Min = 1, Max = 5, Value = () => SerialUpgrade.m_strBalStopVolt },
            new Item { Key = "BalCurrent", Set01 = 0x18120080, Read01 = 0x18130080, Len = 2, Reg = 0x11C, Scale = 10, Min = 0, Max = 100, Value = () => SerialUpgrade.m_strBalSetCurrent },
            new Item { Key = "CellOV2", Set01 = 0x18610080, Read01 = 0x18B10080, Set02 = 0x16800080, Read02 = 0x16B00080, Level = 2, Len = 2, Reg = 0x131, Scale = 1, Min = 1200, Max = 5000, Value = () => SerialUpgrade.m_strOverVoltTwo },
            new Item { Key = "CellUV2", Set01 = 0x18690080, Read01 = 0x18B90080, Set02 = 0x16820080, Read02 = 0x16B20080, Level = 2, Len = 2, Reg = 0x135, Scale = 1, Min = 1200, Max = 5000, Value = () => SerialUpgrade.m_strLessVoltTwo },
            new Item { Key = "DisOT2", Set01 = 0x187F0080, Read01 = 0x18CF0080, Set02 = 0x16870080, Read02 = 0x16B70080, Level = 2, Len = 2, Reg = 0x153, Scale = 1, Offset = 40, Min = -40, Max = 125, Value = () => SerialUpgrade.m_strOverDisChgTtwo },
            new Item { Key = "DisUT2", Set01 = 0x18870080, Read01 = 0x18D70080, Set02 = 0x16890080, Read02 = 0x16B90080, Level = 2, Len = 2, Reg = 0x157, Scale = 1, Offset = 40, Min = -40, Max = 125, Value = () => SerialUpgrade.m_strLessDisChgTtwo },
        };

        /// <summary>
        /// Each row holds the key, then the Chinese and the English caption. The first nine rows
        /// line up with Items and the rest caption the status rows.
        /// </summary>
        private static readonly string[,] RowTexts =
        {
            { "BalSwitch", "均衡开关(0/1)", "Balance switch (0/1)" }, { "BalStartV", "均衡开启电压(V)", "Balance start voltage (V)" },
            { "BalStartDiffV", "均衡开启压差(V)", "Balance start difference (V)" }, { "BalStopV", "均衡停止电压(V)", "Balance stop voltage (V)" },
            { "BalCurrent", "均衡电流设定(A)", "Balance current (A)" }, { "CellOV2", "单体过充保护值(mV)", "Cell OV protection (mV)" },
            { "CellUV2", "单体过放保护值(mV)", "Cell UV protection (mV)" }, { "DisOT2", "放电高温保护值(℃)", "Discharge OT protection (℃)" },
            { "DisUT2", "放电低温保护值(℃)", "Discharge UT protection (℃)" },
            { "BalState", "均衡状态", "Balance state" }, { "BalCur", "均衡电流", "Balance current" },
            { "BalCells", "均衡中单体", "Balancing cells" }, { "BalSwVer", "均衡板软件版本", "Balancer SW version" },
            { "BalCellNum", "采样电压串数", "Voltage channels" }, { "SleepTime", "休眠时间", "Sleep time" },
        };

        public FrmBalance()
        {
            this.DoubleBuffered = true;
            InitializeComponent();
            // Runs after InitializeComponent because ChangeLanguage looks up the Set buttons by
            // name in tableLayoutPanel2.
            ChangeLanguage();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public void ChangeLanguage()
        {
            // Captions of every row, status rows included, are switched through the RowTexts
            // table.
            PageRows.SetCaptions(this, RowTexts);
            Btn_ReadAll.Text = PageRows.T("读取", "Read");
            Btn_LoadFileDialog.Text = PageRows.T("导入参数", "Load");
            Btn_SaveFileDialog.Text = PageRows.T("导出参数", "Save");
            foreach (Item it in Items)
                Btn(it.Key).Text = PageRows.T("设置", "Set");
        }

        /// <summary>Type 02 has no frames for the stop voltage and the current setting: a row with neither those nor a register is hidden.</summary>
        public void ChangeParameterTable(string bmsType)
        {
            m_bmsType = bmsType;
            bool type01 = bmsType == FrmMain.BMS_TYPE_01;
            tableLayoutPanel2.SuspendLayout();
            for (int i = 0; i < Items.Length; i++)
            {
                // A row stays visible under type 01, when the item has a type 02 set frame, or
                // when it has a Modbus register to fall back on.
                bool show = type01 || Items[i].Set02 != 0 || Items[i].Reg != 0;
                // A zero row height plus hidden controls collapses the row; the height alone would
                // leave its controls drawn.
                tableLayoutPanel2.RowStyles[i].Height = show ? PageRows.RowHeight : 0;
                for (int col = 0; col < tableLayoutPanel2.ColumnCount; col++)
                {
                    Control c = tableLayoutPanel2.GetControlFromPosition(col, i);
                    if (c != null)
                        c.Visible = show;
                }
            }
            tableLayoutPanel2.ResumeLayout();
        }

        private Button Btn(string key)
        {
            // Finds the button by the name "Btn_" + key, so a button's name and its Tag key must
            // agree.
            return (Button)tableLayoutPanel2.Controls["Btn_" + key];
        }

        private static int Index(string key)
        {
            // Returns -1 for an unknown key, and callers index Items with the result directly.
            return Array.FindIndex(Items, it => it.Key == key);
        }

        private bool Linked()
        {
            // Sending needs the comm form, no upgrade in progress, and CommStus 1 or 2; elsewhere
            // in this class 2 takes the CAN path and 1 the Modbus path.
            return m_FatherFrm != null && m_FatherFrm.FrmCommSet != null && m_FatherFrm.IsUpgradeStepNull()
                && (FrmMain.CommStus == 1 || FrmMain.CommStus == 2);
        }

        private void Can(uint id, byte[] data)
        {
            var dev = m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev;
            dev.AddFrameToSendBuff(dev.GetCanID(id), data, data == null ? 0 : data.Length);
        }

        /// <summary>CAN read request of one item (type 01: 4 zero bytes; type 02: FF 02 level|1).</summary>
        private void Request(string key)
        {
            Item it = Items[Index(key)];
            // Clears the label before the link check, so a value that is no longer current is
            // never left showing even when nothing is sent.
            values[key].Text = string.Empty;
            if (!Linked() || FrmMain.CommStus != 2)
                return;
            // Items without type 02 ids, such as BalSwitch, always use the type 01 read frame.
            if (m_bmsType == FrmMain.BMS_TYPE_01 || it.Read02 == 0)
                Can(it.Read01, new byte[4]);
            else
                Can(it.Read02, new byte[] { 0xFF, 0x02, (byte)(it.Level * 16 + (byte)eAlarmType.ProtectValue) });
        }

        private void Show(string key)
        {
            int i = Index(key);
            values[key].Text = Items[i].Value() ?? string.Empty;
        }

        private void Btn_ReadAll_Click(object sender, EventArgs e)
        {
            FrmMain.actionSourcePage = 0;
            RefreshLblValue();
            if (!Linked())
                return;
            if (FrmMain.CommStus == 2)
            {
                foreach (Item it in Items)
                    Request(it.Key);
                // After the item requests, one frame with no data bytes (length 0) goes out on
                // this id.
                Can(0x18470080u, null);
            }
            else
            {
                // Modbus replies have already filled the SerialUpgrade strings, so this only
                // redraws them from those values.
                ShowModbus_0x100Data();
            }
        }

        /// <summary>
        /// One handler for every "Set" button (Tag = row key). Out-of-range input turns the button
        /// red; otherwise the value goes out by CAN or Modbus.
        /// </summary>
        private void Btn_Set_Click(object sender, EventArgs e)
        {
            FrmMain.actionSourcePage = 0;
            // The row key comes from the button's Tag, which lets one handler serve every row.
            string key = (string)((Button)sender).Tag;
            Item it = Items[Index(key)];
            double v;
            // An empty or non-numeric input and any value outside [Min, Max] are all refused the
            // same way, before anything is sent.
            if (!double.TryParse(inputs[key].Text, out v) || v < it.Min || v > it.Max)
            {
                Btn(key).BackColor = Color.Red;
                return;
            }
            // Gold marks the button as pending; PageRows.Ack recolours it when the acknowledge
            // arrives.
            Btn(key).BackColor = Color.Gold;
            if (!Linked())
                return;
            // Worked example: BalStartV 3.45 gives (3.45 + 0) * 1000 = 3450, and DisOT2 -10 gives
            // (-10 + 40) * 1 = 30. Min and Max keep the result at zero or above before the uint
            // cast. Math.Round rounds halves to even.
            uint u = (uint)Math.Round((v + it.Offset) * it.Scale);
            if (FrmMain.CommStus == 2)
            {
                if (m_bmsType == FrmMain.BMS_TYPE_01 || it.Set02 == 0)
                    Can(it.Set01, it.Len == 1 ? new[] { (byte)u } : new[] { (byte)(u >> 8), (byte)u });
                else
                    Can(it.Set02, new byte[] { 0xFF, it.Len, (byte)(it.Level * 16 + (byte)eAlarmType.ProtectValue), (byte)(u >> 8), (byte)u });
            }
            else if (it.Reg != 0)
            {
                setItem0x06.RegAddr = it.Reg;
                setItem0x06.u16Val = (ushort)u;
                // Builds the acknowledge step name from the register, e.g. 0x11A gives
                // "MODBUS_RTU_WRITE_0x11A_ACK". Enum.Parse throws if no member has that name, so
                // each Reg needs a matching step.
                setItem0x06.step = (E_REAL_SEARCH_STEP)Enum.Parse(typeof(E_REAL_SEARCH_STEP), "MODBUS_RTU_WRITE_0x" + it.Reg.ToString("X") + "_ACK");
                // The same setItem0x06 instance is filled and enqueued for every Modbus write.
                m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
            }
        }

        /// <summary>Set acknowledge of one item: colour, then (CAN) read it back.</summary>
        private void Ack(string key, ushort mWParam)
        {
            PageRows.Ack(mWParam, Btn(key));
            // Under CAN the value is read back after the acknowledge, so the label shows what the
            // device actually stored.
            if (FrmMain.CommStus == 2)
                Request(key);
        }

        private void Result(string name, ushort mWParam)
        {
            // mWParam 1 shows success, 0 failure, and any other value timeout.
            lbl_Result.Text = name + ": " + (mWParam == 1 ? PageRows.T("成功", "OK") : mWParam == 0 ? PageRows.T("失败", "Failed") : PageRows.T("超时", "Timeout"));
        }

        public void RefreshLblValue()
        {
            foreach (Label l in values.Values)
                l.Text = string.Empty;
            lbl_Result.Text = string.Empty;
        }

        public void ClearParameterSetData()
        {
            foreach (TextBox tb in inputs.Values)
                tb.Text = string.Empty;
            foreach (Item it in Items)
                Btn(it.Key).BackColor = Color.Gold;
        }

        /// <summary>Lines "BAL" + caption + ":" + input, appended to the shared parameter file text.</summary>
        public void WriteParamToString()
        {
            string strs = string.Empty;
            foreach (Item it in Items)
                strs += "BAL" + tableLayoutPanel2.Controls["label_" + it.Key].Text + spaceMark + inputs[it.Key].Text + "\r\n";
            PCMaster.Common.FileDialog.WriteParamToPackFile(strs);
        }

        /// <summary>Reads back the "BAL" lines written in either language; other lines are skipped.</summary>
        public void ReadStringToParam()
        {
            string[] lines = PCMaster.Common.FileDialog.strPackFile.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                var parts = line.Split(':');
                // Lines with no colon, more than one colon, or no "BAL" prefix are ignored, so
                // other pages' lines in the shared text pass through untouched.
                if (parts.Length != 2 || !parts[0].StartsWith("BAL"))
                    continue;
                for (int i = 0; i < Items.Length; i++)
                {
                    // Matching against both caption columns lets a file saved in either language
                    // load in the other.
                    if (parts[0] == "BAL" + RowTexts[i, 1] || parts[0] == "BAL" + RowTexts[i, 2])
                        inputs[Items[i].Key].Text = parts[1];
                }
            }
        }

        private void Btn_LoadFileDialog_Click(object sender, EventArgs e)
        {
            // Fills the shared pack-file text before the event is raised, so the handler finds the
            // new content there.
            PCMaster.Common.FileDialog.LoadFileDialog();
            FrmMain.loadFileFlag = true;
            CFG_File_event?.Invoke();
        }

        private void Btn_SaveFileDialog_Click(object sender, EventArgs e)
        {
            FrmMain.saveFileFlag = true;
            CFG_File_event?.Invoke();
        }

        public void Show0x40AData()
        {
            var d = UpgradeProtrol.m_s40AData;
            byte[] bits = { d.BalSt1To8, d.BalSt9To16, d.BalSt17To24, d.BalSt25To32, d.BalSt33To40, d.BalSt41To48 };
            values["BalState"].Text = d.BalSt.ToString();
            values["BalCur"].Text = d.BalCur + "mA";
            // Lists the 1-based numbers of cells whose bit is set, with bits[i / 8] bit i % 8
            // standing for cell i + 1. For example bits[0] = 0x05 gives "1,3".
            values["BalCells"].Text = string.Join(",", Enumerable.Range(0, 48).Where(i => ((bits[i / 8] >> (i % 8)) & 1) != 0).Select(i => (i + 1).ToString()));
        }

        /// <summary>Register block 0x100 (Modbus): every item that block carries.</summary>
        public void ShowModbus_0x100Data()
        {
            // Every Item is refreshed because this one register block carries all of them.
            foreach (Item it in Items)
                Show(it.Key);
            Show0x1803Data();
            Show0x1817Data();
        }

        public void Show0x1802Data(ushort mWParam) { Result("0x1802", mWParam); }
        public void Show0x1803Data() { values["BalCellNum"].Text = SerialUpgrade.m_strBmu1CellNum + ", " + SerialUpgrade.m_strBmu2CellNum + ", " + SerialUpgrade.m_strBmu3CellNum; }
        public void Show0x1812Data(ushort mWParam) { Ack("BalCurrent", mWParam); }
        public void Show0x1813Data() { Show("BalCurrent"); }
        public void Show0x1816Data(ushort mWParam) { Result("0x1816", mWParam); }
        /// <summary>
        /// A null sleep time leaves the label empty instead of showing "S" alone.
        /// </summary>
        public void Show0x1817Data() { values["SleepTime"].Text = SerialUpgrade.m_strSleepTime == null ? string.Empty : SerialUpgrade.m_strSleepTime + "S"; }
        public void Show0x1845Data(ushort mWParam) { Ack("BalSwitch", mWParam); }
        public void Show0x1846Data() { Show("BalSwitch"); }
        public void Show0x1847Data() { values["BalSwVer"].Text = SerialUpgrade.m_strBalanceSwVer; }
        public void Show0x1861Data(ushort mWParam) { Ack("CellOV2", mWParam); }
        public void Show0x1869Data(ushort mWParam) { Ack("CellUV2", mWParam); }
        public void Show0x187FData(ushort mWParam) { Ack("DisOT2", mWParam); }
        public void Show0x1887Data(ushort mWParam) { Ack("DisUT2", mWParam); }
        public void Show0x189EData(ushort mWParam) { Ack("BalStartV", mWParam); }
        public void Show0x189FData(ushort mWParam) { Ack("BalStartDiffV", mWParam); }
        public void Show0x18A8Data(ushort mWParam) { Ack("BalStopV", mWParam); }

        /// <summary>Type 02 acknowledges carry parameter (high nibble) and level (low nibble) in mLParam.</summary>
        public void Show0x1880Data(ushort mWParam, ushort mLParam) { if (m_bmsType != FrmMain.BMS_TYPE_01 && mLParam == 0x12) Ack("CellOV2", mWParam); }
        /// <summary>
        /// Same check as Show0x1880Data: only a type 02 BMS and the code 0x12 count, and other
        /// codes on this id are ignored.
        /// </summary>
        public void Show0x1882Data(ushort mWParam, ushort mLParam) { if (m_bmsType != FrmMain.BMS_TYPE_01 && mLParam == 0x12) Ack("CellUV2", mWParam); }
        public void Show0x188FData(ushort mWParam, ushort mLParam) { if (m_bmsType != FrmMain.BMS_TYPE_01 && mLParam == 0x11) Ack("BalStartV", mWParam); }
        public void Show0x1890Data(ushort mWParam, ushort mLParam) { if (m_bmsType != FrmMain.BMS_TYPE_01 && mLParam == 0x11) Ack("BalStartDiffV", mWParam); }
        /// <summary>
        /// This id is reported only as a result line; no row is acknowledged.
        /// </summary>
        public void Show0x18A0Data(ushort mWParam, ushort mLParam) { Result("0x18A0", mWParam); }

        public void Show0x18B0Data(ushort mLParam) { Show("CellOV2"); }
        public void Show0x18B1Data() { Show("CellOV2"); }
        public void Show0x18B2Data(ushort mLParam) { Show("CellUV2"); }
        public void Show0x18B7Data(ushort mLParam) { Show("DisOT2"); }
        public void Show0x18B9Data() { Show("CellUV2"); }
        public void Show0x18B9Data(ushort mLParam) { Show("DisUT2"); }
        public void Show0x18BFData(ushort mLParam) { Show("BalStartV"); }
        public void Show0x18C0Data(ushort mLParam) { Show("BalStartDiffV"); }
        public void Show0x18CFData() { Show("DisOT2"); }
        public void Show0x18D0Data(ushort mLParam) { Show("DisOT2"); }
        public void Show0x18D7Data() { Show("DisUT2"); }
        public void Show0x18EEData() { Show("BalStartV"); }
        public void Show0x18EFData() { Show("BalStartDiffV"); }
        /// <summary>
        /// Read replies only refresh the label from the stored string; the mLParam overloads ignore
        /// their argument.
        /// </summary>
        public void Show0x18F8Data() { Show("BalStopV"); }
    }
}
