/*
 * Main window of a desktop tool that talks to battery management boards over CAN, serial,
 * Bluetooth or UDP links. It holds one instance of each page form inside PanelForm, and the
 * sidebar buttons swap the page shown and rerun LoadAll, which decides which buttons stay hidden.
 * Incoming data reaches this form as custom window message ids in DefWndProc, which routes each id
 * to the pages that display it. For most per-board ids it does so only when the board number in
 * LParam equals Msg_BoardNum. timer_inner, started by startSendProc, drives request sending, the
 * clock label, periodic version requests and the link status display. The Savedata thread writes a
 * CSV row per board whenever that board's Life value changes, and UpgradeThread loops through
 * upgrade steps; much of the shared state sits in public static fields.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PCMaster.Common;
using PCMaster.Properties;

namespace PCMaster
{
    public partial class FrmMain : Form
    {
        public static string m_lang = Settings.Default.DefaultLanguage; // pages built at Load (product combos) read it before FrmMain_Load sets it
        /// <summary>
        /// Holds the selected battery type string, BMS_TYPE_01 or BMS_TYPE_02. LoadAll and
        /// FrmMain_Load copy it from the saved mode, and the type menu items set it. DefWndProc,
        /// SendMessage0x1830 and SetDefaultRealSearchStep branch on it and skip their type-specific
        /// work for any other value.
        /// </summary>
        public static string m_bmsType;
        /// <summary>
        /// Shared message box instance; it is created in FrmMain_Load, so it is null for anything
        /// that runs before the main form has loaded.
        /// </summary>
        public static ZMessageBox ZMessageBox;

        public static Font Msgfont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point, 134);
        public static Font font1 = new Font("微软雅黑", 9.2F, FontStyle.Regular, GraphicsUnit.Point, 134);
        public static Font font2 = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
        /// <summary>
        /// Savedata's file state. 0 means a new CSV must be created on the next changed Life value
        /// while connected; 1 means rows go to realDataLogPath. It returns to 0 on disconnect, on
        /// the 50 MiB rollover and after 60 failed writes in a row.
        /// </summary>
        public static ushort Newfile;
        public static string BMS_TYPE_01 = "Energy-Storage-Battery";
        public static string BMS_TYPE_02 = "Power-Battery";
        /// <summary>
        /// Set by each page button: 1 for the data, balance, parameter, production, engineering and
        /// OCV pages, and 0 for the parallel, more and administrator pages.
        /// </summary>
        public static int ParamManageTag = 0;
        /// <summary>
        /// Page index set by the page buttons; the numbers do not follow the button numbers, e.g.
        /// buttonPage7 sets 8, buttonPage8 sets 6 and buttonPage9 sets 7.
        /// </summary>
        public static int CurrentPage = 0;

        /// <summary>
        /// Chooses which page receives the reply ids that DefWndProc shares between the balance and
        /// parameter pages: buttonPage3 sets 0 (balance), buttonPage4 sets 1 (parameter). It starts
        /// at 0, so until the parameter page is opened those replies go to the balance page.
        /// </summary>
        public static int actionSourcePage = 0;

        /// <summary>
        /// True only while the parallel page (buttonPage2) is shown; every other page button clears
        /// it.
        /// </summary>
        public static bool parallel_mode = false;
        /// <summary>
        /// Read by timer_inner_Tick to switch the status picture and the offline label once per
        /// change; it is written outside this file.
        /// </summary>
        public static bool CommDataOk = false;

        /// <summary>
        /// 0 means the CSV column header has not yet been written to the current file; Savedata
        /// writes the header right after creating a file and then sets 1.
        /// </summary>
        public static ushort SetColumnHead = 0;
        public static int[] XlxsRow2Write = new int[UpgradeProtrol.BoardMaxNumber];
        public static int RowCount = 2;

        /// <summary>
        /// Set to 1 when the main form closes, before the comm threads are told to stop.
        /// </summary>
        public static int CloseCan_Enable = 0;
        /// <summary>
        /// Path of the CSV currently written by Savedata; null until the first file is created, and
        /// "Log Save As" copies whatever file it names.
        /// </summary>
        public static string realDataLogPath = null;
        /// <summary>
        /// Board number whose data the pages display. DefWndProc drops most per-board messages
        /// whose LParam differs, and UpgradeThread uses it as the upgrade target when bootOrAPP is
        /// not 0.
        /// </summary>
        public static ushort Msg_BoardNum = 1;
        /// <summary>
        /// Request flags consumed by CFG_FileReadWrite when a page raises CFG_File_event. Saving is
        /// checked before loading, and each flag is cleared once it has been handled.
        /// </summary>
        public static bool saveFileFlag = false;
        public static bool loadFileFlag = false;
        public static ushort UpgradeBoardNum = 1;
        /// <summary>
        /// Single guide form shared by every caller of ShowSetGuideForm; FrmMain_Load subscribes
        /// the parameter and product pages to its QuickSet event.
        /// </summary>
        private static FrmSetGuide frmSetGuide = new FrmSetGuide();
        /// <summary>
        /// When 0, UpgradeThread targets board 1 instead of Msg_BoardNum.
        /// </summary>
        public static ushort bootOrAPP = 1;
        public static int PRODUCT_NUM = 4;
        public static string m_product;
        public static byte uart_resp_head = 0x50;
        /// <summary>
        /// While true, Savedata writes no rows for any board.
        /// </summary>
        public static bool startRuntimeLog = false;
        /// <summary>
        /// Active link kind as an UpgradeProtrol.CommunicationType value. UpgradeThread,
        /// startSendProc and timer-driven status code look at the Bluetooth and UDP states only
        /// when this equals the serial-port kind.
        /// </summary>
        private static int m_CommStus = (int)UpgradeProtrol.CommunicationType.COMM_DISCONNECT;
        private static int m_CommBtStus = UpgradeProtrol.BT_DISCONNECT;
        private static int m_CommUdpStus = UpgradeProtrol.UDP_DISCONNECT;
        /// <summary>
        /// Offline flag exposed through OffLine. SetLabelCommState sets it, and several DefWndProc
        /// cases clear it when data arrives.
        /// </summary>
        private static bool m_OffLine = false;
        private static int m_FileTransferIntervalTime = 0;
        private static int m_UpgradeVersion = 1; //1-normal version, 2-bidirectional communication, 0-old version
        private static int m_UpgradeFiletEncAlgo = 1; //1-nomral algorithm, 0-old algorithm
        /// <summary>
        /// Last upgrade line number seen by timer_upgrade_Tick; it is only stored here.
        /// </summary>
        private static int LastLineNo = 1;
        /// <summary>
        /// Re-entrancy guard for CFG_FileReadWrite: while it is set, further CFG_File_event calls
        /// return without doing anything.
        /// </summary>
        private static bool fileReadWrite = false;
        /// <summary>
        /// Reuses the one static guide form; ChangeLanguage runs before Show so its text follows
        /// the current language.
        /// </summary>
        public static void ShowSetGuideForm()
        {
            frmSetGuide.StartPosition = FormStartPosition.CenterScreen;
            frmSetGuide.ChangeLanguage();
            frmSetGuide.Show();
        }
        /// <summary>
        /// Per-board Life value last handled by Savedata; a row is logged only when the board's
        /// current Life differs from it. All entries start at 0, so a board that still reports Life
        /// 0 is not logged.
        /// </summary>
        private uint[] TempLife = new uint[UpgradeProtrol.BoardMaxNumber];
        /// <summary>
        /// Keeps the Savedata loop running. startSendProc sets it before starting the thread and
        /// FrmMain_FormClosed clears it, so the loop ends after at most one more pass of about a
        /// second.
        /// </summary>
        private bool savedata_enable = false;
        /// <summary>
        /// One-shot marker: when it is 1, the next logged row puts "1" in the Board Temp column
        /// instead of the temperature, and the flag is reset to 0.
        /// </summary>
        public ushort manual_operation = 0;
        public bool setDefaultParam = false;

        /// <summary>
        /// When false, timer_inner_Tick enqueues an extra CAN request every fifth tick;
        /// Show0x1830Data sets it back to true.
        /// </summary>
        public bool softVersionFlag = true;


        /// <summary>
        /// Count of consecutive failed CSV writes; 60 in a row closes the file and forces a new
        /// one.
        /// </summary>
        private ushort writeCsvFailCount = 0;
        /// <summary>
        /// Number of writes since the last forced disk flush; it counts up to 60 and then resets.
        /// </summary>
        private ushort writeCsvCount = 0;

        /// <summary>
        /// Each page is created once together with the main form and kept for its lifetime; the
        /// page buttons only re-show the same instances inside PanelForm.
        /// </summary>
        private FrmDataMonitor frmDataMonitor = new FrmDataMonitor();
        private FrmParallel frmParallel = new FrmParallel();
        private FrmBalance frmBalance = new FrmBalance();
        private FrmParameter frmParameter = new FrmParameter();
        private FrmProduct frmProduct = new FrmProduct();
        private FrmAndMore frmAndMore = new FrmAndMore();
        private FrmAdmin frmAdmin = new FrmAdmin();
        private FrmEngineering frmEngineering = new FrmEngineering();
        private FrmOcvManage frmOcvManag = new FrmOcvManage();
        /// <summary>
        /// Serial/CAN settings form, created on first use by the Comm, Bluetooth or UDP menu.
        /// timer_inner_Tick, UpgradeThread and startSendProc use it directly, so it must exist
        /// before they run.
        /// </summary>
        protected FrmSerialCommSet m_FrmCommSet = null;

        /// <summary>
        /// Bluetooth settings form, created by bluetoothToolStripMenuItem_Click and linked to the
        /// serial form.
        /// </summary>
        protected FrmBluetoothCommSet m_FrmBtCommSet = null;

        public FrmSerialCommSet FrmCommSet
        {
            get { return m_FrmCommSet; }
        }

        public FrmBluetoothCommSet FrmBtCommSet
        {
            get { return m_FrmBtCommSet; }
        }

        /// <summary>
        /// UDP settings form, created by menu_udp_Click; UpgradeThread and timer_inner_Tick use it
        /// whenever the UDP state is connected.
        /// </summary>
        protected FrmUDPCommSet m_FrmUdpCommSet = null;

        public FrmUDPCommSet FrmUdpCommSet
        {
            get { return m_FrmUdpCommSet; }
        }

        /// <summary>
        /// Wraps the same field as GetCommStatus and SetCommStatus, but this setter skips the
        /// Bluetooth tool update that SetCommStatus performs.
        /// </summary>
        public static int CommStus
        {
            get { return m_CommStus; }
            set { m_CommStus = value; }
        }

        public static int CommBtStus
        {
            get { return m_CommBtStus; }
            set { m_CommBtStus = value; }
        }

        public static int CommUdpStus
        {
            get { return m_CommUdpStus; }
            set { m_CommUdpStus = value; }
        }
        /// <summary>
        /// Instance-level Bluetooth status, kept apart from the static m_CommBtStus; nothing in
        /// this file reads it.
        /// </summary>
        private int m_BtConnectStatus = UpgradeProtrol.BT_DISCONNECT;
        public int BtConnectStatus
        {
            get { return m_BtConnectStatus; }
            set { m_BtConnectStatus = value; }
        }
        private int m_UdpConnectStatus = UpgradeProtrol.UDP_DISCONNECT;
        public int UdpConnectStatus
        {
            get { return m_UdpConnectStatus; }
            set { m_UdpConnectStatus = value; }
        }
        public static bool OffLine
        {
            get { return m_OffLine; }
            set { m_OffLine = value; }
        }

        public static int FileTransferIntervalTime
        {
            get { return m_FileTransferIntervalTime; }
            set { m_FileTransferIntervalTime = value; }
        }


        public static int UpgradeVersion
        {
            get { return m_UpgradeVersion; }
            set { m_UpgradeVersion = value; }
        }

        public static int UpgradeFiletEncAlgo
        {
            get { return m_UpgradeFiletEncAlgo; }
            set { m_UpgradeFiletEncAlgo = value; }
        }

        /// <summary>
        /// True while toolStripMenuItem2 has stretched the window over the screen's working area.
        /// </summary>
        private bool isWorkAreaMaximized = false;
        /// <summary>
        /// Tick counter for timer_inner_Tick. Because it starts at 590, the first version request
        /// goes out on the twelfth tick instead of after a full cycle.
        /// </summary>
        private int timerCount = 590;
        /// <summary>
        /// Set after one 0x045B message arrives with an unrecognised serial type, so "Serial Com"
        /// is shown only when the second such message comes in a row.
        /// </summary>
        private bool uart_type_display_delay = false;
        /// <summary>
        /// Builds the designer controls and then adjusts the form. Double buffering together with
        /// ResizeRedraw repaints the whole client area on every resize, and the Load handler
        /// records the starting bounds that the restore button returns to.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false; // 禁用异常检测
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            Load += (s, e) => normalBounds = this.Bounds; // 保存初始窗体位置
            // Image.FromFile resolves this relative path against the process's current directory
            // and throws if the file is missing, so the constructor fails without it.
            this.toolStripMenuItem4.Image = Image.FromFile("ReplaceICO/FormPng.png");
        }
        /// <summary>
        /// Called for every open form on language change and page switch. When the user is not
        /// authenticated and auto-login is off, pages 3, 4, 5, 6, 8 and 9 stay hidden. Every call
        /// sets m_bmsType to the saved type (Settings DefaultMode), so a page or language switch
        /// keeps the type chosen in the menu.
        /// </summary>
        private void LoadAll(Form form)
        {
            if (!UpgradeProtrol.AuthResult && !(Settings.Default.DefaultAutoLogin > 0))
            {
                this.buttonPage3.Hide();
                this.buttonPage4.Hide();
                this.buttonPage5.Hide();
                this.buttonPage6.Hide();
                this.buttonPage8.Hide();
                this.buttonPage9.Hide();
            }

            // Only the main form's own text is reloaded here; the pages get their new text from
            // the ChangeLanguage and RefreshLblValue calls in the language handlers.
            if (form.Name == "FrmMain")
            {
                MultiLanguage.LoadLanguage(form, typeof(FrmMain));
                chage_menu_product_text();
            }

            m_bmsType = Settings.Default.DefaultMode;
        }
        /// <summary>
        /// Reads the saved product code into the static m_product and shows the matching submenu
        /// text; an unknown code leaves the menu text as it was.
        /// </summary>
        public void chage_menu_product_text()
        {
            m_product = Settings.Default.DefaultProduct;
            if (m_product == "DL")
                this.menu_product.Text = toolStripMenu_DL.Text;
            else if (m_product == "JC")
                this.menu_product.Text = toolStripMenu_JC.Text;
            else if (m_product == "QDB")
                this.menu_product.Text = toolStripMenu_QDB.Text;
            else if (m_product == "WXLYP")
                this.menu_product.Text = toolStripMenu_WXLYP.Text;
        }

        /// <summary>
        /// Wires the pages together, places them in PanelForm, and applies the saved language,
        /// product and battery type. It then reconnects automatically if CommSet.INI says the last
        /// link was CAN or serial. Every step sits in one try block, so an exception stops all the
        /// steps that follow it and is only reported in a message box.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {

                // Back-references are set before the pages are placed; frmParameter and frmProduct
                // also receive the engineering page.
                frmAdmin.SetFatherFrm(this);
                frmDataMonitor.SetFatherFrm(this);
                frmParameter.SetFatherFrm(this);
                frmParameter.SetEngineeringFrm(frmEngineering);
                // Three pages raise CFG_File_event, and all of them share CFG_FileReadWrite, which
                // acts on saveFileFlag or loadFileFlag.
                frmParameter.CFG_File_event += new Action(CFG_FileReadWrite);
                frmProduct.SetFatherFrm(this);
                frmProduct.SetEngineeringFrm(frmEngineering);
                frmProduct.CFG_File_event += new Action(CFG_FileReadWrite);
                frmBalance.SetFatherFrm(this);
                frmBalance.CFG_File_event += new Action(CFG_FileReadWrite);
                frmSetGuide.SetFatherFrm(this);
                // QuickSet is multicast: the guide's values reach the parameter page first and the
                // product page second, in subscription order.
                frmSetGuide.QuickSet += new Action<string, int, int, int, int, int>(this.frmParameter.QuickSet);
                frmSetGuide.QuickSet += new Action<string, int, int, int, int, int>(this.frmProduct.QuickSet);
                frmEngineering.SetFatherFrm(this);
                ZMessageBox = new ZMessageBox(this);
                // Runs GoToPasswordOkUI when the admin page reports a correct password.
                frmAdmin.PassOkEvent += new Action(GoToPasswordOkUI);
                SetMenuBtnsColor(buttonPage1);
                this.menu_RealDataLogSaveAs.Visible = true;
                this.menu_HistoryEventSaveAs.Visible = false;
                // Every page except frmParameter is placed in PanelForm here, with frmDataMonitor
                // last; frmParameter is placed each time buttonPage4 is clicked.
                FormUtility.InitPanelForm(PanelForm, frmParallel);
                FormUtility.InitPanelForm(PanelForm, frmBalance);
                FormUtility.InitPanelForm(PanelForm, frmProduct);
                FormUtility.InitPanelForm(PanelForm, frmAndMore);
                FormUtility.InitPanelForm(PanelForm, frmAdmin);
                FormUtility.InitPanelForm(PanelForm, frmEngineering);
                FormUtility.InitPanelForm(PanelForm, frmOcvManag);
                FormUtility.InitPanelForm(PanelForm, frmDataMonitor);

                // Re-read here although the static initializer already loaded it. Only "zh-CN" or
                // "en-US" change the menu text; any other value keeps the designer's "English"
                // label.
                m_lang = Settings.Default.DefaultLanguage;

                if (m_lang == "zh-CN")
                    menu_lang.Text = this.chineseToolStripMenuItem.Text;
                else if (m_lang == "en-US")
                    menu_lang.Text = this.englishToolStripMenuItem.Text;

                MultiLanguage.SetDefaultLanguage(m_lang);
                // Running LoadAll on every open form hides the restricted buttons if the user is
                // not logged in, reloads the main form's text and sets m_bmsType from the saved
                // mode.
                foreach (Form form in Application.OpenForms)
                {
                    LoadAll(form);
                }
                // Refreshes m_product, which ShowRowByDataMonitor then uses to pick the monitor
                // table rows.
                chage_menu_product_text();
                //显示数据监控相关的表格行
                frmDataMonitor?.ShowRowByDataMonitor(m_product);             

                MultiLanguage.LanelTextInitation();

                // The LoadAll loop has set the saved mode already; here it also decides the menu
                // text and the level-3 rows at startup. An unrecognized mode is handled by clicking the
                // EN_BMS menu item, which also saves that mode.
                m_bmsType = Settings.Default.DefaultMode;
                if (m_bmsType == BMS_TYPE_02)
                {
                    BatTypeMenu.Text = pBMSToolStripMenuItem.Text;
                    frmParameter.Level3AlarmHide(false);
                }
                else if (m_bmsType == BMS_TYPE_01)
                {
                    BatTypeMenu.Text = eNBMSToolStripMenuItem1.Text;
                    frmParameter.Level3AlarmHide(true);
                }
                else
                {
                    eNBMSToolStripMenuItem1.PerformClick();
                }

                // Runs for every branch, so the balance table always matches the final m_bmsType;
                // on the PerformClick path it runs a second time, because the click handler also
                // calls it.
                frmBalance.ChangeParameterTable(m_bmsType);

                // Int32.Parse throws on a missing or non-numeric ConnectType value; the catch
                // below then shows the exception, and no automatic connection is attempted.
                Int32 isConnect = Int32.Parse(PCMaster.Common.IniFile.ReadValue(@".\CommSet.INI", "CommConnect", "ConnectType"));
                if ((isConnect == (Int32)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN) || (isConnect == (Int32)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT))
                {
                    // Clicking the Comm menu creates the serial form if needed and shows it, so
                    // FrmCommSet is not null when AutoConnect runs.
                    menu_comset.PerformClick();
                    FrmCommSet.AutoConnect();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// The CAN kind counts as connected here, as well as the serial-port kind.
        /// </summary>
        private bool IsSerialPortConnected()
        {
            if ((CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT) || (CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when no comm form exists yet, the same answer it gives while an upgrade
        /// step is in progress.
        /// </summary>
        public bool IsUpgradeStepNull()
        {
            if (FrmCommSet != null)
                return FrmCommSet.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL;
            else
                return false;
        }

        /// <summary>
        /// Resets the comm form's real-time search step to SEARCH_ID_NULL; it does nothing before
        /// the comm form exists.
        /// </summary>
        public void SetRealSearchStepNull()
        {
            if (FrmCommSet != null)
                FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
        }


        /// <summary>
        /// Shows the device name and baud rate in the lower-left panel, for CAN and serial links
        /// only. The name label is cleared only when a new name is given, so an empty name keeps
        /// the old text. The baud label is cleared on every call, so a call made while disconnected
        /// blanks it.
        /// </summary>
        public void setCommConnectInfo(string name, string baudRate)
        {
            if (name.Length > 0)
                labelSerialNo_CanDevice_Mac.Text = string.Empty;
            labelBaudRate.Text = string.Empty;
            var commstate = GetCommStatus();
            if (commstate == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
            {
                if (name.Length > 0)
                    labelSerialNo_CanDevice_Mac.Text = name + ":";
                labelBaudRate.Text = baudRate;
            }
            else if (commstate == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT)
            {
                if (name.Length > 0)
                    labelSerialNo_CanDevice_Mac.Text = name + ":";
                labelBaudRate.Text = baudRate;
            }
        }
        public int GetCommStatus()
        {
            return m_CommStus;
        }

        /// <summary>
        /// Besides storing the status, it sets the Bluetooth tool's CurrentCommStatus to the
        /// serial-port kind, whatever value is passed, once the Bluetooth form exists.
        /// </summary>
        public void SetCommStatus(int u8Status)
        {
            m_CommStus = u8Status;
            if (m_FrmBtCommSet != null)
                m_FrmBtCommSet.m_BleTools.CurrentCommStatus = (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT;
        }

        public int GetCommBtStatus()
        {
            return m_CommBtStus;
        }

        public void SetCommUdpStatus(int u8Status)
        {
            m_CommUdpStus = u8Status;
        }

        public int GetCommUdpStatus()
        {
            return m_CommUdpStus;
        }

        public void SetCommBtStatus(int u8Status)
        {
            m_CommBtStus = u8Status;
        }

        /// <summary>
        /// Creates the serial/CAN settings form on first use and links its Serialport back to it;
        /// later clicks show the same form again.
        /// </summary>
        private void BtnCommSetClick(Object sender, EventArgs e)
        {
            if (m_FrmCommSet == null)
            {
                m_FrmCommSet = new FrmSerialCommSet();
                m_FrmCommSet.SetFatherFrm(this);
                m_FrmCommSet.Serialport.FrmCommSet = m_FrmCommSet;
            }

            m_FrmCommSet.Show();
        }

        /// <summary>
        /// Hands version text to an external updater. It writes the menu's BMS version label into
        /// the named shared memory "VersionMMF", then starts WindowsUpdatae.exe from the program
        /// folder and disables the menu item.
        /// </summary>
        private void CheckUpdateClick(Object sender, EventArgs e)
        {
            // CreateOrOpen reuses an existing map of that name. The map object is not disposed
            // here, so the named map stays available to another process for as long as this handle
            // lives.
            MemoryMappedFile memoryMappedFile = MemoryMappedFile.CreateOrOpen("VersionMMF", 1024);
            using (MemoryMappedViewStream memoryMappedViewStream = memoryMappedFile.CreateViewStream())
            {
                using (StreamWriter streamWriter = new StreamWriter(memoryMappedViewStream))
                {
                    // Disposing the writer flushes the line into the view; it is written with the
                    // writer's default encoding and ends with a line break.
                    streamWriter.WriteLine(this.bMSToolStripMenuItem.Text);

                }
            }
            //自动升级
            Process.Start(Application.StartupPath + "\\WindowsUpdatae.exe");

            // The item stays greyed and disabled for the rest of the session; nothing in this file
            // enables it again.
            this.checkUpdateMenu.ForeColor = Color.LightGray;
            this.checkUpdateMenu.Enabled = false;
        }

        /// <summary>
        /// Shutdown steps run only if the comm form exists: they stop the logger, clear the upgrade
        /// step, end the serial receive thread and the poll timer, then clear the CAN thread flags.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_FrmCommSet != null)
            {
                CloseCan_Enable = 1;
                savedata_enable = false;
                m_FrmCommSet.Serialport.UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                m_FrmCommSet.ExitSerialRecvThread();
                if (timer_inner != null)
                    timer_inner.Stop();
                if (m_FrmCommSet.m_CanCommSetFrm != null)
                {
                    // The CAN threads are stopped by clearing their loop flags; the 20 ms sleep
                    // gives them time to see the flags before closing continues.
                    m_FrmCommSet.m_CanCommSetFrm.m_canDev.bCanThread = false;
                    m_FrmCommSet.m_CanCommSetFrm.m_canDev.bParseThread = false;
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Runs until the serial form's UpgradeStep returns to 0 (UPGRADE_STEP_NULL), sending one
        /// upgrade step per pass and then sleeping for a link-dependent time. The serial form, and
        /// on CAN its CAN form, must exist before this starts.
        /// </summary>
        public void UpgradeThread()
        {
            while ((uint)m_FrmCommSet.Serialport.UpgradeStep != 0)
            {
                if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT)
                {
                    // In boot mode (bootOrAPP 0) only board 1 is upgraded; otherwise the target is
                    // the displayed board, Msg_BoardNum.
                    if (bootOrAPP == 0)
                        UpgradeBoardNum = 1;
                    else
                        UpgradeBoardNum = Msg_BoardNum;

                    if (m_CommUdpStus == UpgradeProtrol.UDP_CONNECT)
                    {
                        // UpgradeTimeCount counts passes without a sent step, and on the third
                        // pass the write is marked failed. With the UDP sleep of 150 ms that is
                        // roughly three sleeps.
                        m_FrmUdpCommSet.UpgradeTimeCount++;
                        if (m_FrmUdpCommSet.UpgradeTimeCount >= 3)
                        {
                            m_FrmUdpCommSet.WriteResultStatus = (ushort)UpgradeProtrol.WirteFileStatus.WRITE_FILE_FAIL;
                        }
                        // A step is sent when the last write is marked failed, or on every pass
                        // for upgrade versions 0 and 2; after sending, the status goes back to
                        // success and the counter to 0. With version 1 the next step therefore
                        // waits for a FAIL mark, which this loop sets after three passes.
                        if ((m_FrmUdpCommSet.WriteResultStatus == (ushort)UpgradeProtrol.WirteFileStatus.WRITE_FILE_FAIL) ||
                           (m_UpgradeVersion == 0x00) || (m_UpgradeVersion == 0x02))
                        {
                            m_FrmUdpCommSet.WriteResultStatus = (ushort)UpgradeProtrol.WirteFileStatus.WRITE_FILE_SUCCESS;
                            m_FrmUdpCommSet.UpgradeTimeCount = 0;
                            m_FrmCommSet.UpgradeProc();
                        }
                    }
                    else if (m_CommBtStus == UpgradeProtrol.BT_CONNECT)
                    {
                        // Same pacing as the UDP branch, using the Bluetooth form's counter and
                        // status.
                        m_FrmBtCommSet.UpgradeTimeCount++;
                        if (m_FrmBtCommSet.UpgradeTimeCount >= 3)
                        {
                            m_FrmBtCommSet.WriteResultStatus = (ushort)UpgradeProtrol.WirteFileStatus.WRITE_FILE_FAIL;
                        }
                        if ((m_FrmBtCommSet.WriteResultStatus == (ushort)UpgradeProtrol.WirteFileStatus.WRITE_FILE_FAIL) ||
                           (m_UpgradeVersion == 0x00) ||
                           (m_UpgradeVersion == 0x02)
                            )
                        {
                            m_FrmBtCommSet.WriteResultStatus = (ushort)UpgradeProtrol.WirteFileStatus.WRITE_FILE_SUCCESS;
                            m_FrmBtCommSet.UpgradeTimeCount = 0;
                            m_FrmCommSet.UpgradeProc();
                        }
                    }
                    else
                        m_FrmCommSet.UpgradeProc();
                }
                else if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
                {
                    if (bootOrAPP == 0)
                        UpgradeBoardNum = 1;
                    else
                        UpgradeBoardNum = Msg_BoardNum;
                    // CAN upgrades are driven by the CAN device with the chosen board number; no
                    // pass counter is used on this path.
                    m_FrmCommSet.m_CanCommSetFrm.m_canDev.CanUpgradeProc(UpgradeBoardNum);
                }

                // Pause between passes: UDP 150 ms; Bluetooth 300 ms for fragmented packets and
                // 250 ms otherwise; serial 15 ms; CAN 20 ms. When none of these states holds, the
                // loop runs again without sleeping.
                if (m_CommUdpStus == UpgradeProtrol.UDP_CONNECT)
                    Thread.Sleep(150);
                else if (m_CommBtStus == UpgradeProtrol.BT_CONNECT)
                {
                    if (m_FrmBtCommSet.m_BleTools.IsFragment)
                        Thread.Sleep(300);
                    else
                        Thread.Sleep(250);
                        
                }
                else if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT)
                    Thread.Sleep(15);
                else if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
                    Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Picks the first real-time poll step from the battery type and the link. CAN starts at
        /// SEARCH_ID_CAN_0x400 for both types. Serial starts at MODBUS_RTU_READ_0x00to0x7E for
        /// BMS_TYPE_01 and at MODBUS_RTU_READ_0x178to0x1DF for BMS_TYPE_02. Any other type or link
        /// leaves the step unchanged.
        /// </summary>
        public void SetDefaultRealSearchStep()
        {
            if (m_bmsType == BMS_TYPE_01)
            {
                if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
                    m_FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;
                else if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT)
                    m_FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
            else if (m_bmsType == BMS_TYPE_02)
            {
                if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
                    m_FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;
                else if (m_CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT)
                    m_FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
            }
        }
        /// <summary>
        /// Called once a link is up. It colours the active link menu green and the other two grey,
        /// starts the poll timer, starts the logger thread if it is not running, clears any upgrade
        /// step, sets the first poll step and triggers a refresh. When no CAN or serial-kind link
        /// is up, all three link menus turn orange-red instead.
        /// </summary>
        public void startSendProc()
        {
            if (IsSerialPortConnected())
            {
                if (GetCommUdpStatus() == UpgradeProtrol.UDP_CONNECT)
                {
                    menu_comset.BackColor = Color.FromArgb(200, 200, 200);
                    menu_bluetooth.BackColor = Color.FromArgb(200, 200, 200);
                    menu_udp.BackColor = Color.Lime;
                }
                else if (GetCommBtStatus() == UpgradeProtrol.BT_CONNECT)
                {
                    menu_udp.BackColor = Color.FromArgb(200, 200, 200);
                    menu_comset.BackColor = Color.FromArgb(200, 200, 200);
                    menu_bluetooth.BackColor = Color.Lime;
                }
                else
                {
                    menu_comset.BackColor = Color.Lime;
                    menu_bluetooth.BackColor = Color.FromArgb(200, 200, 200);
                    menu_udp.BackColor = Color.FromArgb(200, 200, 200);
                }
                    
                
                // From now on timer_inner_Tick calls SendMsgProc on its ticks.
                timer_inner.Start();
                if (!savedata_enable)
                {
                    // The logger thread is started once. savedata_enable stays true until the form
                    // closes, so later calls skip this block.
                    var ThreadSaveData = new Thread(Savedata);

                    ThreadSaveData.Priority = ThreadPriority.AboveNormal;

                    // Set before Start: a loop that sees it still false ends at once.
                    savedata_enable = true;
                    ThreadSaveData.Start();
                }

                // UpgradeThread and timer_inner_Tick treat a non-zero step as an upgrade in
                // progress, so the step is cleared before polling is set up.
                m_FrmCommSet.Serialport.UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                SetDefaultRealSearchStep();
                // menu_refresh_Click clears all displayed values and then queues the version
                // requests.
                this.menu_refresh.PerformClick();
            }
            else
            {
                // Orange-red on all three link menus marks that no CAN or serial-kind link is
                // connected.
                menu_comset.BackColor = Color.OrangeRed;
                menu_bluetooth.BackColor = Color.OrangeRed;
                menu_udp.BackColor = Color.OrangeRed;
            }

        }


        /// <summary>
        /// The designer sets this timer to 30 ms, and each tick performs one upgrade step through
        /// UpgradeProc.
        /// </summary>
        private void timer_upgrade_Tick(Object sender, EventArgs e)
        {
            if (LastLineNo != m_FrmCommSet.Serialport.CurrentLineNo)
            {
                LastLineNo = m_FrmCommSet.Serialport.CurrentLineNo;
            }
            m_FrmCommSet.UpgradeProc();
        }

        /// <summary>
        /// Poll tick. For UDP and Bluetooth, the next request goes out only once the previous
        /// exchange is marked successful; for other links it goes out on every tick. The tick also
        /// updates the clock every 10 ticks, sends the version requests once per cycle and keeps
        /// the link status display current.
        /// </summary>
        private void timer_inner_Tick(Object sender, EventArgs e)
        {
            if (GetCommUdpStatus() == UpgradeProtrol.UDP_CONNECT)
            {
                m_FrmUdpCommSet.SendTimeCount++;
                // Ten ticks without a completed exchange force the status to success and clear the
                // shared receive length and write marker, so polling carries on after a lost
                // reply.
                if (m_FrmUdpCommSet.SendTimeCount >= 10)
                {                                    
                    m_FrmUdpCommSet.SendReceiveStatus = (ushort)UpgradeProtrol.SendRecvStatus.DATA_TRANSFER_SUCCESS;
                    m_FrmUdpCommSet.SendTimeCount = 0;

                    FrmSerialCommSet.common.length = 0;
                    FrmSerialCommSet.common.Uartwrite = 0;

                }

                if (m_FrmUdpCommSet.SendReceiveStatus == (ushort)UpgradeProtrol.SendRecvStatus.DATA_TRANSFER_SUCCESS)
                    m_FrmCommSet.SendMsgProc();
            }
            else if (GetCommBtStatus() == UpgradeProtrol.BT_CONNECT)
            {
                m_FrmBtCommSet.SendTimeCount++;
                if (m_FrmBtCommSet.SendTimeCount >= 10)
                {                                    
                    m_FrmBtCommSet.SendReceiveStatus = (ushort)UpgradeProtrol.SendRecvStatus.DATA_TRANSFER_SUCCESS;
                    m_FrmBtCommSet.SendTimeCount = 0;

                    FrmSerialCommSet.common.length = 0;
                    FrmSerialCommSet.common.Uartwrite = 0;

                }

                if (m_FrmBtCommSet.SendReceiveStatus == (ushort)UpgradeProtrol.SendRecvStatus.DATA_TRANSFER_SUCCESS)
                    m_FrmCommSet.SendMsgProc();
            }
            else
                m_FrmCommSet.SendMsgProc();

            // While softVersionFlag is false, every fifth tick queues one extra empty CAN frame
            // through the serial form's CAN device.
            if ((timerCount % 5 == 0) && (softVersionFlag == false))
            {
                FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x16300080u), null, 0);
            }

            // Counter trace: counts 590, 600 and so on refresh the clock. The first count of 600
            // or more that is not a multiple of 10 is 601; it resets the count to 0 and sends the
            // version requests, and the increment below then makes it 1. One cycle is therefore
            // 601 ticks.
            if (timerCount % 10 == 0)
            {
                this.lbl_Time.Text = DateTime.Now.ToString();
            }
            else if (timerCount >= 600)
            {

                timerCount = 0;
                SendMessage0x1830();
                Console.WriteLine(timerCount.ToString() + "====================" + " " + "定时器运行" + " " + "60s");
            }
            timerCount += 1;

            // Every tick advances the parallel page's connection timeout counter.
            frmParallel.AddOneConnTimeOutCnt();

            // During an upgrade the status display is left alone. Otherwise statusFlag remembers
            // the last state shown, so the offline text and the data picture are each set once per
            // change of CommDataOk, not on every tick.
            if ((uint)m_FrmCommSet.Serialport.UpgradeStep != 0)
            {

            }
            else if (!CommDataOk && !statusFlag)
            {
                statusFlag = true;
                SetLabelCommState(null);
            }
            else if (CommDataOk && statusFlag)
            {
                statusFlag = false;
                this.pictrueCommProgressBar.Image = Resources._0_yellow_;
            }

        }


        /// <summary>
        /// Handles a page's CFG_File_event. Saving collects the product, parameter and balance
        /// settings through WriteParamToString in that order and opens the save dialog; loading
        /// applies ReadStringToParam in the same order. fileReadWrite blocks nested calls while
        /// either is running.
        /// </summary>
        private void CFG_FileReadWrite()
        {
            if (fileReadWrite)
            {
            }
            else if (saveFileFlag)
            {
                // FileDialog.strPackFile is emptied before the three WriteParamToString calls and
                // again after the save dialog returns, so no text from an earlier save remains.
                PCMaster.Common.FileDialog.strPackFile = string.Empty;
                fileReadWrite = true;
                frmProduct.WriteParamToString();
                frmParameter.WriteParamToString();
                frmBalance.WriteParamToString();
                saveFileFlag = false;
                PCMaster.Common.FileDialog.SaveFileDialog();
                PCMaster.Common.FileDialog.strPackFile = string.Empty;
                fileReadWrite = false;
            }
            else if (loadFileFlag)
            {
                fileReadWrite = true;
                frmProduct.ReadStringToParam();
                frmParameter.ReadStringToParam();
                frmBalance.ReadStringToParam();
                loadFileFlag = false;
                fileReadWrite = false;
            }
        }

        /// <summary>
        /// Starts true, so the first tick with CommDataOk true swaps in the data picture. While
        /// CommDataOk stays false from the start, the offline branch does not fire until one true
        /// has been seen.
        /// </summary>
        private bool statusFlag = true;
        /// <summary>
        /// Makes GoToPasswordOkUI act only once per session.
        /// </summary>
        private bool pwdFlag = false;
        /// <summary>
        /// After a successful login, it opens the data page and shows the page buttons that LoadAll
        /// may have hidden; any later login does nothing.
        /// </summary>
        private void GoToPasswordOkUI()
        {
            if (UpgradeProtrol.AuthResult)
            {
                if (!pwdFlag)
                {
                    pwdFlag = true;
                    // PerformClick goes through buttonPage1_Click, so LoadAll runs before the
                    // buttons are shown; with AuthResult true, LoadAll no longer hides them.
                    this.buttonPage1.PerformClick();
                    buttonPage2.Show();
                    buttonPage3.Show();
                    buttonPage4.Show();
                    buttonPage5.Show();
                    buttonPage6.Show();
                    buttonPage8.Show();
                    buttonPage9.Show();
                }
            }
        }
        /// <summary>
        /// With a message, it shows the message and sets OffLine from its text. With null, it
        /// builds an offline text from the current link kind and serial port type and shows the
        /// offline picture; while disconnected, a null call changes nothing.
        /// </summary>
        public void SetLabelCommState(string message)
        {
            if (message != null)
            {
                lbl_CommState.Text = message;
                // IndexOf > 0 requires the word after the first character. "CAN Offline" (index 4)
                // sets OffLine, but a message that begins with "Offline" (index 0) clears it.
                if ((message.IndexOf("Offline") > 0) || (message.IndexOf("Close") > 0))
                    OffLine = true;
                else
                    OffLine = false;

            }
            else if (CommStus != (int)UpgradeProtrol.CommunicationType.COMM_DISCONNECT)
            {
                if (CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
                {
                    lbl_CommState.Text = "CAN Offline";

                    OffLine = true;
                }
                else if (CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT)
                {
                    if (UpgradeProtrol.serial_port_type == (int)UpgradeProtrol.Serial_port_type.UART_485)
                    {
                        lbl_CommState.Text = "485 Offline";

                    }
                    else if (UpgradeProtrol.serial_port_type == (int)UpgradeProtrol.Serial_port_type.UART_232)
                    {
                        // Under UART_232, a UDP link shows "UDP Offline" and a connected Bluetooth
                        // link leaves the old text in place; OffLine is still set below.
                        if (GetCommUdpStatus() == UpgradeProtrol.UDP_CONNECT)
                        {
                            lbl_CommState.Text = "UDP Offline";
                        }
                        else if (GetCommBtStatus() != UpgradeProtrol.BT_CONNECT)
                        {
                            lbl_CommState.Text = "UART Offline";
                        }
                    }
                    else if (UpgradeProtrol.serial_port_type == (int)UpgradeProtrol.Serial_port_type.SERIAL_PORT_232)
                    {
                        lbl_CommState.Text = "232 Offline";
                    }
                    else
                    {
                        lbl_CommState.Text = "Serial Offline";
                    }
                    OffLine = true;
                }

                // The offline picture is set only in this null-message branch; a caller that
                // passes a message keeps the current picture.
                pictrueCommProgressBar.Image = Resources._0_CommOffLine;
            }
        }
        /// <summary>
        /// Copies the 4 version bytes found at vectorAddr in the loaded upgrade file into m_mcuSw.
        /// If they would run past FileLen, e.g. vectorAddr 100 with a 102-byte file, it stores the
        /// ASCII text "0000" instead.
        /// </summary>
        public void GetMcuSwVer(int vectorAddr)
        {
            if ((vectorAddr + 4) <= FrmCommSet.Serialport.FileLen)
            {
                UpgradeProtrol.m_mcuSw[0] = UpgradeProtrol.m_binFileStream[vectorAddr];
                UpgradeProtrol.m_mcuSw[1] = UpgradeProtrol.m_binFileStream[vectorAddr + 1];
                UpgradeProtrol.m_mcuSw[2] = UpgradeProtrol.m_binFileStream[vectorAddr + 2];
                UpgradeProtrol.m_mcuSw[3] = UpgradeProtrol.m_binFileStream[vectorAddr + 3];

            }
            else
            {
                UpgradeProtrol.m_mcuSw[0] = (byte)'0';
                UpgradeProtrol.m_mcuSw[1] = (byte)'0';
                UpgradeProtrol.m_mcuSw[2] = (byte)'0';
                UpgradeProtrol.m_mcuSw[3] = (byte)'0';
            }
        }

        /// <summary>
        /// Checks for the ASCII marker "APPINTEG" 16 bytes after vectorAddr. Example: vectorAddr
        /// 0x100 reads bytes 0x110–0x117 and needs a FileLen of at least 0x118; a shorter file
        /// returns false.
        /// </summary>
        public bool IsBinFileIntegral(int vectorAddr)
        {
            var pVer = vectorAddr + 16;
            if ((pVer + 8) > FrmCommSet.Serialport.FileLen)
            {
                return false;
            }

            if ((UpgradeProtrol.m_binFileStream[pVer] == (byte)'A') &&
                (UpgradeProtrol.m_binFileStream[pVer + 1] == (byte)'P') &&
                (UpgradeProtrol.m_binFileStream[pVer + 2] == (byte)'P') &&
                (UpgradeProtrol.m_binFileStream[pVer + 3] == (byte)'I') &&
                (UpgradeProtrol.m_binFileStream[pVer + 4] == (byte)'N') &&
                (UpgradeProtrol.m_binFileStream[pVer + 5] == (byte)'T') &&
                (UpgradeProtrol.m_binFileStream[pVer + 6] == (byte)'E') &&
                (UpgradeProtrol.m_binFileStream[pVer + 7] == (byte)'G')
                )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps the file size to a level code stored in UpgradeProtrol.BinSizeLevel. The size is
        /// first cut to whole KiB by integer division, e.g. 50000 bytes → 48 KiB → below 52 → 0xA4.
        /// The bounds are 4, 12, 20, 52, 112, 240, 496 and 1008 KiB, and 1008 KiB or more also
        /// yields 0xA8.
        /// </summary>
        public void GetBinSizeLevel(int size)
        {
            size = size / 1024;

            if (size < 4)
            {
                UpgradeProtrol.BinSizeLevel = 0xA1;
            }
            else if (size < 12)
            {
                UpgradeProtrol.BinSizeLevel = 0xA2;
            }
            else if (size < 20)
            {
                UpgradeProtrol.BinSizeLevel = 0xA3;
            }
            else if (size < 52)
            {
                UpgradeProtrol.BinSizeLevel = 0xA4;
            }
            else if (size < 112)
            {
                UpgradeProtrol.BinSizeLevel = 0xA5;
            }
            else if (size < 240)
            {
                UpgradeProtrol.BinSizeLevel = 0xA6;
            }
            else if (size < 496)
            {
                UpgradeProtrol.BinSizeLevel = 0xA7;
            }
            else if (size < 1008)
            {
                UpgradeProtrol.BinSizeLevel = 0xA8;
            }
            else
            {
                UpgradeProtrol.BinSizeLevel = 0xA8;
            }
        }

        /// <summary>
        /// The version labels show strings held in SerialUpgrade; DefWndProc calls each of these
        /// methods when the matching message id arrives.
        /// </summary>
        public void Show0x182FData()
        {
            lbl_BmsHD.Text = SerialUpgrade.m_strHdVer;
        }

        public void Show0x1830Data()
        {
            // Receiving the software version sets softVersionFlag to true, which stops the extra
            // request that timer_inner_Tick sends every fifth tick.
            if (softVersionFlag == false)
            {
                softVersionFlag = true;
            }
            lbl_BmsSW.Text = SerialUpgrade.m_strSwVer;
        }

        public void Show0x1831Data()
        {
            lbl_BmsPV.Text = SerialUpgrade.m_strPlatformVer;
        }

        public void Slave_Show0x1847Data()
        {
            lbl_BmsSW_Slave.Text = SerialUpgrade.m_strBalanceSwVer;
        }

        /// <summary>
        /// Requests the version information on CAN links only. Four empty frames are queued, with a
        /// different set of IDs for each battery type. On serial links, or with an unknown type,
        /// nothing is sent.
        /// </summary>
        public void SendMessage0x1830()
        {
            if (CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN)
            {
                if (m_bmsType == BMS_TYPE_01)
                {
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x182F0080u), null, 0);
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x18300080u), null, 0);
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x18310080u), null, 0);
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x18470080u), null, 0);
                }
                else if (m_bmsType == BMS_TYPE_02)
                {
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x162F0080u), null, 0);
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x16300080u), null, 0);
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x16310080u), null, 0);
                    FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(
                        FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x16470080u), null, 0);
                }
            }
        }
        /// <summary>
        /// Dispatch point for the custom window messages. Each case maps a message id to the pages
        /// that display the data, passing WParam and LParam cut to byte, 16-bit or int width. In
        /// most per-board cases, LParam is the board number. Every path except the early return in
        /// the 0x0216 case ends with base.DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {

            switch (m.Msg)
            {
                case 0x0216://WM_MOVING
                    base.DefWndProc(ref m);
                    // After default handling, a result of 1 is rewritten to 2 and returned at
                    // once, which skips the base call at the end.
                    if (m.Result == (IntPtr)1) // HTCLIENT
                    {
                        m.Result = (IntPtr)2; // HTCAPTION
                        return;
                    }
                    break;

                // The 0x059x and 0x05Ax ids feed the "more" page. The ones that carry a data frame
                // also clear OffLine, and the Ack cases pass both parameters cut to bytes.
                case 0x0590:
                    OffLine = false;
                    frmAndMore.Show0x006Data_Uart();
                    break;
                case 0x0591:
                    frmAndMore.Show0x006DataAck_Uart((byte)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    break;
                case 0x0592:
                    frmAndMore.Show0x006DataFail_Uart();
                    break;

                case 0x0593:
                    OffLine = false;
                    frmAndMore.Show0x005Data();
                    break;
                case 0x0594:
                    frmAndMore.Show0x005DataAck((byte)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    break;
                case 0x0595:
                    frmAndMore.Show0x005DataFail();
                    break;


                case 0x05A0:
                    OffLine = false;
                    frmAndMore.Show0x001Data();
                    break;
                case 0x05A2:
                    frmAndMore.Show0x001DataFail();
                    break;
                case 0x05A1:
                    frmAndMore.Show0x001DataAck((byte)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    break;

                case 0x05A3:
                    frmAndMore.Show0x003Data((int)(IntPtr)m.WParam);
                    break;

                case 0x05A4:
                    frmAndMore.Show0x005Data((byte)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    break;

                case 0x05A5:
                    frmAndMore.Show0x006Data();
                    break;

                case 0x05A6:
                    frmAndMore.Show0x006DataAck((byte)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    break;


                // Per-board data cases pass the data to the page only when LParam, cut to a byte,
                // equals Msg_BoardNum, so values from other boards on the bus are not displayed.
                case 0x0459:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x400Data((UInt16)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    }
                    break;
                case 0x045A:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x401Data((UInt16)(IntPtr)m.WParam, (byte)(IntPtr)m.LParam);
                    }
                    break;
                // The parallel page receives 0x045B for every board, before the board filter; the
                // other pages receive it only for Msg_BoardNum. This message also refreshes the
                // link name in lbl_CommState and clears OffLine.
                case 0x045B:
                    frmParallel.Show0x402Data((int)(IntPtr)m.LParam);
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmProduct.ShowSocData((int)(IntPtr)m.LParam);
                        frmDataMonitor.Show0x402Data((int)(IntPtr)m.LParam);
                        frmEngineering.Show0x402Data((int)(IntPtr)m.LParam);
                    }

                    // CommStus is compared with the raw values 2 and 1 here instead of the
                    // CommunicationType names; any other value leaves the label and OffLine
                    // unchanged.
                    if (CommStus == 2)
                    {
                        lbl_CommState.Text = "CAN";
                        OffLine = false;
                    }
                    else if (CommStus == 1)
                    {
                        if (GetCommUdpStatus() == UpgradeProtrol.UDP_CONNECT)
                        {
                            lbl_CommState.Text = "UDP";
                            uart_type_display_delay = false;
                        }
                        else if (GetCommBtStatus() == UpgradeProtrol.BT_CONNECT)
                        {
                            lbl_CommState.Text = "Bluetooth";
                            uart_type_display_delay = false;
                        }
                        else if (UpgradeProtrol.serial_port_type == (int)UpgradeProtrol.Serial_port_type.UART_232)
                        {
                            lbl_CommState.Text = "UART";
                            uart_type_display_delay = false;
                        }
                        else if (UpgradeProtrol.serial_port_type == (int)UpgradeProtrol.Serial_port_type.SERIAL_PORT_232)
                        {
                            lbl_CommState.Text = "RS232";
                            uart_type_display_delay = false;
                        }
                        else if (UpgradeProtrol.serial_port_type == (int)UpgradeProtrol.Serial_port_type.UART_485)
                        {
                            lbl_CommState.Text = "RS485";
                            uart_type_display_delay = false;
                        }
                        else
                        {

                            // An unrecognised serial type shows "Serial Com" only on the second
                            // such message in a row; a recognised type resets the delay flag.
                            if (uart_type_display_delay == true)
                            {
                                lbl_CommState.Text = "Serial Com";
                            }
                            uart_type_display_delay = true;

                        }

                        OffLine = false;
                    }

                    break;
                case 0x045C:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x403Data((int)(IntPtr)m.LParam);
                        frmEngineering.Show0x403Data((int)(IntPtr)m.LParam);
                    }
                    break;
                case 0x045D:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x404Data((int)(IntPtr)m.LParam);
                    }
                    break;
                case 0x045E:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x405Data((int)(IntPtr)m.LParam);
                        frmEngineering.Show0x405Data((int)(IntPtr)m.LParam);
                    }
                    break;
                case 0x045F:
                    frmParallel.Show0x406Data((int)(IntPtr)m.LParam);
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x406Data((int)(IntPtr)m.LParam);
                        frmEngineering.Show0x406Data((int)(IntPtr)m.LParam);
                    }
                    break;
                case 0x0460:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x407Data((int)(IntPtr)m.LParam);
                        frmEngineering.Show0x407Data((int)(IntPtr)m.LParam);
                    }
                    break;
                case 0x0461:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                    {
                        frmDataMonitor.Show0x408Data((int)(IntPtr)m.LParam);
                    }
                    break;
                case 0x0462:
                    frmParallel.Show0x409Data((int)(IntPtr)m.LParam);
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                        frmDataMonitor.Show0x409Data((int)(IntPtr)m.LParam);
                    break;
                case 0x0463:
                    frmDataMonitor.Show0x40AData();
                    frmBalance.Show0x40AData();
                    frmEngineering.Show0x40AData();
                    break;
                case 0x0464:
                    frmDataMonitor.Show0x40BData();
                    break;
                case 0x0465:
                    frmDataMonitor.Show0x40CData();
                    frmEngineering.Show0x40CData();
                    frmParameter.Show0x181BData();
                    break;
                case 0x0466:
                    // 0x0466 also lets LParam 0 through, in addition to the displayed board.
                    if (((byte)(IntPtr)m.LParam == Msg_BoardNum) || ((byte)(IntPtr)m.LParam == 0))
                    {
                        frmDataMonitor.Show0x40DData();
                        frmEngineering.Show0x40DData();
                    }
                    break;
                case 0x0467:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                        frmDataMonitor.Show0x40EData((int)(IntPtr)m.LParam);
                    break;
                case 0x0468:
                    frmEngineering.Show0x40FData();
                    break;
                case 0x046B:
                    frmDataMonitor.Show0x412Data();
                    frmParallel.Show0x412Data();
                    break;
                case 0x0478:
                    frmProduct.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    frmBalance.Show0x1802Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0479:
                    frmProduct.ShowLabel(m.Msg);
                    frmBalance.Show0x1803Data();
                    break;

                case 0x0488:
                    frmBalance.Show0x1812Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0489:
                    frmBalance.Show0x1813Data();
                    break;

                case 0x048C:
                    frmProduct.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    frmBalance.Show0x1816Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x048D:
                    frmProduct.ShowLabel(m.Msg);
                    frmBalance.Show0x1817Data();
                    break;

                // These reply ids go to the ShowResult methods of both the product and the
                // engineering page, with WParam as the value; the block after them sends its ids
                // to the product page only.
                case 0x0476://收到应答帧显示结果
                case 0x047A:
                case 0x047C:
                case 0x047E:
                case 0x0480:
                case 0x0482:
                case 0x0484:
                case 0x0486:
                case 0x048A:
                case 0x048E:
                case 0x0492:
                case 0x0494:
                case 0x0496:
                case 0x0498:
                case 0x049A:
                case 0x049C:
                case 0x049E:
                case 0x04A8:
                case 0x04AA:
                case 0x04AC:
                case 0x04B5:
                case 0x04B7:
                case 0x04B9:
                case 0x04C0:
                case 0x04C4:
                case 0x04CB:
                case 0x04CC:
                case 0x04D0:
                case 0x04D2:
                case 0x0518:
                case 0x0601:
                case 0x0606:
                case 0x0608:
                case 0x060C:
                case 0x060E:
                    frmProduct.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    frmEngineering.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0612:
                case 0x0614:
                case 0x061A:
                case 0x1662:
                case 0x1664:
                case 0x1667:
                case 0x171E:
                    frmProduct.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    break;

                // Label-refresh ids: the message id alone selects what ShowLabel updates, and
                // these go to both the product and the engineering page.
                case 0x0477:
                case 0x047B:
                case 0x047D:
                case 0x047F:
                case 0x0481:
                case 0x0483:
                case 0x0485:
                case 0x0487:
                case 0x048B:
                case 0x048F:
                case 0x0493:
                case 0x0497:
                case 0x0499:
                case 0x049B:
                case 0x049D:
                case 0x049F:
                case 0x04A9:
                case 0x04AB:
                case 0x04AD:
                case 0x04B6:
                case 0x04B8:
                case 0x04BA:
                case 0x04C1:
                case 0x04C5:
                case 0x04CA:
                case 0x04CD:
                case 0x04D1:
                case 0x04D3:
                case 0x0568:
                case 0x0600:
                case 0x0607:
                case 0x0609:
                case 0x060D:
                case 0x060F:
                    frmProduct.ShowLabel(m.Msg);
                    frmEngineering.ShowLabel(m.Msg);
                    break;
                case 0x1660:
                    frmOcvManag.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    break;
                case 0x1661:
                    frmOcvManag.ShowLabel(m.Msg);
                    break;
                case 0x0613:
                case 0x0615:
                case 0x061B:
                case 0x1663:
                case 0x1668:
                case 0x171F:
                    frmProduct.ShowLabel(m.Msg);
                    break;

                case 0x1665:
                    frmProduct.Show0x1665Data();
                    break;
                case 0x1666:
                    frmEngineering.Show0x1666Result((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;

                case 0x0490:
                    frmParameter.Show0x181AData((UInt16)(IntPtr)m.WParam);
                    break;

                // These ids are recognised but get no handling beyond the default processing at
                // the end.
                case 0x0491:
                    break;

                case 0x04A5:
                    Show0x182FData();
                    break;
                case 0x04A6:
                    Show0x1830Data();
                    break;
                case 0x04A7:
                    Show0x1831Data();
                    break;

                case 0x04B2:
                    frmEngineering.Show0x183CData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;

                case 0x04BB:
                    frmBalance.Show0x1845Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04BC:
                    frmBalance.Show0x1846Data();
                    break;
                case 0x04BD:
                    Slave_Show0x1847Data();
                    frmBalance.Show0x1847Data();
                    break;
                case 0x04BE:
                    break;
                case 0x04C6:
                    frmEngineering.Btn_0x1851Data_Send();
                    break;
                case 0x04C7:
                    break;
                case 0x04C8:
                    frmEngineering.Btn_0x1853Data_Send();
                    break;
                case 0x04C9:
                    break;
                case 0x04D4:
                    frmEngineering.Show0x185EData();
                    break;
                case 0x04D5:
                    frmEngineering.Show0x185FData();
                    break;
                case 0x04D6:
                    frmParameter.Show0x1860Data((UInt16)(IntPtr)m.WParam);
                    break;
                // Ids shared by the balance and parameter pages go to the balance page while
                // actionSourcePage is 0 and to the parameter page otherwise; some cases pass
                // different arguments to each page.
                case 0x04D7:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1861Data((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x1861Data((UInt16)(IntPtr)m.WParam);
                    }                   
                    break;
                case 0x04D8:
                    frmParameter.Show0x1862Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04D9:
                    frmParameter.Show0x1863Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04DA:
                    frmParameter.Show0x1864Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04DB:
                    frmParameter.Show0x1865Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04DC:
                    frmParameter.Show0x1866Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04DD:
                    frmParameter.Show0x1867Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04DE:
                    frmParameter.Show0x1868Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04DF:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1869Data((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x1869Data((UInt16)(IntPtr)m.WParam);
                    }
                    break;
                case 0x04E0:
                    frmParameter.Show0x186AData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E1:
                    frmParameter.Show0x186BData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E2:
                    frmParameter.Show0x186CData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E3:
                    frmParameter.Show0x186DData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E4:
                    frmParameter.Show0x186EData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E5:
                    frmParameter.Show0x186FData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E6:
                    frmParameter.Show0x1870Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E7:
                    frmParameter.Show0x1871Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E8:
                    frmParameter.Show0x1872Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04E9:
                    frmParameter.Show0x1873Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04EA:
                    frmParameter.Show0x1874Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04EB:
                    frmParameter.Show0x1875Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04EC:
                    frmParameter.Show0x1876Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04ED:
                    frmParameter.Show0x1877Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04EE:
                    frmParameter.Show0x1878Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04EF:
                    frmParameter.Show0x1879Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04F0:
                    frmParameter.Show0x187AData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04F1:
                    frmParameter.Show0x187BData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04F2:
                    frmParameter.Show0x187CData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04F3:
                    frmParameter.Show0x187DData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04F4:
                    frmParameter.Show0x187EData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x04F5:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x187FData((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x187FData((UInt16)(IntPtr)m.WParam);
                    }
                    break;
                case 0x04F6:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1880Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    else
                    {
                        frmParameter.Show0x1880Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    break;

                case 0x04F7:
                    frmParameter.Show0x1881Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x04F8:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1882Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    else
                    {
                        frmParameter.Show0x1882Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    break;
                case 0x04F9:
                    frmParameter.Show0x1883Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x04FA:
                    frmParameter.Show0x1884Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x04FB:
                    frmParameter.Show0x1885Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x04FC:
                    frmParameter.Show0x1886Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x04FD:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1887Data((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x1887Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    break;
                case 0x04FE:
                    frmParameter.Show0x1888Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x04FF:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1887Data((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x1889Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    break;
                case 0x0500:
                    frmParameter.Show0x188AData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x0501:
                    frmParameter.Show0x188BData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x0502:
                    frmParameter.Show0x188CData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x0503:
                    frmParameter.Show0x188DData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x0504:
                    frmParameter.Show0x188EData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x0505:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x188FData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    else
                    {
                        frmParameter.Show0x188FData((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    break;
                case 0x0506:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x1890Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    else
                    {
                        frmParameter.Show0x1890Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    break;
                case 0x0507:
                    frmParameter.Show0x1891Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    frmEngineering.Show0x1891Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                case 0x0508:
                    frmParameter.Show0x1892Data((UInt16)(IntPtr)m.WParam);
                    break;
             
                case 0x0509:
                    frmParameter.Show0x1893Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x050A:
                    frmParameter.Show0x1894Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x050B:
                    frmParameter.Show0x1895Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x050C:
                    frmParameter.Show0x1896Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x050D:
                    frmParameter.Show0x1897Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x050E:
                    frmParameter.Show0x1898Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x050F:
                    frmParameter.Show0x1899Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0510:
                    frmParameter.Show0x189AData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0511:
                    frmParameter.Show0x189BData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0512:
                    frmParameter.Show0x189CData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0513:
                    frmParameter.Show0x189DData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0514:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x189EData((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x189EData((UInt16)(IntPtr)m.WParam);
                    }
                    break;
                case 0x0515:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x189FData((UInt16)(IntPtr)m.WParam);
                    }
                    else
                    {
                        frmParameter.Show0x189FData((UInt16)(IntPtr)m.WParam);
                    }
                    break;
                case 0x0516:
                    if (actionSourcePage == 0)
                    {
                        frmBalance.Show0x18A0Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    }
                    else
                    {
                        frmParameter.Show0x18A0Data((UInt16)(IntPtr)m.WParam);
                    }
                    break;
                case 0x0517:
                    frmParameter.Show0x18A1Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x051E:
                    frmBalance.Show0x18A8Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0526:
                    frmParameter.Show0x18B0Data((UInt16)(IntPtr)m.WParam);
                    frmBalance.Show0x18B0Data((UInt16)(IntPtr)m.WParam);
                    break;
                // For 0x0527 and several ids below, the balance page is updated only for
                // BMS_TYPE_01, while the parameter page receives the data for any type.
                case 0x0527:
                    if (m_bmsType == BMS_TYPE_01)
                    {
                        frmBalance.Show0x18B1Data();
                    }
                    frmParameter.Show0x18B1Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0528:
                    frmParameter.Show0x18B2Data((UInt16)(IntPtr)m.WParam);
                    frmBalance.Show0x18B2Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0529:
                    frmParameter.Show0x18B3Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x052A:
                    frmParameter.Show0x18B4Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x052B:
                    frmParameter.Show0x18B5Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x052C:
                    frmParameter.Show0x18B6Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x052D:
                    frmParameter.Show0x18B7Data((UInt16)(IntPtr)m.WParam);
                    frmBalance.Show0x18B7Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x052E:
                    frmParameter.Show0x18B8Data((UInt16)(IntPtr)m.WParam);
                    break;
                // Here the balance page receives WParam only for BMS_TYPE_02 and refreshes without
                // it for BMS_TYPE_01.
                case 0x052F:
                    if (m_bmsType == BMS_TYPE_01)
                    {
                        frmBalance.Show0x18B9Data();
                    }
                    else if (m_bmsType == BMS_TYPE_02)
                    {
                        frmBalance.Show0x18B9Data((UInt16)(IntPtr)m.WParam);
                    }
                    frmParameter.Show0x18B9Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0530:
                    frmParameter.Show0x18BAData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0531:
                    frmParameter.Show0x18BBData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0532:
                    frmParameter.Show0x18BCData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0533:
                    frmParameter.Show0x18BDData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0534:
                    frmParameter.Show0x18BEData((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0535:
                    frmBalance.Show0x18BFData((UInt16)(IntPtr)m.WParam);
                    frmParameter.Show0x18BFData((UInt16)(IntPtr)m.WParam);
                    break;

                case 0x0536:
                    frmBalance.Show0x18C0Data((UInt16)(IntPtr)m.WParam);
                    frmParameter.Show0x18C0Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0537:
                    frmParameter.Show0x18C1Data((UInt16)(IntPtr)m.WParam);
                    break;
                case 0x0538:
                    frmParameter.Show0x18C2Data();
                    break;
                case 0x0539:
                    frmParameter.Show0x18C3Data();
                    break;
                case 0x053A:
                    frmParameter.Show0x18C4Data();
                    break;
                case 0x053B:
                    frmParameter.Show0x18C5Data();
                    break;
                case 0x053C:
                    frmParameter.Show0x18C6Data();
                    break;
                case 0x053D:
                    frmParameter.Show0x18C7Data();
                    break;
                case 0x053E:
                    frmParameter.Show0x18C8Data();
                    break;
                case 0x053F:
                    frmParameter.Show0x18C9Data();
                    break;
                case 0x0540:
                    frmParameter.Show0x18CAData();
                    break;
                case 0x0541:
                    frmParameter.Show0x18CBData();
                    break;
                case 0x0542:
                    frmParameter.Show0x18CCData();
                    break;
                case 0x0543:
                    frmParameter.Show0x18CDData();
                    break;
                case 0x0544:
                    frmParameter.Show0x18CEData();
                    break;
                case 0x0545:
                    if (m_bmsType == BMS_TYPE_01)
                    {
                        frmParameter.Show0x18CFData();
                        frmBalance.Show0x18CFData();
                    }
                    break;
                case 0x0546:
                    frmBalance.Show0x18D0Data((UInt16)(IntPtr)m.WParam);
                    frmParameter.Show0x18D0Data();
                    break;
                case 0x0547:
                    frmParameter.Show0x18D1_1Data((UInt16)(IntPtr)m.WParam);
                    frmParameter.Show0x18D1Data();
                    break;
                case 0x0548:
                    frmParameter.Show0x18D2Data();
                    break;
                case 0x0549:
                    frmParameter.Show0x18D3Data();
                    break;
                case 0x054A:
                    frmParameter.Show0x18D4Data();
                    break;
                case 0x054B:
                    frmParameter.Show0x18D5Data();
                    break;
                case 0x054C:
                    frmParameter.Show0x18D6Data();
                    break;
                case 0x054D:
                    if (m_bmsType == BMS_TYPE_01)
                    {
                        frmBalance.Show0x18D7Data();
                        frmParameter.Show0x18D7Data();
                    }
                    break;
                case 0x054E:
                    frmParameter.Show0x18D8Data();
                    break;
                case 0x054F:
                    frmParameter.Show0x18D9Data();
                    break;
                case 0x0550:
                    frmParameter.Show0x18DAData();
                    break;
                case 0x0551:
                    frmParameter.Show0x18DBData();
                    break;
                case 0x0552:
                    frmParameter.Show0x18DCData();
                    break;
                case 0x0553:
                    frmParameter.Show0x18DDData();
                    break;
                case 0x0554:
                    frmParameter.Show0x18DEData();
                    break;
                case 0x0555:
                    frmParameter.Show0x18DFData();
                    break;
                case 0x0556:
                    frmParameter.Show0x18E0Data();
                    break;
                case 0x0557:
                    frmParameter.Show0x18E1Data();
                    break;
                case 0x0558:
                    frmParameter.Show0x18E2Data();
                    break;
                case 0x0559:
                    frmParameter.Show0x18E3Data();
                    break;
                case 0x055A:
                    frmParameter.Show0x18E4Data();
                    break;
                case 0x055B:
                    frmParameter.Show0x18E5Data();
                    break;
                case 0x055C:
                    frmParameter.Show0x18E6Data();
                    break;
                case 0x055D:
                    frmParameter.Show0x18E7Data();
                    break;
                case 0x055E:
                    frmParameter.Show0x18E8Data();
                    break;
                case 0x055F:
                    frmParameter.Show0x18E9Data();
                    break;
                case 0x0560:
                    frmParameter.Show0x18EAData();
                    break;
                case 0x0561:
                    frmParameter.Show0x18EBData();
                    break;
                case 0x0562:
                    frmParameter.Show0x18ECData();
                    break;
                case 0x0563:
                    if (m_bmsType == BMS_TYPE_01)
                    {
                        frmBalance.Show0x18EEData();
                    }
                    frmParameter.Show0x18EDData();
                    break;
                case 0x0564:
                    frmBalance.Show0x18EEData();
                    frmParameter.Show0x18EEData();
                    break;
                case 0x0565:
                    if (m_bmsType == BMS_TYPE_01)
                    {
                        frmBalance.Show0x18EFData();
                    }
                    frmParameter.Show0x18EFData();
                    break;
                case 0x0566:
                    frmParameter.Show0x18F0Data();
                    break;
                case 0x0567:
                    frmParameter.Show0x18F1Data();
                    break;
                case 0x056E:
                    frmBalance.Show0x18F8Data();
                    break;

                case 0x0604:
                    frmEngineering.Show0x1704Data();
                    break;

                case 0x0605:
                    frmEngineering.Show0x1705Data();
                    break;

                case 0x061C:
                    frmParameter.SendMessage0x171D((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;

                case 0x061D:
                    frmParameter.Show0x171DData();
                    break;
                case 0x1720:
                    frmEngineering.Show0x1720Result((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;
                // Modbus block replies: the data monitor is filtered by board, while the product
                // page updates for every board.
                case 0x05A8:
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                        frmDataMonitor.Show0xA0_A3Data((int)(IntPtr)m.LParam);
                    frmProduct.ShowModbus_0x80Data();
                    break;
                case 0x05A9:
                    frmParameter.ShowModbus_0x100Data();
                    frmProduct.ShowModbus_0x100Data();
                    frmBalance.ShowModbus_0x100Data();
                    frmEngineering.ShowModbus_0x100Data();
                    if ((byte)(IntPtr)m.LParam == Msg_BoardNum)
                        frmDataMonitor.Show0x402Data((int)(IntPtr)m.LParam);
                    break;
                // One id refreshes every version label as well as the balance and product views at
                // once.
                case 0x05AA:
                    Show0x182FData();
                    Show0x1830Data();
                    Show0x1831Data();
                    Slave_Show0x1847Data();
                    frmBalance.Show0x1847Data();
                    frmProduct.ShowModbus_0x100Data();
                    break;
                // A single id fans out to many product, engineering and balance displays, with one
                // call per data group.
                case 0x05AB:
                    frmParameter.ShowModbus_0x178Data();
                    frmProduct.Show0x1854Data();
                    frmProduct.Show0x1857Data();
                    frmProduct.Show0x185BData();
                    frmProduct.Show0x185DData();
                    frmProduct.Show0x1707Data();
                    frmProduct.Show0x1709Data();
                    frmProduct.Show0x170DData();
                    frmProduct.Show0x170FData();
                    frmProduct.Show0x1713Data();
                    frmEngineering.Show0x185FData();
                    frmEngineering.Show0x1705Data();
                    frmBalance.Show0x18F8Data();
                    break;
                // 0x1668, 0x171F and 0x0568 are passed to ShowLabel as ids; they are the same
                // values that arrive as messages in the label blocks above.
                case 0x05AC:
                    frmProduct.Show0x1700Data();
                    frmProduct.Show0x1702Data();
                    frmProduct.Show0x1703Data();
                    frmProduct.Show0x1715Data();
                    frmProduct.Show0x171BData();
                    frmProduct.Show0x1663Data();
                    frmProduct.Show0x1665Data();
                    frmEngineering.ShowLabel_0x22BData();
                    frmParameter.Show0x171DData();
                    frmProduct.ShowLabel(0x1668);
                    frmProduct.ShowLabel(0x171F);
                    frmProduct.ShowLabel(0x0568);
                    break;
                // Ids 0xFE and 0xFF forward the id itself and both parameters to the engineering
                // page's Modbus result display.
                case 0xFE:
                case 0xFF:
                    frmEngineering.ShowModbusResult(m.Msg, (UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;

                // These ids are also recognised without any handling of their own.
                case 0x05C1:
                    break;

                case 0x05C2:
                    break;

                case 0x05C3:
                    break;

                case 0x05C4:
                    break;

                case 0x05C5:
                    break;

                case 0x05B1:
                    frmEngineering.ShowResult(m.Msg, (UInt16)(IntPtr)m.WParam);
                    break;
                case 0x022C:
                    frmOcvManag.ShowLabel(0x1661);
                    break;
                case 0x05B2:
                    frmProduct.Show0x251to0x2C3Data();
                    break;
                case 0x05B3:
                    frmProduct.Show0x251Data();
                    break;
                case 0x05B4:
                    frmProduct.Show0x283Data();
                    break;
                case 0x05B5:
                    frmProduct.Show0x293Data();
                    break;
                case 0x05B6:
                    frmProduct.Show0x2B3Data();
                    break;
                case 0x05B7:
                    frmProduct.Show0x2C3Data();
                    break;

                case 0x05D8:
                    frmProduct.Show0x380to0x385Data();
                    break;

                case 0x05D9:
                    frmProduct.Show0x380Data();
                    break;

                case 0x05DA:
                    frmProduct.Show0x381Data();
                    break;

                case 0x05DB:
                    frmProduct.Show0x382Data();
                    break;

                case 0x05DC:
                    frmProduct.Show0x383Data();
                    break;

                case 0x05DD:
                    frmProduct.Show0x384Data();
                    break;

                case 0x05DE:
                    frmProduct.Show0x385Data();
                    break;

                // Both WParam and LParam are cut to 16 bits for the "more" page.
                case 0xF000:
                    frmAndMore.Show0xF000Data((UInt16)(IntPtr)m.WParam, (UInt16)(IntPtr)m.LParam);
                    break;

            }
            // Runs for every message, handled or not, so the form keeps its normal default
            // processing.
            base.DefWndProc(ref m);
        }
        #region toolbar几个功能性按钮
        /// <summary>
        /// Minimize button of the borderless window.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e) => this.WindowState = FormWindowState.Minimized;
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            this.Close(); // Mono's Application.Exit raises no FormClosed: close first so the logger and comm threads stop
            Application.Exit();
        }
        /// <summary>
        /// Maximize/restore toggle for the borderless form. The bounds are saved before the window
        /// grows to the working area, which leaves out the taskbar, and the glyph switches between
        /// the two states.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (!isWorkAreaMaximized)
            {
                normalBounds = this.Bounds;
                SmoothMaximizeAnimation();
                isWorkAreaMaximized = true;
                toolStripMenuItem2.Text = "❐";
            }
            else
            {
                SmoothRestoreAnimation();
                isWorkAreaMaximized = false;
                toolStripMenuItem2.Text = "□";
            }
        }
        /// <summary>
        /// Moves straight to the screen's working area with a single assignment.
        /// </summary>
        private void SmoothMaximizeAnimation()
        {
            Rectangle endBounds = Screen.FromControl(this).WorkingArea;
            this.Bounds = endBounds;
        }
        /// <summary>
        /// Returns to the bounds recorded by the Load handler or by the last maximize.
        /// </summary>
        private void SmoothRestoreAnimation()
        {
            this.Bounds = normalBounds;
        }
        /// <summary>
        /// Drags the borderless window by its menu bar while the left button is held.
        /// </summary>
        private void menuStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // 添加移动窗口的逻辑：
                if (Type.GetType("Mono.Runtime") == null)
                {
                    // On Windows, the mouse capture is released and WM_SYSCOMMAND with SC_MOVE +
                    // HTCAPTION (0xF012) is sent, so the system runs the drag loop itself.
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                }
                else
                {
                    // Mono has no user32: move the window by the mouse travel since the last move.
                    Point now = Control.MousePosition;
                    // The first move of a drag only records the position; later moves shift the
                    // window by the mouse travel. For example, going from (100,100) to (110,95)
                    // moves the window 10 right and 5 up.
                    if (dragFrom != Point.Empty)
                        this.Location = new Point(this.Left + now.X - dragFrom.X, this.Top + now.Y - dragFrom.Y);
                    dragFrom = now;
                }
            }
            else
                dragFrom = Point.Empty;
        }
        /// <summary>
        /// Mouse position at the previous move of the current drag; Point.Empty means no drag is in
        /// progress.
        /// </summary>
        private Point dragFrom = Point.Empty;
        #endregion
        #region toolbar  多语言切换，初始化memu，更新进度条等状态信息的逻辑
        /// <summary>
        /// user32 imports used by the Windows drag path in menuStrip1_MouseMove; the Mono path does
        /// not call them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool ReleaseCapture();      //引用API函数ReleaseCapture
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private const int WM_SYSCOMMAND = 0x0112;  // 系统命令
        private const int WM_MOVING = 0x0216;
        private const int SC_MOVE = 0xF010;        // 窗口移动命令
        private const int HTCAPTION = 0x0002;      // 标题栏区域
        private const int WM_NCHITTEST = 0x0084;   // 鼠标位置检测
        private const int HTCLIENT = 1;
        private const int SC_MAXIMIZE = 0xF030;    // 最大化命令
        private const int SC_MINIMIZE = 0xF020;    // 最小化命令
        private Rectangle normalBounds;                 // 保存未最大化时的窗体位置
        private const int borderSize = 10;        // 边框检测区域宽度

        /// <summary>
        /// The language switch reapplies the text on every open form and child page, then resets
        /// the BMS type label from m_bmsType, which the LoadAll loop sets to the saved type.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menu_lang.Text = this.englishToolStripMenuItem.Text;
            m_lang = "en-US";
            // The new language is set before the loop, so LoadAll and the page ChangeLanguage
            // calls pick up the English texts.
            MultiLanguage.SetDefaultLanguage(m_lang);

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            // The CAN settings form exists only after the CAN link form has been opened, hence the
            // two null checks before renaming its open button.
            if (m_FrmCommSet != null)
            {
                if (m_FrmCommSet.m_CanCommSetFrm != null)
                {
                    m_FrmCommSet.m_CanCommSetFrm.SetBtnOpenText();
                }
            }
            this.frmProduct.ChangeLanguage();
            this.frmBalance.ChangeLanguage();
            this.frmAndMore.ChangeLanguage();
            this.frmEngineering.ChangeLanguage();
            this.frmAdmin.ChangeLanguage();
            MultiLanguage.LanelTextInitation();
            this.frmDataMonitor.RefreshLblValue();
            this.frmProduct.RefreshLblValue();

            // An unknown m_bmsType leaves the type menu text in the previous language.
            if (m_bmsType == BMS_TYPE_02)
            {
                BatTypeMenu.Text = pBMSToolStripMenuItem.Text;
            }
            else if (m_bmsType == BMS_TYPE_01)
            {
                BatTypeMenu.Text = eNBMSToolStripMenuItem1.Text;
            }

        }
        /// <summary>
        /// Same sequence as the English handler but with "zh-CN"; a change to one handler needs the
        /// same change in the other.
        /// </summary>
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menu_lang.Text = this.chineseToolStripMenuItem.Text;
            m_lang = "zh-CN";
            MultiLanguage.SetDefaultLanguage(m_lang);

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            if (m_FrmCommSet != null)
            {
                if (m_FrmCommSet.m_CanCommSetFrm != null)
                {
                    m_FrmCommSet.m_CanCommSetFrm.SetBtnOpenText();
                }
            }
            this.frmProduct.ChangeLanguage();
            this.frmBalance.ChangeLanguage();
            this.frmAndMore.ChangeLanguage();
            this.frmEngineering.ChangeLanguage();
            this.frmAdmin.ChangeLanguage();
            MultiLanguage.LanelTextInitation();
            this.frmDataMonitor.RefreshLblValue();
            this.frmProduct.RefreshLblValue();
            if (m_bmsType == BMS_TYPE_02)
            {
                BatTypeMenu.Text = pBMSToolStripMenuItem.Text;
            }
            else if (m_bmsType == BMS_TYPE_01)
            {
                BatTypeMenu.Text = eNBMSToolStripMenuItem1.Text;
            }

        }

        /// <summary>
        /// Clears the status labels and every page's displayed values and pending set-values; it
        /// sends nothing.
        /// </summary>
        public void RefreshForm()
        {
            lbl_Time.Text = string.Empty;
            lbl_BmsSW.Text = string.Empty;
            lbl_BmsSW_Slave.Text = string.Empty;
            lbl_BmsHD.Text = string.Empty;
            lbl_BmsPV.Text = string.Empty;
            lbl_CommState.Text = string.Empty;
            frmDataMonitor.RefreshLblValue();
            frmParallel.RefreshLblValue();
            frmParameter.RefreshLblValue();
            frmParameter.ClearParameterSetData();
            frmProduct.RefreshLblValue();
            frmProduct.ClearProductSetData(1);
            frmBalance.RefreshLblValue();
            frmBalance.ClearParameterSetData();

        }
        /// <summary>
        /// Clears first and then queues the version requests, so the status labels fill again when
        /// the replies arrive.
        /// </summary>
        private void menu_refresh_Click(object sender, EventArgs e)
        {
            RefreshForm();
            SendMessage0x1830();
        }
        #endregion

        #region 页面跳转逻辑
        /// <summary>
        /// Each page button follows the same pattern. It highlights itself, sets ParamManageTag,
        /// CurrentPage and parallel_mode, and shows its page in PanelForm. It then runs LoadAll on
        /// every open form and sets which save-as menu item is visible; only this data page shows
        /// "Log Save As".
        /// </summary>
        private void buttonPage1_Click(object sender, EventArgs e)
        {
            SetMenuBtnsColor(buttonPage1);
            ParamManageTag = 1;
            CurrentPage = 0;
            parallel_mode = false;
            FormUtility.ShowForm(PanelForm, frmDataMonitor);

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }

            this.menu_RealDataLogSaveAs.Visible = true;
            this.menu_HistoryEventSaveAs.Visible = false;
        }

        /// <summary>
        /// The parallel page sets parallel_mode after showing the page, while every other page
        /// button clears it.
        /// </summary>
        private void buttonPage2_Click(object sender, EventArgs e)
        {
            ParamManageTag = 0;
            CurrentPage = 1;
            SetMenuBtnsColor(buttonPage2);

            FormUtility.ShowForm(PanelForm, frmParallel);
            parallel_mode = true;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
        }

        private void buttonPage3_Click(object sender, EventArgs e)
        {

            // Routes the replies shared by the balance and parameter pages to the balance page.
            actionSourcePage = 0;
            ParamManageTag = 1;
            CurrentPage = 2;
            frmBalance.SetFatherFrm(this);
            SetMenuBtnsColor(buttonPage3);
            FormUtility.ShowForm(PanelForm, frmBalance);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
        }

        private void buttonPage4_Click(object sender, EventArgs e)
        {
            actionSourcePage = 1;
            ParamManageTag = 1;
            CurrentPage = 3;
            frmParameter.SetFatherFrm(this);
            SetMenuBtnsColor(buttonPage4);
            // Unlike the other pages, frmParameter is placed in PanelForm on every visit instead
            // of once in FrmMain_Load.
            FormUtility.InitPanelForm(PanelForm, frmParameter);
            FormUtility.ShowForm(PanelForm, frmParameter);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }

            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
            // With a CAN or serial link up, the page reads all parameters right away on every
            // visit.
            if ((CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN) || (CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT))
                frmParameter.Btn_ReadAll_Click(sender, e);

        }

        private void buttonPage5_Click(object sender, EventArgs e)
        {
            ParamManageTag = 1;
            CurrentPage = 4;
            frmProduct.SetFatherFrm(this);
            SetMenuBtnsColor(buttonPage5);
            FormUtility.ShowForm(PanelForm, frmProduct);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
            if ((CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_CAN) || (CommStus == (int)UpgradeProtrol.CommunicationType.COMM_CONNECT_SERIALPORT))
            {
                // The production page does the same automatic full read, with a null sender.
                frmProduct.Btn_ReadAll_Click(null, e);
            }
        }

        private void buttonPage6_Click(object sender, EventArgs e)
        {

            ParamManageTag = 0;
            CurrentPage = 5;
            frmAndMore.SetFatherFrm(this);
            SetMenuBtnsColor(buttonPage6);
            FormUtility.ShowForm(PanelForm, frmAndMore);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }

            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;

        }

        private void buttonPage7_Click(object sender, EventArgs e)
        {
            ParamManageTag = 0;
            // The administrator page uses CurrentPage 8 and calls SetDefaultLogin after LoadAll
            // has run.
            CurrentPage = 8;
            SetMenuBtnsColor(buttonPage7);
            FormUtility.ShowForm(PanelForm, frmAdmin);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            frmAdmin.SetDefaultLogin();

            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
        }

        private void buttonPage8_Click(object sender, EventArgs e)
        {
            ParamManageTag = 1;
            CurrentPage = 6;
            frmEngineering.SetFatherFrm(this);
            SetMenuBtnsColor(buttonPage8);
            FormUtility.ShowForm(PanelForm, frmEngineering);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
            // The engineering page reads all its values on every visit, whether or not a link is
            // up.
            frmEngineering.ReadAll_Click();
        }

        /// <summary>
        /// Resets every button in the sidebar panel to white and gives the chosen one the yellow
        /// selection colour (255, 210, 0).
        /// </summary>
        private void SetMenuBtnsColor(Button btn)
        {
            var unColor = Color.White;
            var selectColor = Color.FromArgb(255, 210, 0);
            foreach (Control control in PanelTabPage.Controls)
            {
                if (control is Button)
                {
                    control.BackColor = unColor;
                }
            }
            btn.BackColor = selectColor;
        }

        #endregion

        #region batteryType

        private void pBMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatTypeMenu.Text = pBMSToolStripMenuItem.Text;
            m_bmsType = BMS_TYPE_02;
            // Persists the choice, so LoadAll, which rereads the saved mode on every page switch,
            // keeps this type.
            MultiLanguage.SetDefaultMode(BMS_TYPE_02);
            // The level-3 alarm rows stay visible for BMS_TYPE_02; the EN_BMS handler below hides
            // them for BMS_TYPE_01.
            frmParameter.Level3AlarmHide(false);
            frmBalance.ChangeParameterTable(m_bmsType);
        }

        private void eNBMSToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BatTypeMenu.Text = eNBMSToolStripMenuItem1.Text;
            m_bmsType = BMS_TYPE_01;
            MultiLanguage.SetDefaultMode(BMS_TYPE_01);
            frmParameter.Level3AlarmHide(true);
            frmBalance.ChangeParameterTable(m_bmsType);
        }
        /// <summary>
        /// The OCV page uses ParamManageTag 1 and CurrentPage 7 and reads all its values on every
        /// visit.
        /// </summary>
        private void buttonPage9_Click(object sender, EventArgs e)
        {
            ParamManageTag = 1;
            CurrentPage = 7;
            frmOcvManag.SetFatherFrm(this);
            SetMenuBtnsColor(buttonPage9);
            FormUtility.ShowForm(PanelForm, frmOcvManag);
            parallel_mode = false;

            foreach (Form form in Application.OpenForms)
            {
                LoadAll(form);
            }
            frmOcvManag.ReadAll_Click();
            this.menu_RealDataLogSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Visible = false;
        }
        #endregion





        /// <summary>
        /// The Bluetooth form needs the serial form, so the serial form is created first if it is
        /// missing. The two are linked both ways, through FrmSerialComm and
        /// Serialport.FrmBtCommSet. Activate brings an already open form to the front.
        /// </summary>
        private void bluetoothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_FrmCommSet == null)
            {
                m_FrmCommSet = new FrmSerialCommSet();
                m_FrmCommSet.SetFatherFrm(this);
                m_FrmCommSet.Serialport.FrmCommSet = m_FrmCommSet;
            }

            if (m_FrmBtCommSet == null)
            {
                m_FrmBtCommSet = new FrmBluetoothCommSet();
                m_FrmBtCommSet.SetFatherFrm(this);
                m_FrmBtCommSet.FrmSerialComm = m_FrmCommSet;
                m_FrmCommSet.Serialport.FrmBtCommSet = m_FrmBtCommSet;
            }

            m_FrmBtCommSet.Show();
            m_FrmBtCommSet.Activate();
        }

        private void PanelForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same construction order as the Bluetooth menu, for the UDP form.
        /// </summary>
        private void menu_udp_Click(object sender, EventArgs e)
        {
            if (m_FrmCommSet == null)
            {
                m_FrmCommSet = new FrmSerialCommSet();
                m_FrmCommSet.SetFatherFrm(this);
                m_FrmCommSet.Serialport.FrmCommSet = m_FrmCommSet;
            }

            if (m_FrmUdpCommSet == null)
            {
                m_FrmUdpCommSet = new FrmUDPCommSet();
                m_FrmUdpCommSet.SetFatherFrm(this);
                m_FrmUdpCommSet.FrmSerialComm = m_FrmCommSet;
                m_FrmCommSet.Serialport.FrmUdpCommSet = m_FrmUdpCommSet;
            }

            m_FrmUdpCommSet.Show();
            m_FrmUdpCommSet.Activate();
        }

        /// <summary>
        /// 该主界面只对主界面数据标签下的表格产品切换做改变

        /// </summary>

        public void SetDefaultProduct(string product)
        {
            // Persists the product code in user settings; chage_menu_product_text and FrmMain_Load
            // read it back.
            Settings.Default.DefaultProduct = product;
            Settings.Default.Save();
        }
        /// <summary>
        /// 用于load界面直接调用接口 单例模式缺点是可能下次开启Frm不会进入Load
        /// </summary>
        /// <param name="m_product"></param>
        public void changeProduct(string m_product)
        {
            // The parameter hides the static m_product. This method therefore updates the product
            // and monitor rows, the saved setting and the parallel tabs, but leaves the static
            // field and the menu text as they were.
            frmProduct?.ShowRowByProduct(m_product);
            SetDefaultProduct(m_product);
            //显示数据监控相关的表格行
            frmDataMonitor?.ShowRowByDataMonitor(m_product);
            frmParallel.ShowTabByProduct(m_product);
        }
        /// <summary>
        /// Product menu handlers: each sets the menu text and the static m_product, then updates
        /// the product rows, the saved default, the monitor rows and the parallel tabs, in the same
        /// order as changeProduct.
        /// </summary>
        public void toolStripMenu_DL_Click(object sender, EventArgs e)
        {
            menu_product.Text = this.toolStripMenu_DL.Text;
            m_product = "DL";
            //监控 产品 等
            frmProduct?.ShowRowByProduct(m_product);
            SetDefaultProduct(m_product);
            //显示数据监控相关的表格行
            frmDataMonitor?.ShowRowByDataMonitor(m_product);
            frmParallel.ShowTabByProduct(m_product);
        }
        
        public void toolStripMenu_JC_Click(object sender, EventArgs e)
        {
            menu_product.Text = this.toolStripMenu_JC.Text;
            m_product = "JC";
            frmProduct?.ShowRowByProduct(m_product);
            SetDefaultProduct(m_product);
            //显示数据监控相关的表格行
            frmDataMonitor?.ShowRowByDataMonitor(m_product);
            frmParallel.ShowTabByProduct(m_product);
        }
        
        public void toolStripMenu_QDB_Click(object sender, EventArgs e)
        {
            menu_product.Text = this.toolStripMenu_QDB.Text;
            m_product = "QDB";
            frmProduct?.ShowRowByProduct(m_product);
            SetDefaultProduct(m_product);
            //显示数据监控相关的表格行
            frmDataMonitor?.ShowRowByDataMonitor(m_product);
            frmParallel.ShowTabByProduct(m_product);
        }
        
        public void toolStripMenu_WXLYP_Click(object sender, EventArgs e)
        {
            menu_product.Text = this.toolStripMenu_WXLYP.Text;
            m_product = "WXLYP";
            frmProduct?.ShowRowByProduct(m_product);
            SetDefaultProduct(m_product);
            //显示数据监控相关的表格行
            frmDataMonitor?.ShowRowByDataMonitor(m_product);
            frmParallel.ShowTabByProduct(m_product);
        }

        private void menu_RealDataLogSaveAs_Click(object sender, EventArgs e)
        {
            // Copies the CSV being logged; realDataLogPath is null until Savedata has created a
            // file.
            FileTool.CopyFileWithSaveDialog(realDataLogPath, m_lang);

        }

        private void menu_HistoryEventSaveAs_Click(object sender, EventArgs e)
        {
            // Copies the "more" page's runtime log; the page buttons and FrmMain_Load all keep
            // this item hidden.
            FileTool.CopyFileWithSaveDialog(FrmAndMore.runtimeLogPath, m_lang);
        }


        #region 拆分时加入的历史事件保存逻辑
        /// <summary>
        /// Builds a "|"-separated list of fault texts for board BmsId (1-based) from its 0x40E
        /// bytes, and returns "" when no bit is set. Bytes 0–9 each hold two 3-bit codes and two
        /// flag bits; bytes 10–20 hold eight flag bits each.
        /// </summary>
        public string getErrorInfo(int BmsId)
        {
            byte halfByteErrorCode, byteTemp;
            int MultiCodeCount;
            string ErrorInfo = null;
            for (int byte0to9 = 0; byte0to9 < 10; byte0to9++)
            {
                // Example: byte 2 = 0x4B (0100 1011). Bits 0–2 give 3 → FaultByte[4, 3]; bits 3–5
                // give 1 → FaultByte[5, 1]; bit 6 is set → FaultBit[4]; bit 7 is clear.
                halfByteErrorCode = UpgradeProtrol.m_s40EData[BmsId - 1][byte0to9];
                //bit0-2
                byteTemp = (byte)(halfByteErrorCode & 0x07); //0x07(0000 0111)
                // Row of FaultByte for the low code; a code of 0 means no fault and adds nothing.
                MultiCodeCount = byte0to9 * 2;
                if (byteTemp > 0)
                {
                    ErrorInfo = (ErrorInfo == null) ? MultiLanguage.FaultByte[MultiCodeCount, byteTemp] : (ErrorInfo + @"|" + MultiLanguage.FaultByte[MultiCodeCount, byteTemp]);
                }
                //bit3-5
                byteTemp = (byte)((halfByteErrorCode & 0x38) / 0x08);
                MultiCodeCount = byte0to9 * 2 + 1;
                if (byteTemp > 0)
                {
                    ErrorInfo = (ErrorInfo == null) ? MultiLanguage.FaultByte[MultiCodeCount, byteTemp] : (ErrorInfo + @"|" + MultiLanguage.FaultByte[MultiCodeCount, byteTemp]);
                }
                //bit6
                byteTemp = (byte)((halfByteErrorCode >> 6) & 0x01);
                MultiCodeCount = byte0to9 * 2 + 20;
                if (byteTemp > 0)
                {
                    ErrorInfo = (ErrorInfo == null) ? MultiLanguage.FaultBit[byte0to9 * 2] : (ErrorInfo + @"|" + MultiLanguage.FaultBit[byte0to9 * 2]);
                }
                //bit7
                byteTemp = (byte)((halfByteErrorCode >> 7) & 0x01);
                MultiCodeCount = byte0to9 * 2 + 21;
                if (byteTemp > 0)
                {
                    ErrorInfo = (ErrorInfo == null) ? MultiLanguage.FaultBit[byte0to9 * 2 + 1] : (ErrorInfo + @"|" + MultiLanguage.FaultBit[byte0to9 * 2 + 1]);
                }
            }
            // Bytes 10 to 20 map to FaultBit from index 20 upward, after the 20 flag bits above;
            // byte 12 bit 3 gives FaultBit[20 + 2*8 + 3] = FaultBit[39].
            for (int byte10to30 = 10; byte10to30 < 21; byte10to30++)
            {
                halfByteErrorCode = UpgradeProtrol.m_s40EData[BmsId - 1][byte10to30];
                for (int bit = 0; bit < 8; bit++)
                {
                    byteTemp = (byte)((halfByteErrorCode >> bit) & 0x01);
                    MultiCodeCount = 40 + (byte10to30 - 10) * 8 + bit;
                    if (byteTemp > 0)
                    {
                        ErrorInfo = (ErrorInfo == null) ? MultiLanguage.FaultBit[(byte10to30 - 10) * 8 + bit + 20] : (ErrorInfo + @"|" + MultiLanguage.FaultBit[(byte10to30 - 10) * 8 + bit + 20]);
                    }
                }
            }

            // A board with no fault bits yields an empty string, so its CSV column stays empty.
            return ((ErrorInfo == null) ? "" : ErrorInfo);
        }

        /// <summary>
        /// Current CSV file and writer, shared by NewCsvFile, WriteTxtFile and Savedata; both are
        /// replaced when a new file is made.
        /// </summary>
        private FileStream csvFileStream = null;
        private StreamWriter csvStreamWriter = null;
        /// <summary>
        /// Creates the file only when it does not exist yet. The previous writer and stream are
        /// disposed first, and FileShare.Read lets other programs read the log while it is being
        /// written. If the file already exists, the current writer is left untouched.
        /// </summary>
        private void NewCsvFile(string csvFile)
        {
            if (!File.Exists(csvFile))
            {
                csvStreamWriter?.Dispose();
                csvFileStream?.Dispose();
                // FileMode.Create on a missing path makes an empty file, so the seek to the end
                // starts at position 0.
                csvFileStream = new FileStream(csvFile, FileMode.Create, FileAccess.Write, FileShare.Read);
                //如果存储utf-8格式，后续用WPS打开时字符串乱码，需要每次在进行IO操作时进行编解码
                var encoding = Encoding.GetEncoding("gb2312");
                csvStreamWriter = new StreamWriter(csvFileStream, encoding);
                csvStreamWriter.BaseStream.Seek(0, SeekOrigin.End);
                csvStreamWriter.Flush();
            }
        }
        /// <summary>
        /// Appends msg and returns true, or returns false on an IOException. Each call first checks
        /// that the file exists, so a log file that has gone missing is recreated under the same
        /// name.
        /// </summary>
        private bool WriteTxtFile(string csvFile, string msg)
        {
            NewCsvFile(csvFile);
            try
            {
                // csvFileStream is null before the first file exists; in that case the else branch
                // opens the existing file for appending.
                if (csvFileStream != null)
                {
                    csvStreamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    csvStreamWriter.Write(msg);
                    csvStreamWriter.Flush();
                    writeCsvCount++;
                    //2s*30每次同步数据IO文件系统持久化一次文件，
                    if (writeCsvCount >= 60)
                    {
                        writeCsvCount = 0;
                        // Flush(true) also asks the OS to write its buffers to disk. It runs only
                        // on every 60th write, while the plain Flush above still hands each row to
                        // the OS.
                        csvFileStream.Flush(true);
                    }
                }
                else
                {
                    //由多语言切换时删除文件，判断文件不存在就会执行到这里
                    csvFileStream = new FileStream(csvFile, FileMode.Open, FileAccess.Write, FileShare.Read);
                    // gb2312 is used again, so the appended rows match the file's existing
                    // encoding.
                    var encoding = Encoding.GetEncoding("gb2312");

                    csvStreamWriter = new StreamWriter(csvFileStream, encoding);
                    csvStreamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    csvStreamWriter.Write(msg);
                    csvStreamWriter.Flush();
                    csvFileStream.Flush(true);
                }

                // Any successful write resets the failure streak.
                writeCsvFailCount = 0;
                return true;
            }
            catch (IOException)
            {
                //大概1min io写入错的情况                
                writeCsvFailCount++;
                //大概1min IO写入错误后，重新初始化文件，写入切换到新的文件
                if (writeCsvFailCount >= 60)
                {
                    // After 60 failures in a row, the file is closed and Newfile and SetColumnHead
                    // go back to 0, so Savedata starts a new file with a header on its next
                    // changed Life value.
                    csvStreamWriter?.Dispose();
                    csvFileStream?.Dispose();
                    Newfile = 0;
                    SetColumnHead = 0;
                }
                return false;
            }
        }
        /// <summary>
        /// Logger loop that runs once per second while savedata_enable is true. For each board slot
        /// it writes a row when that board's Life has changed since the last pass, creating the
        /// file and header first when needed. It rolls over to a new file past 50 MiB, and when the
        /// link drops it closes the file so a reconnect starts a new one.
        /// </summary>
        private void Savedata()
        {
            while (savedata_enable)
            {
                for (int i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
                {
                    // Rows are skipped while m_s1839Data.read_start is non-zero or startRuntimeLog
                    // is set. TempLife is not updated in that case either, so the first pass after
                    // that still sees the change.
                    if (UpgradeProtrol.m_s402Data[i].Life - TempLife[i] != 0 && UpgradeProtrol.m_s1839Data.read_start == 0 && startRuntimeLog == false)
                    {
                        if ((Newfile == 0) && IsSerialPortConnected()) //串口断开后不生成新文件
                        {
                            #region 先生成历史数据文件，第一次时建立，后续如果没串口拔掉的话不会再新建

                            string strDate;
                            // The file name uses a Chinese year-month-day pattern for zh-CN and
                            // the culture's long date otherwise. Hour, minute and second are not
                            // zero-padded, e.g. 9_5_7 for 09:05:07.
                            if (m_lang == "zh-CN")
                            {
                                strDate = DateTime.Now.ToString("yyyy年MM月dd日");
                            }
                            else
                            {
                                strDate = DateTime.Now.ToLongDateString();
                            }
                            var strHour = DateTime.Now.Hour.ToString();
                            var strMinute = DateTime.Now.Minute.ToString();
                            var strSecond = DateTime.Now.Second.ToString();
                            // The file goes under SaveData/, relative to the current directory,
                            // and carries the last received software version in parentheses; the
                            // next line strips NUL characters coming from that version.
                            var fileName = ("SaveData/" + strDate + "-" + strHour + "_" + strMinute + "_" + strSecond + "(" + SerialUpgrade.m_strSwVer + ")" + ".csv");
                            //防止中文故障事件写入历史事件导致数据保存失败
                            fileName = fileName.Replace("\0", "");
                            // realDataLogPath is also what "Log Save As" copies, so it must point
                            // at the file being written.
                            realDataLogPath = fileName;
                            NewCsvFile(fileName);
                            Newfile = 1;
                            #endregion
                            // The header has 77 columns: 20 readings, 14 fault codes, cycle count,
                            // DI, DO, 32 cell voltages, 4 temperatures, and the MOS, board and two
                            // balance columns. The data rows below keep the same order.
                            if (SetColumnHead == 0)
                            {

                                if (m_lang == "zh-CN")
                                {
                                    var output = "时间,板号,Bms Life,总电压,电流,SOC,充电MOS,放电MOS,电池串数,温度个数,剩余容量,最高电压,位置最高电压,最低电压,位置最低电压,最高温度,位置最高温度,最低温度,位置最低温度,故障信息";
                                    output += ",故障代码1,故障代码2,故障代码3,故障代码4,故障代码5,故障代码6,故障代码7,故障代码8,故障代码9,故障代码10,故障代码11,故障代码12,故障代码13,故障代码14,充放电次数,DI,DO";
                                    // k runs from 1 to 32 and l from 1 to 4, matching the 32 cell
                                    // slots and 4 temperature slots that every row is padded to.
                                    for (int k = 1; k < 33; k++)
                                    {
                                        var CellVNum = k.ToString();
                                        output += ("," + "CellV_" + CellVNum + "");
                                    }
                                    for (int l = 1; l < 5; l++)
                                    {
                                        var TempNum = l.ToString();
                                        output += ("," + "Temp_" + TempNum + "");
                                    }
                                    output += ",MOS温度,板子温度,均衡位置,均衡电流" + "\r\n";
                                    WriteTxtFile(realDataLogPath, output);
                                    SetColumnHead = 1;
                                }
                                else
                                {
                                    var output = "Time,BoardNum,Bms Life,SumVoltage,Current,SOC,ChgMOS,DisChgMOS,SerialNum,TempNum,RemainCap,MaxV,MaxV_No,MinV,MinV_No,MaxT,MaxT_No,MinT,MinT_No,ErrInfo";
                                    output += ",ErrCode1,ErrCode2,ErrCode3,ErrCode4,ErrCode5,ErrCode6,ErrCode7,ErrCode8,ErrCode9,ErrCode10,ErrCode11,ErrCode12,ErrCode13,ErrCode14,CycleTime,DI,DO";
                                    for (int k = 1; k < 33; k++)
                                    {
                                        var CellVNum = k.ToString();
                                        output += ("," + "CellV_" + CellVNum + "");
                                    }
                                    for (int l = 1; l < 5; l++)
                                    {
                                        var TempNum = l.ToString();
                                        output += ("," + "Temp_" + TempNum + "");
                                    }
                                    output += ",MOS Temp,Board Temp,Balanced position,Balanced current" + "\r\n";
                                    WriteTxtFile(realDataLogPath, output);
                                    SetColumnHead = 1;
                                }
                            }
                        }

                        // Newfile stays 0 while the link is down, so nothing is written until a
                        // file has been created.
                        if ((Newfile == 1))
                        {
                            #region 正在记录文件，将数据写入历史事件文件处理逻辑
                            // Repeats the outer Life check. The row puts a comma after every
                            // field, the last one included, and ends with CR LF.
                            if (UpgradeProtrol.m_s402Data[i].Life - TempLife[i] != 0)
                            {
                                var bmsInfo = "";
                                bmsInfo = bmsInfo + System.DateTime.Now.ToString() + ",";
                                bmsInfo = bmsInfo + Convert.ToString(i + 1) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s402Data[i].Life) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s402Data[i].sum_volt) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s402Data[i].sys_curr) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s402Data[i].soc) + ",";
                                // MOS states are written as ON only for the value 1; any other
                                // value is written as OFF.
                                if (UpgradeProtrol.m_s406Data[i].chg_mos_statues == 1)
                                {
                                    bmsInfo += "ON" + ",";
                                }
                                else
                                {
                                    bmsInfo += "OFF" + ",";
                                }
                                if (UpgradeProtrol.m_s406Data[i].dischg_mos_statues == 1)
                                {
                                    bmsInfo += "ON" + ",";
                                }
                                else
                                {
                                    bmsInfo += "OFF" + ",";
                                }
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s408Data[i].bat_serial_num) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s408Data[i].ntc_num) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s408Data[i].RemainCap) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s404Data[i].max_cell_v) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s404Data[i].max_cell_v_no) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s404Data[i].min_cell_v) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s404Data[i].min_cell_v_no) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s405Data[i].max_t) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s405Data[i].max_t_no) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s405Data[i].min_t) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s405Data[i].min_t_no) + ",";
                                // The fault text can hold several entries joined by "|"; the 14
                                // raw fault bytes follow it as decimal numbers.
                                bmsInfo = bmsInfo + getErrorInfo(i + 1) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][0]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][1]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][2]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][3]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][4]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][5]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][6]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][7]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][8]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][9]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][10]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][11]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][12]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s40EData[i][13]) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s408Data[i].CycleTime) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s407Data[i].DiSt) + ",";
                                bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s407Data[i].DoSt) + ",";
                                int j = 0;
                                // Cell voltages fill up to bat_serial_num columns, and 0 pads the
                                // rest up to 32; for example, 16 cells give 16 values followed by
                                // 16 zeros.
                                for (j = 0; j < UpgradeProtrol.m_s408Data[i].bat_serial_num; j++)
                                {
                                    bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s400Data[i].cell_volt[j]) + ",";
                                }
                                for (int j2 = j; j2 < 32; j2++)
                                {
                                    bmsInfo += ("0" + ",");
                                }
                                j = 0;
                                for (j = 0; j < UpgradeProtrol.m_s408Data[i].ntc_num; j++)
                                {
                                    bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s401Data[i].cell_temp[j]) + ",";
                                }
                                // Temperatures are padded with -40 up to 4 columns; 2 sensors give
                                // 2 values followed by two -40 entries.
                                for (int j2 = j; j2 < 4; j2++)
                                {
                                    bmsInfo += ("-40" + ",");
                                }
                                // A reading of 215 is written as "#", for both the MOS and the
                                // board temperature.
                                if (UpgradeProtrol.m_s403Data[i].MosTemp == 215)
                                {
                                    bmsInfo += ("#" + ",");
                                }
                                else
                                {
                                    bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s403Data[i].MosTemp) + ",";
                                }
                                if (manual_operation == 1)
                                {
                                    bmsInfo += ("1" + ",");
                                    manual_operation = 0;
                                }
                                else if (UpgradeProtrol.m_s403Data[i].BoardTemp == 215)
                                {
                                    bmsInfo += ("#" + ",");
                                }
                                else
                                {
                                    bmsInfo = bmsInfo + Convert.ToString(UpgradeProtrol.m_s403Data[i].BoardTemp) + ",";
                                }
                                string BalancePosi = string.Empty;
                                j = 0;
                                // Balancing cells are appended as plain numbers with no separator.
                                // For each bit j, the groups are checked from cells 41–48 down to
                                // 1–8 before moving on to the next bit. Example: bit 0 of
                                // BalSt1To8 and bit 1 of BalSt9To16 give "1" and then "10", i.e.
                                // "110". m_s40AData is not indexed by board, so every board's row
                                // at that moment gets the same value.
                                for (j = 0; j < 8; j++)
                                {
                                    if (((UpgradeProtrol.m_s40AData.BalSt41To48 >> j) & 1) == 1)
                                    {
                                        BalancePosi += ((j + 1 + 40).ToString());
                                    }
                                    if (((UpgradeProtrol.m_s40AData.BalSt33To40 >> j) & 1) == 1)
                                    {
                                        BalancePosi += ((j + 1 + 32).ToString());
                                    }
                                    if (((UpgradeProtrol.m_s40AData.BalSt25To32 >> j) & 1) == 1)
                                    {
                                        BalancePosi += ((j + 1 + 24).ToString());
                                    }
                                    if (((UpgradeProtrol.m_s40AData.BalSt17To24 >> j) & 1) == 1)
                                    {
                                        BalancePosi += ((j + 1 + 16).ToString());
                                    }
                                    if (((UpgradeProtrol.m_s40AData.BalSt9To16 >> j) & 1) == 1)
                                    {
                                        BalancePosi += ((j + 1 + 8).ToString());
                                    }
                                    if (((UpgradeProtrol.m_s40AData.BalSt1To8 >> j) & 1) == 1)
                                    {
                                        BalancePosi += ((j + 1).ToString());
                                    }
                                }
                                bmsInfo = bmsInfo + BalancePosi + ",";
                                bmsInfo = bmsInfo + (UpgradeProtrol.m_s40AData.BalCur.ToString()) + ",";
                                bmsInfo += "\r\n";
                                WriteTxtFile(realDataLogPath, bmsInfo);
                            }
                            // Remembers the Life just handled, so the next pass logs only a new
                            // change.
                            TempLife[i] = UpgradeProtrol.m_s402Data[i].Life;

                            #endregion
                            //防止1个文件过大
                            if (UpgradeProtrol.m_s402Data[i].Life > 250)
                            {
                                // The size check runs only when Life is above 250. Past 52428800
                                // bytes (50 MiB) the file is closed and Newfile is reset, so the
                                // next changed Life starts a new file with a header.
                                FileInfo fs = new FileInfo(realDataLogPath);
                                if (fs.Exists)
                                {
                                    if (fs.Length > 52428800)
                                    {
                                        SetColumnHead = 0;
                                        Newfile = 0;
                                        csvStreamWriter?.Dispose();
                                        csvFileStream?.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }

                // A disconnect closes the current file and resets both flags; after reconnecting,
                // the next row opens a new file with a new timestamp.
                if (!IsSerialPortConnected())
                {
                    SetColumnHead = 0;
                    Newfile = 0;
                    csvStreamWriter?.Dispose();
                    csvFileStream?.Dispose();
                }



                // One pass per second; savedata_enable is checked only at the top of the loop, so
                // stopping can take up to a second.
                System.Threading.Thread.Sleep(1000);
            }
        }
        #endregion       



        /// <summary>
        /// Only DisConnectBt is acted on: it runs the Bluetooth form's disconnect button handler,
        /// and nothing happens if that form was never created.
        /// </summary>
        public void CommandFromBms(byte command)
        {
            //BMS蓝牙板发送命令
            if (command == (byte)BleCommand.DisConnectBt)
            {
                m_FrmBtCommSet?.btnBtDisConn_Click(null, null);
            }

        }
    }
}
