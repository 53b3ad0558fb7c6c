/*
 * Shows the live data of one board of a multi-board BMS: pack values, cell voltage and temperature
 * grids, MOS and status flags, faults, balance bits, and product-specific limiter and 4G rows. The
 * link layer fills the UpgradeProtrol arrays, indexed by board - 1, and FrmMain then calls the
 * matching Show method, which formats the values into labels keyed by the RowTexts keys. The board
 * combo writes FrmMain.Msg_BoardNum and clears the page. The counts from 0x408 decide how many
 * grid cells are visible. ShowRowByDataMonitor collapses the row blocks of the products not in use
 * and shrinks the table to match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Page 1, live data of the board chosen here (FrmMain.Msg_BoardNum). Every Show method reads
    /// the UpgradeProtrol record that the link layer filled before posting its message.
    /// </summary>
    public partial class FrmDataMonitor : Form
    {
        /// <summary>
        /// Owner form, used only for the fault text in Show0x40EData; a null owner leaves that row
        /// empty.
        /// </summary>
        private FrmMain m_FatherFrm = null;
        private readonly Dictionary<string, Label> values = new Dictionary<string, Label>();
        /// <summary>
        /// 48 voltage labels and 16 temperature labels, laid out in rows of eight by AddGrid; their
        /// count caps every loop over cells.
        /// </summary>
        private readonly Label[] cellVolt = new Label[48];
        private readonly Label[] cellTemp = new Label[16];
        /// <summary>
        /// Full table height measured once, before any row is hidden; 0 means it has not been
        /// measured yet.
        /// </summary>
        private int tableLayoutPanelHeight = 0;

        /// <summary>
        /// Product-specific row blocks as in FrmProduct: the limiter rows belong to "JC", the 4G
        /// module rows to "QDB". Slot 0 is the placeholder.
        /// </summary>
        private PCMaster.Common.TableLayoutRow[] tableLayoutRows = new PCMaster.Common.TableLayoutRow[]
        {
            new PCMaster.Common.TableLayoutRow { ProductName = string.Empty, LabelName = string.Empty, RowIndex = -1, RowCount = 0 },
            new PCMaster.Common.TableLayoutRow { ProductName = "JC", LabelName = "label_LimitState", RowIndex = -1, RowCount = 5 },
            new PCMaster.Common.TableLayoutRow { ProductName = "QDB", LabelName = "label_ModuleSn", RowIndex = -1, RowCount = 8 },
        };

        /// <summary>
        /// AddRows creates value rows for every entry except the last three, which caption the
        /// board choice and the two grid headings.
        /// </summary>
        private static readonly string[,] RowTexts =
        {
            { "SumVolt", "总电压", "Total Voltage" }, { "Current", "电流", "Current" }, { "SOC", "SOC", "SOC" },
            { "SOH", "SOH", "SOH" }, { "Life", "生命信号", "Life" }, { "BackupCurr", "备用电流", "Backup Current" },
            { "Power", "功率", "Power" }, { "TotalEng", "累计能量", "Total Energy" }, { "MosTemp", "MOS温度", "MOS Temperature" },
            { "BoardTemp", "板温", "Board Temperature" }, { "HeatTemp", "加热温度", "Heater Temperature" }, { "HeatCur", "加热电流", "Heater Current" },
            { "MaxCellV", "最高单体电压", "Max Cell Voltage" }, { "MinCellV", "最低单体电压", "Min Cell Voltage" }, { "DiffV", "压差", "Voltage Difference" },
            { "MaxT", "最高温度", "Max Temperature" }, { "MinT", "最低温度", "Min Temperature" }, { "DiffT", "温差", "Temperature Difference" },
            { "ChgMos", "充电MOS", "Charge MOS" }, { "DisMos", "放电MOS", "Discharge MOS" }, { "PreMos", "预充MOS", "Precharge MOS" },
            { "HeatMos", "加热MOS", "Heater MOS" }, { "FanMos", "风扇MOS", "Fan MOS" },
            { "BatSt", "电池状态", "Battery State" }, { "ChgDetect", "充电器检测", "Charger Detect" }, { "LoadDetect", "负载检测", "Load Detect" },
            { "DoSt", "DO状态", "DO State" }, { "DiSt", "DI状态", "DI State" },
            { "CellNum", "电池串数", "Cell Count" }, { "NtcNum", "温度个数", "NTC Count" }, { "RemainCap", "剩余容量", "Remaining Capacity" },
            { "CycleTime", "循环次数", "Cycle Count" }, { "ErrCode", "故障码", "Fault Code" }, { "Fault", "故障信息", "Faults" },
            { "BalSt", "均衡状态", "Balance State" }, { "BalCur", "均衡电流", "Balance Current" },
            { "RemainChgTime", "剩余充电时间", "Remaining Charge Time" }, { "WakeupSource", "唤醒源", "Wake-up Source" },
            { "Rtc", "BMS时间", "BMS Time" }, { "RSoc", "RSOC", "RSOC" },
            { "OnlineNum", "在线数量", "Online Count" }, { "SystemStatus", "系统状态", "System Status" },
            { "LimitState", "限流状态", "Limiter State" }, { "LimitCur", "限流电流", "Limiter Current" }, { "PwmDuty", "PWM占空比", "PWM Duty" },
            { "LimitVolt", "限流电压", "Limiter Voltage" }, { "LimitNtcT", "限流板温度", "Limiter Temperature" },
            { "ModuleSn", "模组SN", "Module SN" }, { "ICCID", "ICCID", "ICCID" }, { "Signal", "信号强度", "Signal Level" },
            { "NetConn", "网络状态", "Network" }, { "Location", "定位状态", "Location" }, { "ServerConn", "服务器状态", "Server" },
            { "CpuLoad", "CPU负载", "CPU Load" }, { "Command", "命令", "Command" },
            { "BoardNum", "电池编号", "Battery No." }, { "CellVolt", "单体电压", "Cell Voltage" }, { "CellTemp", "单体温度", "Cell Temperature" },
        };

        public FrmDataMonitor()
        {
            this.DoubleBuffered = true;
            InitializeComponent();
            // The combo is 0-based and board numbers are 1-based. Setting the index raises
            // SelectedIndexChanged, which writes the same number back and clears the labels.
            cB_BoardNum.SelectedIndex = FrmMain.Msg_BoardNum - 1;
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        private void FrmDataMonitor_Load(object sender, EventArgs e)
        {
            PageRows.SetCaptions(this, RowTexts);
            // Measured only on the first Load, so a later Load after rows were hidden does not
            // take the smaller height as the full one.
            if (tableLayoutPanelHeight == 0)
                tableLayoutPanelHeight = tableLayoutPanel2.Height;
            ShowRowByDataMonitor(FrmMain.m_product);
        }

        /// <summary>The chosen board becomes FrmMain.Msg_BoardNum; the old board's values are cleared.</summary>
        private void cB_BoardNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            FrmMain.Msg_BoardNum = (ushort)(cB_BoardNum.SelectedIndex + 1);
            // Clearing stops the previous board's values from showing until the new board's frames
            // arrive.
            RefreshLblValue();
        }

        private void Set(string key, string text)
        {
            values[key].Text = text;
        }

        private string OnOff(int state)
        {
            // Only a state of 1 shows ON; every other value shows OFF.
            return state == 1 ? PageRows.T("闭合", "ON") : PageRows.T("断开", "OFF");
        }

        /// <summary>Cells of one group of three (group is 1-based), as posted by the link layer.</summary>
        public void Show0x400Data(ushort group, byte board)
        {
            // The cell count comes from the board's 0x408 record, capped at 48 labels, so cells
            // past the reported count are never written.
            int num = Math.Min(UpgradeProtrol.m_s408Data[board - 1].bat_serial_num, cellVolt.Length);
            // Group 2 covers indices 3 to 5, shown as cells 4 to 6. Group 0 gives an empty range
            // because the upper bound becomes 0.
            for (int i = Math.Max(0, (group - 1) * 3); i < group * 3 && i < num; i++)
                cellVolt[i].Text = (i + 1) + ": " + UpgradeProtrol.m_s400Data[board - 1].cell_volt[i].ToString("f3") + "V";
        }

        /// <summary>Temperatures of one group of seven (group is 1-based).</summary>
        public void Show0x401Data(ushort group, byte board)
        {
            int num = Math.Min(UpgradeProtrol.m_s408Data[board - 1].ntc_num, cellTemp.Length);
            // Groups of seven: group 3 covers indices 14 to 20, and 16 labels cut it off at index
            // 15.
            for (int i = Math.Max(0, (group - 1) * 7); i < group * 7 && i < num; i++)
                cellTemp[i].Text = (i + 1) + ": " + UpgradeProtrol.m_s401Data[board - 1].cell_temp[i] + "℃";
        }

        public void Show0x402Data(int board)
        {
            // Board numbers are 1-based, so board 1 reads element 0.
            var d = UpgradeProtrol.m_s402Data[board - 1];
            Set("SumVolt", d.sum_volt.ToString("f1") + "V");
            Set("Current", d.sys_curr.ToString("f1") + "A");
            Set("SOC", d.soc.ToString("f1") + "%");
            Set("SOH", d.soh.ToString("f1") + "%");
            Set("Life", d.Life.ToString());
            Set("BackupCurr", d.sys_backup_curr.ToString("f1") + "A");
        }

        public void Show0x403Data(int board)
        {
            var d = UpgradeProtrol.m_s403Data[board - 1];
            Set("Power", d.Power + "W");
            Set("TotalEng", d.TotalEng.ToString());
            Set("MosTemp", d.MosTemp + "℃");
            Set("BoardTemp", d.BoardTemp + "℃");
            Set("HeatTemp", d.HeatTemp + "℃");
            Set("HeatCur", d.HeatCur + "A");
        }

        public void Show0x404Data(int board)
        {
            var d = UpgradeProtrol.m_s404Data[board - 1];
            // Output looks like "3.412V (#5)", with the value to three decimals and the cell
            // number after '#'.
            Set("MaxCellV", d.max_cell_v.ToString("f3") + "V (#" + d.max_cell_v_no + ")");
            Set("MinCellV", d.min_cell_v.ToString("f3") + "V (#" + d.min_cell_v_no + ")");
            // The difference is printed as it is stored, with mV appended and no scaling.
            Set("DiffV", d.diff_v + "mV");
        }

        public void Show0x405Data(int board)
        {
            var d = UpgradeProtrol.m_s405Data[board - 1];
            Set("MaxT", d.max_t + "℃ (#" + d.max_t_no + ")");
            Set("MinT", d.min_t + "℃ (#" + d.min_t_no + ")");
            Set("DiffT", d.diff_t + "℃");
            // The limiter's temperature comes from this frame even though its row belongs to the
            // "JC" block.
            Set("LimitNtcT", d.limit_ntc_t + "℃");
        }

        public void Show0x406Data(int board)
        {
            var d = UpgradeProtrol.m_s406Data[board - 1];
            Set("ChgMos", OnOff(d.chg_mos_statues));
            Set("DisMos", OnOff(d.dischg_mos_statues));
            Set("PreMos", OnOff(d.pre_mos_statues));
            Set("HeatMos", OnOff(d.heat_mos_statues));
            Set("FanMos", OnOff(d.fan_mos_statues));
        }

        public void Show0x407Data(int board)
        {
            var d = UpgradeProtrol.m_s407Data[board - 1];
            Set("BatSt", d.BatSt.ToString());
            Set("ChgDetect", d.ChgDetect.ToString());
            Set("LoadDetect", d.LoadDetect.ToString());
            // DO and DI are shown as two-digit hex bytes, e.g. 10 becomes "0x0A".
            Set("DoSt", "0x" + d.DoSt.ToString("X2"));
            Set("DiSt", "0x" + d.DiSt.ToString("X2"));
        }

        /// <summary>Counts also decide how many cell and temperature cells are shown.</summary>
        public void Show0x408Data(int board)
        {
            var d = UpgradeProtrol.m_s408Data[board - 1];
            Set("CellNum", d.bat_serial_num.ToString());
            Set("NtcNum", d.ntc_num.ToString());
            Set("RemainCap", d.RemainCap.ToString("f1") + "Ah");
            Set("CycleTime", d.CycleTime.ToString());
            for (int i = 0; i < cellVolt.Length; i++)
                cellVolt[i].Visible = i < d.bat_serial_num;
            for (int i = 0; i < cellTemp.Length; i++)
                cellTemp[i].Visible = i < d.ntc_num;
        }

        public void Show0x409Data(int board)
        {
            var d = UpgradeProtrol.m_s409Data[board - 1];
            byte[] codes = { d.ErrCode1, d.ErrCode2, d.ErrCode3, d.ErrCode4, d.ErrCode5, d.ErrCode6, d.ErrCode7, d.ErrCode8 };
            // Eight fault bytes as spaced hex pairs, e.g. 0, 26 gives "00 1A ...".
            Set("ErrCode", string.Join(" ", codes.Select(c => c.ToString("X2"))));
        }

        /// <summary>Cells whose balance bit is set are marked gold.</summary>
        public void Show0x40AData()
        {
            var d = UpgradeProtrol.m_s40AData;
            byte[] bits = { d.BalSt1To8, d.BalSt9To16, d.BalSt17To24, d.BalSt25To32, d.BalSt33To40, d.BalSt41To48 };
            Set("BalSt", d.BalSt.ToString());
            Set("BalCur", d.BalCur + "mA");
            for (int i = 0; i < cellVolt.Length; i++)
                cellVolt[i].BackColor = ((bits[i / 8] >> (i % 8)) & 1) != 0 ? Color.Gold : Color.Transparent;
        }

        public void Show0x40BData()
        {
            Set("RemainChgTime", UpgradeProtrol.m_s40BData.RemainChgTime + "min");
            Set("WakeupSource", UpgradeProtrol.m_s40BData.WakeupSource.ToString());
        }

        public void Show0x40CData()
        {
            var d = UpgradeProtrol.m_s40CData;
            // The year field is stored as an offset from 2000; the other fields are zero-padded to
            // two digits.
            Set("Rtc", string.Format("{0}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", d.Year + 2000, d.Month, d.Day, d.Hour, d.Minute, d.Second));
            // RSOC is stored in tenths: 955 shows as "95.5%".
            Set("RSoc", (d.RSoc / 10.0).ToString("f1") + "%");
        }

        public void Show0x40DData()
        {
            var d = UpgradeProtrol.m_s40DData;
            Set("LimitState", d.limit_state.ToString());
            Set("LimitCur", d.limit_cur.ToString("f1") + "A");
            Set("PwmDuty", d.pwm_duty.ToString("f1") + "%");
            Set("LimitVolt", d.volt.ToString("f1") + "V");
        }

        public void Show0x40EData(int board)
        {
            // The fault text is built by FrmMain for the given board.
            Set("Fault", m_FatherFrm != null ? m_FatherFrm.getErrorInfo(board) : string.Empty);
        }

        public void Show0x412Data()
        {
            Set("OnlineNum", UpgradeProtrol.m_s412Data.OnlineNum.ToString());
            Set("SystemStatus", UpgradeProtrol.m_s412Data.BmsSystemStatus.ToString());
        }

        /// <summary>Registers 0x80..0xA3: 4G module SN, ICCID and the four module states.</summary>
        public void Show0xA0_A3Data(int board)
        {
            // The strings are fixed-length buffers, so trailing NUL characters are cut off before
            // display.
            Set("ModuleSn", UpgradeProtrol.module_sn.TrimEnd('\0'));
            Set("ICCID", UpgradeProtrol.iccid.TrimEnd('\0'));
            Set("Signal", UpgradeProtrol.signal_level.ToString());
            Set("NetConn", UpgradeProtrol.net_conn_status.ToString());
            Set("Location", UpgradeProtrol.location_status.ToString());
            Set("ServerConn", UpgradeProtrol.server_conn_status.ToString());
            // CPU load and command come from the board's 0x407 and 0x406 records, not from the 4G
            // fields.
            Set("CpuLoad", UpgradeProtrol.m_s407Data[board - 1].CPULoad.ToString("f1") + "%");
            Set("Command", UpgradeProtrol.m_s406Data[board - 1].Command.ToString());
        }

        /// <summary>Clears every value; the captions follow the current language.</summary>
        public void RefreshLblValue()
        {
            foreach (Label l in values.Values)
                l.Text = string.Empty;
            foreach (Label l in cellVolt.Concat(cellTemp))
            {
                l.Text = string.Empty;
                // Also removes the gold balance marks that Show0x40AData set.
                l.BackColor = Color.Transparent;
            }
            PageRows.SetCaptions(this, RowTexts);
        }

        private void HideRow(TableLayoutPanel panel, int rowIndex, int rowCount)
        {
            // If the first row of the block already has zero height the block counts as hidden and
            // is left alone.
            if (panel.RowStyles[rowIndex].Height == 0)
                return;
            for (int row = rowIndex; row < rowIndex + rowCount; row++)
            {
                panel.RowStyles[row].Height = 0;
                for (int col = 0; col < panel.ColumnCount; col++)
                {
                    Control control = panel.GetControlFromPosition(col, row);
                    if (control != null)
                        control.Visible = false;
                }
            }
        }

        private void ShowRow(TableLayoutPanel panel, int rowIndex, int rowCount)
        {
            for (int row = rowIndex; row < rowIndex + rowCount; row++)
            {
                // Rows are forced to Absolute so the fixed height applies even if the designer
                // gave them another size type.
                panel.RowStyles[row].SizeType = SizeType.Absolute;
                panel.RowStyles[row].Height = PageRows.RowHeight;
                for (int col = 0; col < panel.ColumnCount; col++)
                {
                    Control control = panel.GetControlFromPosition(col, row);
                    if (control != null)
                        control.Visible = true;
                }
            }
        }

        private int GetRowIndex(string labelName)
        {
            if (labelName == string.Empty)
                return -1;
            // Searches nested controls by name and returns the row of that label in its own
            // TableLayoutPanel, or -1 when the label is missing or not inside a table.
            if (Controls.Find(labelName, true).FirstOrDefault() is Label control && control.Parent is TableLayoutPanel panel)
                return panel.GetRow(control);
            return -1;
        }

        /// <summary>
        /// Shows the row blocks of productName and hides the blocks of the other products, as
        /// FrmProduct.ShowRowByProduct does.
        /// </summary>
        public void ShowRowByDataMonitor(string productName)
        {
            // Counts the rows hidden in this pass; the table height is recomputed from the full
            // height each time, so repeated calls don't shrink it further.
            int offset = 0;
            tableLayoutPanel2.SuspendLayout();
            for (int i = 1; i < tableLayoutRows.Length; i++)
            {
                if (tableLayoutRows[i].RowIndex == -1)
                    tableLayoutRows[i].RowIndex = GetRowIndex(tableLayoutRows[i].LabelName);
                if (tableLayoutRows[i].ProductName == productName)
                {
                    ShowRow(tableLayoutPanel2, tableLayoutRows[i].RowIndex, tableLayoutRows[i].RowCount);
                }
                else if (tableLayoutRows[i].RowIndex > -1)
                {
                    HideRow(tableLayoutPanel2, tableLayoutRows[i].RowIndex, tableLayoutRows[i].RowCount);
                    // Only blocks that were actually found add to the offset, so a missing label
                    // never shrinks the table.
                    offset += tableLayoutRows[i].RowCount;
                }
            }
            if (tableLayoutPanelHeight > 0)
                tableLayoutPanel2.Height = tableLayoutPanelHeight - offset * PageRows.RowHeight;
            tableLayoutPanel2.ResumeLayout();
        }
    }
}
