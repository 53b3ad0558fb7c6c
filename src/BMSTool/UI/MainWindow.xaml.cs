/*
 * Builds the start window's controls, puts back the link selections saved in MainWindow.ini, and
 * creates one tab per page key. A 300 ms timer then keeps the state text and button captions in
 * step with Communication's status bits. Tab content is created only when a tab is first selected,
 * from the Screens factory for the key in the tab's Tag, and while that happens G.DEBUG_MODE is
 * set to the profile's value. The CAN and UART buttons open or close links through MainLink and
 * then save the selections. A language change rebuilds every tab, and closing the window closes
 * both links and ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using BMSTool.UI.Balance_V1_5;
using BMSTool.UI.Boot;
using BMSTool.UI.Master;

namespace BMSTool.UI
{
    /// <summary>
    /// Start window: loads G's configuration, builds Communication, opens/closes the CAN adapter or a UART port,
    /// shows the connection state and hosts the profile's pages (ConfigFile\Pages.ini) as tabs, each built when first shown.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>UART is the active link; read by the boot pages and SuperAdmin.</summary>
        public static bool uart_flag { get { return MainLink.uart_flag; } set { MainLink.uart_flag = value; } }

        private Communication.Communication comm;
        private DispatcherTimer stateTimer = new DispatcherTimer();
        /// <summary>
        /// One UIItem per tab, in the same order as tab_Pages.Items, because Page_Changed looks a
        /// tab's item up by SelectedIndex.
        /// </summary>
        private List<UIItem> pages = new List<UIItem>();
        /// <summary>
        /// Stays false until the constructor has finished, so setting cbx_Lang.SelectedIndex during
        /// construction does not run Lang_Changed.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Read once when the window is built; Page_Changed sets G.DEBUG_MODE to this value for
        /// each page it builds.
        /// </summary>
        private readonly uint debugMode = G.DEBUG_MODE;   // the profile's; AutoBoot and SeBoot switch to 0 while shown
        /// <summary>
        /// The selections of the five link combo boxes and the port text are kept here between
        /// runs.
        /// </summary>
        private string settings = G.CFG_DIR + "MainWindow.ini";

        /// <summary>Screen of each UI_PAGES key that this version holds, with its zh/en title.</summary>
        private static readonly Dictionary<string, Func<object>> Screens = new Dictionary<string, Func<object>>
        {
            { UI_PAGES.MASTER_INFO_SHOW, () => new Master_Slave_Status() },
            { UI_PAGES.MASTER_PARAM_READWRITE, () => new Master_Param_ReadWrite() },
            { UI_PAGES.MASTER_PARAM_READ, () => new Master_Summary_Config() },
            { UI_PAGES.SLAVE_PARAM_READ, () => new Slave_Param_Read() },
            { UI_PAGES.MASTER_PASSIVE_BALANCE, () => new Master_PassiveBalanceInfo() },
            { UI_PAGES.MASTER_SLAVE_INFO_CONFIG, () => new MasterSlaveInfoConfig() },
            { UI_PAGES.EXPORT_LOG, () => new Master_FlashData() },
            { UI_PAGES.SLAVE_CALIBRATION_PAGE, () => new SlaveCalibrationPage() },
            { UI_PAGES.SLAVE_PASSIVE_BALANCE_INFO, () => new SlavePassiveBalanceInfo() },
            { UI_PAGES.SLAVE_ACTIVE_BALANCE_INFO, () => new SlaveActiveBalanceInfo() },
            { UI_PAGES.UART_MONITOR, () => new UartMonitor() },
            { UI_PAGES.SUPER_ADMIN, () => new SuperAdmin() },
            { UI_PAGES.CUSTOMER_ADMIN, () => new CustomerCongfig() },
            { UI_PAGES.AUTO_BOOT, () => AutoBoot.GetInstance },
            { UI_PAGES.SE_BOOT, () => SeBoot.GetInstance },
            { UI_PAGES.LEVEL_BOOT, () => new LevelBoot() },
            { UI_PAGES.CLIENT_LEVEL_BOOT, () => new ClientLevelBoot() },
            { UI_PAGES.BALANCE_V15_INFO_SHOW, () => new BalanceV15_Info_Show() },
            { UI_PAGES.BALANCE_V15_PARAM_READWRITE, () => new BalanceV15_Param_ReadWrite() },
            { UI_PAGES.BALANCE_V15_PARAM_DB, () => new BalanceV15_Param_DB() },
            { UI_PAGES.TEMP_PLATA_INFO_SHOW, () => new Temp_Plata_Info_Show() },
            { UI_PAGES.TTE_DRS, () => new TTE_DRS() },
            { UI_PAGES.SE_SLAVE, () => new SE_SLAVE() },
            { UI_PAGES.TTE_SE_CURRENT, () => new TTE_SE_CURRENT() },
            { UI_PAGES.TTE_CONFIG, () => TTEConfig.GetInstance },
            { UI_PAGES.RUN_TEST, () => new Run_testCase() },
            { UI_PAGES.UDS_REPROGRAM, () => new Reprogram() },
            { UI_PAGES.BACK_UP_POWER_2_MAIN, () => new BackUpPowerMainInfo() },
            { UI_PAGES.BACK_UP_POWER_2_BALANCE, () => new BackUpPowerBalanceInfo() },
            { UI_PAGES.BACK_UP_POWER_2_READ, () => new BackUpPowerPropertyConfig() },
            { UI_PAGES.BACK_UP_POWER_2_READWRITE, () => new BackUpPower_Param_ReadWrite() },
            { UI_PAGES.BACK_UP_POWER_2_THRESHOLD, () => new BackUpPowerThresholdSetting() },
            { UI_PAGES.BACK_UP_POWER_2_EXPORT_LOG, () => new Master_FlashData() },
        };

        /// <summary>
        /// Build_Pages reads Titles[key][G.LANG_ID], so every key in Screens needs an entry here;
        /// column 0 is zh, column 1 is en.
        /// </summary>
        private static readonly Dictionary<string, string[]> Titles = new Dictionary<string, string[]>
        {
            { UI_PAGES.MASTER_INFO_SHOW, new[] { "主控信息", "Master Info" } },
            { UI_PAGES.MASTER_PARAM_READWRITE, new[] { "主控参数读写", "Master Params" } },
            { UI_PAGES.MASTER_PARAM_READ, new[] { "主控参数读取", "Master Summary" } },
            { UI_PAGES.SLAVE_PARAM_READ, new[] { "从控参数读取", "Slave Params" } },
            { UI_PAGES.MASTER_PASSIVE_BALANCE, new[] { "被动均衡", "Passive Balance" } },
            { UI_PAGES.MASTER_SLAVE_INFO_CONFIG, new[] { "从控数量配置", "Slave Config" } },
            { UI_PAGES.EXPORT_LOG, new[] { "Flash数据", "Flash Data" } },
            { UI_PAGES.SLAVE_CALIBRATION_PAGE, new[] { "从控校准", "Slave Calibration" } },
            { UI_PAGES.SLAVE_PASSIVE_BALANCE_INFO, new[] { "从控被动均衡", "Slave Passive Balance" } },
            { UI_PAGES.SLAVE_ACTIVE_BALANCE_INFO, new[] { "从控主动均衡", "Slave Active Balance" } },
            { UI_PAGES.UART_MONITOR, new[] { "串口监控", "UART Monitor" } },
            { UI_PAGES.SUPER_ADMIN, new[] { "超级管理", "Super Admin" } },
            { UI_PAGES.CUSTOMER_ADMIN, new[] { "客户配置", "Customer" } },
            { UI_PAGES.AUTO_BOOT, new[] { "升级", "Boot" } },
            { UI_PAGES.SE_BOOT, new[] { "SE升级", "SE Boot" } },
            { UI_PAGES.LEVEL_BOOT, new[] { "分级升级", "Level Boot" } },
            { UI_PAGES.CLIENT_LEVEL_BOOT, new[] { "客户升级", "Client Boot" } },
            { UI_PAGES.BALANCE_V15_INFO_SHOW, new[] { "均衡信息", "Balance Info" } },
            { UI_PAGES.BALANCE_V15_PARAM_READWRITE, new[] { "均衡参数", "Balance Params" } },
            { UI_PAGES.BALANCE_V15_PARAM_DB, new[] { "均衡DB参数", "Balance DB Params" } },
            { UI_PAGES.TEMP_PLATA_INFO_SHOW, new[] { "温度板", "Temp Plate" } },
            { UI_PAGES.TTE_DRS, new[] { "DRS测试", "DRS Test" } },
            { UI_PAGES.SE_SLAVE, new[] { "SE从控", "SE Slave" } },
            { UI_PAGES.TTE_SE_CURRENT, new[] { "电流盒测试", "Current Box Test" } },
            { UI_PAGES.TTE_CONFIG, new[] { "测试项配置", "Test Items" } },
            { UI_PAGES.RUN_TEST, new[] { "测试", "Run Test" } },
            { UI_PAGES.UDS_REPROGRAM, new[] { "UDS刷写", "UDS Reprogram" } },
            { UI_PAGES.BACK_UP_POWER_2_MAIN, new[] { "主界面", "Main Info" } },
            { UI_PAGES.BACK_UP_POWER_2_BALANCE, new[] { "均衡信息", "Balance Info" } },
            { UI_PAGES.BACK_UP_POWER_2_READ, new[] { "属性参数", "Properties" } },
            { UI_PAGES.BACK_UP_POWER_2_READWRITE, new[] { "参数读写", "Params" } },
            { UI_PAGES.BACK_UP_POWER_2_THRESHOLD, new[] { "阈值设置", "Thresholds" } },
            { UI_PAGES.BACK_UP_POWER_2_EXPORT_LOG, new[] { "导出记录", "Export Log" } },
        };

        /// <summary>
        /// The row is chosen by G.LANG_ID. Columns: 0/1 are the CAN button captions (closed/open),
        /// 2/3 the UART button captions, and 4 the failure message.
        /// </summary>
        private static readonly string[,] words = {
            { "打开CAN", "关闭CAN", "打开串口", "关闭串口", "打开失败！" },
            { "Open CAN", "Close CAN", "Open UART", "Close UART", "Open failed!" } };

        public MainWindow()
        {
            InitializeComponent();
            G g = G.GetInstance;
            comm = Communication.Communication.GetInstance;

            foreach (string s in MainLink.CanDeviceNames) cbx_CanDevice.Items.Add(s);
            // Adapter indexes 0..3 and channels 0..1, so the selected index is the number itself,
            // and Can_Click passes it as is.
            for (int i = 0; i < 4; i++) cbx_CanIndex.Items.Add(i.ToString());
            for (int i = 0; i < 2; i++) cbx_CanChannel.Items.Add(i.ToString());
            foreach (string s in MainLink.CanBauds) cbx_CanBaud.Items.Add(s);
            foreach (int b in MainLink.UartBauds) cbx_ComBaud.Items.Add(b.ToString());
            // Fills the port list once at start; it is read again each time the drop-down opens.
            ComPort_DropDownOpened(null, null);
            // Defaults are USBCAN-II, adapter 0, channel 0, 500K and 115200 baud (UartBauds[4]).
            cbx_CanDevice.SelectedIndex = 1;
            cbx_CanIndex.SelectedIndex = 0;
            cbx_CanChannel.SelectedIndex = 0;
            cbx_CanBaud.SelectedIndex = CAN_INFO.CAN_BAUDRATE_500K;
            cbx_ComBaud.SelectedIndex = 4;
            // The saved selections replace the defaults only if the settings file exists.
            if (System.IO.File.Exists(settings))
            {
                SL.load_ctrl(cbx_CanDevice, settings);
                SL.load_ctrl(cbx_CanIndex, settings);
                SL.load_ctrl(cbx_CanChannel, settings);
                SL.load_ctrl(cbx_CanBaud, settings);
                SL.load_ctrl(cbx_ComBaud, settings);
                // Set as text rather than a selection, because the saved port may not be in the
                // current port list.
                cbx_ComPort.Text = SL.load_string(cbx_ComPort.Name, settings);
            }
            // Set before loaded becomes true, so Lang_Changed ignores this change.
            cbx_Lang.SelectedIndex = G.LANG_ID;
            Build_Pages();
            loaded = true;

            // Polls rather than waiting for events, so the "data arriving" status bit shows up
            // within about 300 ms.
            stateTimer.Interval = TimeSpan.FromMilliseconds(300);
            stateTimer.Tick += (s, e) => Show_State();
            stateTimer.Start();
            Show_State();
        }

        private void Show_State()
        {
            // Called by the timer and after each button click, so the captions always match the
            // link that is actually open.
            tb_State.Text = MainLink.StateText(G.LANG_ID);
            btn_Can.Content = words[G.LANG_ID, MainLink.CanOpen ? 1 : 0];
            btn_Uart.Content = words[G.LANG_ID, comm.UartFlag ? 3 : 2];
        }

        /// <summary>One tab per page key of the profile whose screen exists here; all of them when the profile names none.</summary>
        private void Build_Pages()
        {
            // Detaches the old pages from their tabs. Some screens are shared single instances
            // (AutoBoot, SeBoot, TTEConfig), and a WPF element can have only one parent, so they
            // must be freed before a new tab takes them.
            foreach (TabItem t in tab_Pages.Items) t.Content = null;
            tab_Pages.Items.Clear();
            pages.Clear();
            // Keys from Pages.ini that have no screen here are dropped; PageKeys has already
            // removed duplicates.
            List<string> keys = MainLink.PageKeys(G.SOFTWARE).FindAll(k => Screens.ContainsKey(k));
            // If no usable key is left, every screen is shown, in the Screens dictionary's order.
            if (keys.Count == 0) keys.AddRange(Screens.Keys);
            foreach (string key in keys)
            {
                // The title is fixed when the tab is built in the current language, which is one
                // reason a language change rebuilds the tabs.
                UIItem item = new UIItem(Titles[key][G.LANG_ID]);
                pages.Add(item);
                StackPanel header = new StackPanel { Orientation = Orientation.Horizontal };
                if (item.Image != null) header.Children.Add(new Image { Source = item.Image, Width = 16, Height = 16 });
                header.Children.Add(new TextBlock { Text = item.Title });
                // Page_Changed reads the key back from Tag to choose the Screens factory.
                tab_Pages.Items.Add(new TabItem { Header = header, Tag = key });
            }
            // Selecting the first tab raises Page_Changed, which builds that first page.
            if (tab_Pages.Items.Count > 0) tab_Pages.SelectedIndex = 0;
        }

        private void Page_Changed(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from selectors inside the pages (combo boxes, nested
            // tabs); only the outer tab control's own changes are handled.
            if (e.OriginalSource != tab_Pages) return;
            TabItem tab = tab_Pages.SelectedItem as TabItem;
            // Tabs that already have content are left as they are, so each page is built at most
            // once per Build_Pages.
            if (tab == null || tab.Content != null) return;
            // The index is valid because Build_Pages adds the items and the tabs in the same loop.
            UIItem item = pages[tab_Pages.SelectedIndex];
            // a page is built while the last one is still shown: AutoBoot and SeBoot give back on leaving the
            // mode they find when built, so they are built in the profile's mode
            uint shown = G.DEBUG_MODE;
            G.DEBUG_MODE = debugMode;
            try
            {
                if (item.Content == null) item.Content = Screens[(string)tab.Tag]();
            }
            catch (Exception ex)
            {
                // A page that fails to build shows its error text in its tab instead of breaking
                // the window. The inner exception is preferred when there is one, since it usually
                // holds the real cause.
                item.Content = new TextBlock { Text = (ex.InnerException ?? ex).Message, Margin = new Thickness(10) };
            }
            // Restores the mode the previously shown page had set, whether or not the build
            // succeeded.
            G.DEBUG_MODE = shown;
            tab.Content = item.Content;
        }

        /// <summary>
        /// The button toggles: if CAN is open it closes, otherwise it opens with the current
        /// selections.
        /// </summary>
        private void Can_Click(object sender, RoutedEventArgs e)
        {
            if (MainLink.CanOpen)
            {
                MainLink.CloseCan();
            }
            else if (!MainLink.OpenCan(MainLink.CanDeviceTypes[cbx_CanDevice.SelectedIndex], (uint)cbx_CanIndex.SelectedIndex,
                (uint)cbx_CanChannel.SelectedIndex, (uint)cbx_CanBaud.SelectedIndex))
            {
                // Shows "open failed" in the current language.
                MessageBox.Show(words[G.LANG_ID, 4]);
            }
            // Saved after each attempt, including failed ones, so the last selections come back on
            // the next start.
            Save_Settings();
            Show_State();
        }

        /// <summary>
        /// The open/closed choice follows comm.UartFlag, the same flag Show_State uses for the
        /// caption.
        /// </summary>
        private void Uart_Click(object sender, RoutedEventArgs e)
        {
            if (comm.UartFlag)
            {
                MainLink.CloseUart();
            }
            else
            {
                bool ok = false;
                // Any exception from opening (an empty, unknown or busy port name) counts as a
                // failed open.
                try { ok = MainLink.OpenUart(cbx_ComPort.Text.Trim(), MainLink.UartBauds[cbx_ComBaud.SelectedIndex]); }
                catch { }
                if (!ok) MessageBox.Show(words[G.LANG_ID, 4]);
            }
            Save_Settings();
            Show_State();
        }

        private void ComPort_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing Items can reset the text, so it is saved first and written back afterwards.
            string text = cbx_ComPort.Text;
            cbx_ComPort.Items.Clear();
            foreach (string p in SerialPort.GetPortNames()) cbx_ComPort.Items.Add(p);
            cbx_ComPort.Text = text;
        }

        private void Save_Settings()
        {
            // Any error while writing the settings file is ignored; the link action has already
            // happened.
            try
            {
                SL.save_ctrl(cbx_CanDevice, settings);
                SL.save_ctrl(cbx_CanIndex, settings);
                SL.save_ctrl(cbx_CanChannel, settings);
                SL.save_ctrl(cbx_CanBaud, settings);
                SL.save_ctrl(cbx_ComBaud, settings);
                // Stored under the control's name, which is the key the constructor reads with
                // load_string.
                SL.save_string(cbx_ComPort.Name, cbx_ComPort.Text.Trim(), settings);
            }
            catch { }
        }

        /// <summary>zh/en: the pages read G.LANG_ID when they are built, so they are built again.</summary>
        private void Lang_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Ignores changes made during construction, an empty selection, and picking the
            // language already in use.
            if (!loaded || cbx_Lang.SelectedIndex < 0 || cbx_Lang.SelectedIndex == G.LANG_ID) return;
            // SetLanguage also clears comm.param_dict, so the rebuilt parameter pages load their
            // lists again.
            MainLink.SetLanguage(cbx_Lang.SelectedIndex);
            Build_Pages();
            Show_State();
        }

        /// <summary>
        /// The timer is stopped first so it cannot refresh the state while the links are closing.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            stateTimer.Stop();
            if (MainLink.CanOpen) MainLink.CloseCan();
            MainLink.CloseUart();
            // Ends the whole process, so threads still running after the window closes cannot keep
            // it alive.
            Environment.Exit(0);
        }
    }
}
