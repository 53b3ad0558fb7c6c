using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PCMaster.Common;

namespace PCMaster
{
    /// <summary>
    /// Page 6, "More": firmware upgrade of the selected board over the open link, and reading the
    /// BMS runtime log. The upgrade sender (SerialUpgrade.ProcessUpgrade, CanDrvInterface.CanUpgradeProc)
    /// works on UpgradeProtrol.m_binFileStream / Serialport.FileLen and runs in FrmMain.UpgradeThread,
    /// which this page starts; its steps come back as the Show0x00x messages.
    /// </summary>
    public partial class FrmAndMore : Form
    {
        /// <summary>Last runtime log written by this page (decoded text, or the raw file when no dictionary was found).</summary>
        public static string runtimeLogPath = null;

        /// <summary>Start of the application header in a firmware image: version (4 bytes) here, "APPINTEG" 16 bytes on.</summary>
        private const int AppInfoAddr = 0x100;
        /// <summary>A runtime log is read in blocks of 0x41 registers; at most this many blocks.</summary>
        private const int MaxLogBlocks = 512;

        private FrmMain m_FatherFrm = null;
        private bool fileOk = false;
        private string logRawPath = null;
        private int logBlock = 0;

        private static readonly string[,] Texts =
        {
            { "File", "升级文件", "Firmware" }, { "FileInfo", "文件信息", "File Info" }, { "BootMode", "BOOT模式", "Boot Mode" },
            { "Progress", "升级进度", "Progress" }, { "Status", "状态", "Status" }, { "RuntimeLog", "运行日志", "Runtime Log" },
        };

        public FrmAndMore()
        {
            InitializeComponent();
            ChangeLanguage();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public void ChangeLanguage()
        {
            PageRows.SetCaptions(this, Texts);
            Btn_OpenFile.Text = PageRows.T("打开文件", "Open");
            Btn_Upgrade.Text = PageRows.T("开始升级", "Upgrade");
            Btn_Stop.Text = PageRows.T("停止", "Stop");
            Btn_ReadLog.Text = PageRows.T("读取日志", "Read Log");
        }

        private void Status(string zh, string en)
        {
            lbl_Status.Text = PageRows.T(zh, en);
        }

        private void Tip(string zh, string en)
        {
            if (FrmMain.ZMessageBox != null)
                FrmMain.ZMessageBox.ShowMessage(PageRows.T("提示", "Tips"), PageRows.T(zh, en));
        }

        private void Btn_OpenFile_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Bin File(*.bin)|*.bin|All File(*.*)|*.*" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    LoadBinFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Loads an image for the sender. A file without the integrity marker is refused: the
        /// stream is emptied and the upgrade stays disabled, so nothing of it is ever sent.
        /// </summary>
        private bool LoadBinFile(string path)
        {
            fileOk = false;
            lbl_FileInfo.Text = string.Empty;
            if (m_FatherFrm == null || m_FatherFrm.FrmCommSet == null)
            {
                Tip("请先打开通信设置", "Open the communication settings first");
                return false;
            }
            byte[] data = FileTool.ReadAllBytesFromFile(path);
            if (data == null)
                return false;
            var port = m_FatherFrm.FrmCommSet.Serialport;
            UpgradeProtrol.m_binFileStream = data;
            port.FileLen = data.Length;
            if (!m_FatherFrm.IsBinFileIntegral(AppInfoAddr))
            {
                UpgradeProtrol.m_binFileStream = new byte[0];
                port.FileLen = 0;
                tB_FilePath.Text = string.Empty;
                Status("文件不完整，拒绝升级", "Incomplete firmware file, refused");
                Tip("文件不完整，拒绝升级", "Incomplete firmware file, refused");
                return false;
            }
            port.strFilePath = path;
            m_FatherFrm.GetMcuSwVer(AppInfoAddr);
            m_FatherFrm.GetBinSizeLevel(data.Length);
            tB_FilePath.Text = path;
            lbl_FileInfo.Text = string.Format("{0} Bytes, 0x{1:X2}, V{2}", data.Length, UpgradeProtrol.BinSizeLevel,
                string.Join(".", UpgradeProtrol.m_mcuSw.Select(b => b.ToString())));
            fileOk = true;
            Status("文件已加载", "File loaded");
            return true;
        }

        /// <summary>
        /// Starts the upgrade of the selected board (board 1 in boot mode) over the open serial or
        /// CAN link: the step goes to BIN_INQUIRE_UPGRADE_CMD and FrmMain.UpgradeThread runs the sender.
        /// </summary>
        private void Btn_Upgrade_Click(object sender, EventArgs e)
        {
            if (!fileOk)
            {
                Tip("请先选择完整的升级文件", "Choose a complete firmware file first");
                return;
            }
            if (m_FatherFrm == null || m_FatherFrm.FrmCommSet == null || (FrmMain.CommStus != 1 && FrmMain.CommStus != 2))
            {
                Tip("通信未连接", "Not connected");
                return;
            }
            var port = m_FatherFrm.FrmCommSet.Serialport;
            if (!m_FatherFrm.IsUpgradeStepNull())
                return;
            FrmMain.bootOrAPP = (ushort)(ckB_BootMode.Checked ? 0 : 1);
            port.FileLen = UpgradeProtrol.m_binFileStream.Length;
            progressBar1.Value = 0;
            lbl_Percent.Text = "0%";
            Btn_Upgrade.Enabled = false;
            Btn_OpenFile.Enabled = false;
            port.UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD;
            new Thread(m_FatherFrm.UpgradeThread) { IsBackground = true }.Start();
        }

        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            if (m_FatherFrm != null && m_FatherFrm.FrmCommSet != null && !m_FatherFrm.IsUpgradeStepNull())
            {
                m_FatherFrm.FrmCommSet.Serialport.UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                m_FatherFrm.SetDefaultRealSearchStep();
                Done(false, "升级已停止", "Upgrade stopped");
            }
        }

        private void Done(bool ok, string zh, string en)
        {
            Status(zh, en);
            if (ok)
            {
                progressBar1.Value = 100;
                lbl_Percent.Text = "100%";
            }
            Btn_Upgrade.Enabled = true;
            Btn_OpenFile.Enabled = true;
        }

        // Jump to boot loader (0x05).
        public void Show0x005Data() { Status("请求跳转BOOT...", "Jumping to boot loader..."); }
        public void Show0x005DataFail() { Done(false, "跳转BOOT无应答，升级失败", "No reply to boot jump, upgrade failed"); }
        public void Show0x005DataAck(byte wParam, byte lParam)
        {
            if (wParam == 0x55 || wParam == 0xAA)
                Status("已进入BOOT", "Boot loader running");
            else
                Done(false, "跳转BOOT失败", "Boot jump refused");
        }

        // Upgrade settings (0x06).
        public void Show0x006Data_Uart() { Status("查询升级设置...", "Inquiring upgrade settings..."); }
        public void Show0x006DataFail_Uart() { Done(false, "升级设置无应答，升级失败", "No reply to settings inquiry, upgrade failed"); }
        public void Show0x006DataAck_Uart(byte wParam, byte lParam)
        {
            if (wParam == 0x55)
                Status("升级设置完成", "Settings accepted");
            else if (wParam == 0xA5 && lParam == 0x0C)
                Done(false, "设备不支持该文件加密方式", "The device does not accept this file's encryption");
            else if (wParam != 0xAA)
                Done(false, "升级设置失败", "Settings refused");
        }

        // File information (0x01).
        public void Show0x001Data() { Status("发送文件信息...", "Sending file information..."); }
        public void Show0x001DataFail() { Done(false, "文件信息无应答，升级失败", "No reply to file information, upgrade failed"); }
        public void Show0x001DataAck(byte wParam, byte lParam)
        {
            if (wParam == 0xAA)
                Status("开始发送文件...", "Sending file...");
            else
                Done(false, "设备拒绝该文件", "The device refused the file");
        }

        /// <summary>Data frame sent: wParam is the percentage of the file.</summary>
        public void Show0x003Data(int percent)
        {
            percent = Math.Max(0, Math.Min(100, percent));
            progressBar1.Value = percent;
            lbl_Percent.Text = percent + "%";
        }

        /// <summary>Data acknowledge: 0xAA next, 0x55 all written, 0xA5 resend of line lParam, (0, 0) failure.</summary>
        public void Show0x005Data(byte wParam, byte lParam)
        {
            if (wParam == 0x55)
                Status("文件发送完成", "File sent");
            else if (wParam == 0xA5)
                Status("重发第" + lParam + "行", "Resending line " + lParam);
            else if (wParam != 0xAA)
                Done(false, "文件发送失败", "File transfer failed");
        }

        // Finish (0x03).
        public void Show0x006Data() { Status("等待升级完成...", "Finishing..."); }
        public void Show0x006DataAck(byte wParam, byte lParam)
        {
            if (wParam == 0xAA)
                Done(true, "升级成功", "Upgrade succeeded");
            else
                Done(false, "升级失败", "Upgrade failed");
        }

        /// <summary>
        /// Reads the runtime log of the selected board block by block (Modbus 0xF000) into a file
        /// in the chosen folder; Show0xF000Data appends each block and asks for the next.
        /// </summary>
        private void Btn_ReadLog_Click(object sender, EventArgs e)
        {
            if (m_FatherFrm == null || m_FatherFrm.FrmCommSet == null || FrmMain.CommStus != 1 || !m_FatherFrm.IsUpgradeStepNull())
            {
                Tip("请先连接串口", "Connect a serial link first");
                return;
            }
            string folder = FolderSelector.SelectFolder(FrmMain.m_lang, runtimeLogPath == null ? null : Path.GetDirectoryName(runtimeLogPath));
            if (folder == null)
                return;
            logRawPath = Path.Combine(folder, "RuntimeLog_" + FrmMain.Msg_BoardNum + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bin");
            logBlock = 0;
            tB_Log.Text = string.Empty;
            Btn_ReadLog.Enabled = false;
            FrmMain.startRuntimeLog = true;
            lbl_LogState.Text = PageRows.T("读取中...", "Reading...");
            m_FatherFrm.FrmCommSet.Serialport.Send0xF000ModbusFrm(logBlock);
        }

        /// <summary>
        /// One runtime-log block arrived: wParam data bytes in UpgradeProtrol.runtimeLogData
        /// (followed by the 2 CRC bytes). An empty, erased (all 0xFF) or blank (all 0) block ends the log, which
        /// is then decoded with the newest "logstr" dictionary next to it.
        /// </summary>
        public void Show0xF000Data(ushort wParam, ushort lParam)
        {
            if (logRawPath == null)
                return;
            byte[] data = UpgradeProtrol.runtimeLogData;
            bool erased = wParam > 0 && data.Take(wParam).All(b => b == 0xFF);
            bool end = wParam == 0 || erased || data.Take(wParam).All(b => b == 0);
            // The erased block that ends a log is kept too, so the decoder always meets its end marker.
            if (!end || erased && File.Exists(logRawPath))
                FileTool.AppendBinaryLog(logRawPath, string.Empty, data.Take(wParam + 2).ToArray(), 0);
            if (!end)
            {
                logBlock++;
                lbl_LogState.Text = (logBlock * wParam) + " Bytes";
            }
            if (!end && logBlock < MaxLogBlocks)
            {
                m_FatherFrm.FrmCommSet.Serialport.Send0xF000ModbusFrm(logBlock);
                return;
            }
            FrmMain.startRuntimeLog = false;
            Btn_ReadLog.Enabled = true;
            string raw = logRawPath;
            logRawPath = null;
            if (!File.Exists(raw))
            {
                lbl_LogState.Text = PageRows.T("无日志", "No log");
                return;
            }
            string dict = FileTool.FindLatestFile(Path.GetDirectoryName(raw), SerialUpgrade.m_strSwVer ?? string.Empty, "logstr");
            string txt = Path.ChangeExtension(raw, ".txt");
            if (dict != null && LogDecode.Decode(raw, dict, txt) is LogDecode.LOG_CODE_e.LOG_SUCCESS or LogDecode.LOG_CODE_e.LOG_END && File.Exists(txt))
            {
                runtimeLogPath = txt;
                tB_Log.Text = File.ReadAllText(txt);
            }
            else
            {
                runtimeLogPath = raw;
                tB_Log.Text = FileTool.BytesToHexAndAscii(FileTool.ReadAllBytesFromFile(raw));
            }
            lbl_LogState.Text = PageRows.T("读取完成", "Done") + ": " + runtimeLogPath;
        }
    }
}
