/*
 * Reads and writes the OCV table over CAN when FrmMain.CommStus is 2 and over Modbus otherwise.
 * Each row of RowTexts has a read label and an input box, both reached by row key through values
 * and inputs. ReadAll_Click and Btn_SetAll_Click queue requests on the parent form's CAN device or
 * serial port. ShowResult and ShowLabel later handle the replies, reading the cached fields of
 * SerialUpgrade.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Page 9, the OCV table: cell voltage (mV) at SOC 0..100 % in steps of 5 and its on/off
    /// switch. CAN reads frame 0x1661 and writes 0x1660 (Data[0] = 0 switch, 1..7 three points
    /// each, as Parse0x1661 decodes); Modbus reads and writes the 22 registers from 0x22C (queue lengths are in bytes).
    /// </summary>
    public partial class FrmOcvManage : Form
    {
        private FrmMain m_FatherFrm = null;
        private readonly Dictionary<string, Label> values = new Dictionary<string, Label>();
        private readonly Dictionary<string, TextBox> inputs = new Dictionary<string, TextBox>();
        /// <summary>
        /// Reused for every table write; Btn_SetAll_Click overwrites all its fields before
        /// enqueueing.
        /// </summary>
        private ParaSet0x10 setItem0x10;
        /// <summary>
        /// Reused for every table read; ReadAll_Click overwrites address, length and step before
        /// enqueueing.
        /// </summary>
        private ParaGet0x03 getItem0x03;

        /// <summary>
        /// Row order is the protocol order: index 0 is the switch and index i (1..21) is SOC
        /// 5×(i−1) %, matching Points() and the frame and register layouts below.
        /// </summary>
        private static readonly string[,] RowTexts =
        {
            { "OcvSwitch", "OCV校准开关", "OCV Calibration" },
            { "Soc0", "SOC 0%", "SOC 0%" }, { "Soc5", "SOC 5%", "SOC 5%" }, { "Soc10", "SOC 10%", "SOC 10%" },
            { "Soc15", "SOC 15%", "SOC 15%" }, { "Soc20", "SOC 20%", "SOC 20%" }, { "Soc25", "SOC 25%", "SOC 25%" },
            { "Soc30", "SOC 30%", "SOC 30%" }, { "Soc35", "SOC 35%", "SOC 35%" }, { "Soc40", "SOC 40%", "SOC 40%" },
            { "Soc45", "SOC 45%", "SOC 45%" }, { "Soc50", "SOC 50%", "SOC 50%" }, { "Soc55", "SOC 55%", "SOC 55%" },
            { "Soc60", "SOC 60%", "SOC 60%" }, { "Soc65", "SOC 65%", "SOC 65%" }, { "Soc70", "SOC 70%", "SOC 70%" },
            { "Soc75", "SOC 75%", "SOC 75%" }, { "Soc80", "SOC 80%", "SOC 80%" }, { "Soc85", "SOC 85%", "SOC 85%" },
            { "Soc90", "SOC 90%", "SOC 90%" }, { "Soc95", "SOC 95%", "SOC 95%" }, { "Soc100", "SOC 100%", "SOC 100%" },
        };

        public FrmOcvManage()
        {
            InitializeComponent();
            PageRows.SetCaptions(this, RowTexts);
            Btn_ReadAll.Text = PageRows.T("读取", "Read");
            Btn_SetAll.Text = PageRows.T("写入", "Write");
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
            // Captions are refreshed here as well as in the constructor.
            PageRows.SetCaptions(this, RowTexts);
            Btn_ReadAll.Text = PageRows.T("读取", "Read");
            Btn_SetAll.Text = PageRows.T("写入", "Write");
        }

        private static string[] Points()
        {
            // Order must match RowTexts rows 1..21, since ShowLabel pairs p[i] with row i + 1.
            return new[] { SerialUpgrade.m_strSoc0, SerialUpgrade.m_strSoc5, SerialUpgrade.m_strSoc10, SerialUpgrade.m_strSoc15,
                SerialUpgrade.m_strSoc20, SerialUpgrade.m_strSoc25, SerialUpgrade.m_strSoc30, SerialUpgrade.m_strSoc35,
                SerialUpgrade.m_strSoc40, SerialUpgrade.m_strSoc45, SerialUpgrade.m_strSoc50, SerialUpgrade.m_strSoc55,
                SerialUpgrade.m_strSoc60, SerialUpgrade.m_strSoc65, SerialUpgrade.m_strSoc70, SerialUpgrade.m_strSoc75,
                SerialUpgrade.m_strSoc80, SerialUpgrade.m_strSoc85, SerialUpgrade.m_strSoc90, SerialUpgrade.m_strSoc95,
                SerialUpgrade.m_strSoc100 };
        }

        private bool CanSend()
        {
            // Same gate as on the engineering page; if it fails, the request is dropped with no
            // message.
            return m_FatherFrm != null && m_FatherFrm.FrmCommSet != null && m_FatherFrm.IsUpgradeStepNull()
                && (FrmMain.CommStus == 1 || FrmMain.CommStus == 2);
        }

        private void Btn_ReadAll_Click(object sender, EventArgs e)
        {
            ReadAll_Click();
        }

        /// <summary>Clears the read values and asks the BMS for the whole table.</summary>
        public void ReadAll_Click()
        {
            foreach (Label l in values.Values)
                l.Text = string.Empty;
            // Resets any red or result colour from an earlier write, even when no link exists.
            Btn_SetAll.BackColor = System.Drawing.Color.Gold;
            if (!CanSend())
                return;
            if (FrmMain.CommStus == 2)
            {
                var dev = m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev;
                dev.AddFrameToSendBuff(dev.GetCanID(0x16610080u), null, 0);
            }
            else
            {
                getItem0x03.RegAddr = 0x22C;
                // 44 bytes covers the 22 registers from 0x22C.
                getItem0x03.len = 44;
                getItem0x03.step = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK;
                m_FatherFrm.FrmCommSet.Serialport.queueGet0x03.Enqueue(getItem0x03);
            }
        }

        /// <summary>
        /// Writes all 21 points (mV, 0..5000) and the switch (0/1). Any bad entry turns the button
        /// red and nothing is sent.
        /// </summary>
        private void Btn_SetAll_Click(object sender, EventArgs e)
        {
            ushort[] v = new ushort[22];
            for (int i = 0; i < 22; i++)
            {
                ushort u;
                // Row 0 is the switch (0 or 1) and the others are mV points up to 5000;
                // ushort.TryParse already rejects negative and decimal text, and the first bad row
                // ends the method so nothing is sent.
                int max = i == 0 ? 1 : 5000;
                if (!ushort.TryParse(inputs[RowTexts[i, 0]].Text, out u) || u > max)
                {
                    Btn_SetAll.BackColor = System.Drawing.Color.Red;
                    return;
                }
                v[i] = u;
            }
            Btn_SetAll.BackColor = System.Drawing.Color.Gold;
            if (!CanSend())
                return;
            if (FrmMain.CommStus == 2)
            {
                var dev = m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev;
                // Frame index 0 carries only the switch, in byte 1.
                dev.AddFrameToSendBuff(dev.GetCanID(0x16600080u), new byte[] { 0, (byte)v[0], 0, 0, 0, 0, 0, 0 }, 8);
                for (int f = 1; f <= 7; f++)
                {
                    byte[] buf = new byte[8];
                    buf[0] = (byte)f;
                    for (int k = 0; k < 3; k++)
                    {
                        // Frame f carries points (f−1)*3+1 to (f−1)*3+3, high byte first: frame 1
                        // holds SOC 0, 5 and 10 %, and frame 7 with k = 2 reaches v[21], SOC 100
                        // %.
                        buf[1 + 2 * k] = (byte)(v[(f - 1) * 3 + k + 1] >> 8);
                        buf[2 + 2 * k] = (byte)v[(f - 1) * 3 + k + 1];
                    }
                    dev.AddFrameToSendBuff(dev.GetCanID(0x16600080u), buf, 8);
                }
            }
            else
            {
                // Registers 0x22C..0x240 hold SOC 0..100, 0x241 the switch.
                byte[] data = new byte[44];
                for (int i = 0; i < 21; i++)
                {
                    data[2 * i] = (byte)(v[i + 1] >> 8);
                    data[2 * i + 1] = (byte)v[i + 1];
                }
                // The switch occupies the last register; its high byte, data[42], stays 0.
                data[43] = (byte)v[0];
                setItem0x10.RegAddr = 0x22C;
                setItem0x10.data = data;
                setItem0x10.len = 44;
                setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22C_ACK;
                m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
            }
        }

        /// <summary>Write acknowledge (message 0x1660): colours the button, then reads the table back.</summary>
        public void ShowResult(int msg, ushort mWParam)
        {
            if (msg != 0x1660)
                return;
            PageRows.Ack(mWParam, Btn_SetAll);
            // Only a successful CAN write triggers an automatic read-back; Modbus writes and
            // failed writes do not.
            if (mWParam == 1 && FrmMain.CommStus == 2)
                m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x16610080u), null, 0);
        }

        /// <summary>Table read (0x1661): shows the points and copies them into empty input boxes.</summary>
        public void ShowLabel(int msg)
        {
            if (msg != 0x1661)
                return;
            string[] p = Points();
            // The switch row shows ON/OFF but copies the raw 1/0, so the input box holds a value
            // Btn_SetAll_Click accepts.
            Show(0, SerialUpgrade.m_intOcvOpenClose == 1 ? PageRows.T("开启", "ON") : PageRows.T("关闭", "OFF"), SerialUpgrade.m_intOcvOpenClose.ToString());
            for (int i = 0; i < p.Length; i++)
                Show(i + 1, string.IsNullOrEmpty(p[i]) ? string.Empty : p[i] + "mV", p[i]);
        }

        private void Show(int row, string text, string raw)
        {
            values[RowTexts[row, 0]].Text = text;
            TextBox tb = inputs[RowTexts[row, 0]];
            // Only empty input boxes are filled, so text the user has typed is kept; a null raw
            // value leaves the box as it is.
            if (tb.Text.Length == 0 && raw != null)
                tb.Text = raw;
        }
    }
}
