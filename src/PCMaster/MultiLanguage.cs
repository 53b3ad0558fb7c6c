/*
 * Bilingual texts for the main and communication forms: a dictionary maps each control name to its
 * { zh-CN, en-US } pair, and the private language field picks the column through Index.
 * SetDefaultLanguage changes that field and saves it together with the UI culture. LoadLanguage
 * then walks a form's control tree and menus and rewrites matching texts. LanelTextInitation
 * rebuilds the state and fault strings from the same Index, so it must run after a language change
 * to pick it up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PCMaster.Properties;

namespace PCMaster
{
    // zh-CN / en-US texts of FrmMain and the comm forms (keyed by control name), the saved language and
    // BMS mode, and the language-dependent state and fault texts.
    public static partial class MultiLanguage
    {
        /// <summary>
        /// These Chinese defaults hold only until LanelTextInitation overwrites all four for the
        /// current language.
        /// </summary>
        public static string label_pStateOn = "在线";
        public static string label_pStateOff = "离线";
        public static string error_state_on = "发生";
        public static string error_state_off = "恢复";

        // [byte * 2 (+1 for bits 3..5), 3-bit level code 1..7]
        public static string[,] FaultByte = new string[20, 8];
        // bits 6/7 of bytes 0..9 at 0..19, one bit each of bytes 10..20 at 20..107
        public static string[] FaultBit = new string[108];

        /// <summary>
        /// SetDefaultLanguage stores only "zh-CN" or "en-US" here, so Index sees one of two values.
        /// </summary>
        private static string language = "zh-CN";

        // control name -> { zh-CN, en-US }
        private static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]>
        {
            // FrmMain
            { "menu_lang", new[] { "简体中文", "English" } },
            { "menu_udp", new[] { "UDP设置", "Udp Setting" } },
            { "menu_bluetooth", new[] { "蓝牙设置", "Bluetooth Setting" } },
            { "menu_comset", new[] { "通信设置", "Comm Setting" } },
            { "menu_refresh", new[] { "刷新", "Refresh" } },
            { "checkUpdateMenu", new[] { "检查更新", "Check_Update" } },
            { "menu_product", new[] { "产品", "Product" } },
            { "toolStripMenu_DL", new[] { "动力&均衡宝", "Power && Balancer" } },
            { "toolStripMenu_JC", new[] { "家储", "Home Storage" } },
            { "toolStripMenu_QDB", new[] { "启动板", "Starter Board" } },
            { "toolStripMenu_WXLYP", new[] { "无线蓝牙屏", "Wireless BT Display" } },
            { "menu_HistoryEventSaveAs", new[] { "事件另存为", "Event Save As" } },
            { "menu_RealDataLogSaveAs", new[] { "日志另存为", "Log Save As" } },
            { "labelBmsSw", new[] { "主机:", "Master:" } },
            { "labelBmsSwSlave", new[] { "从机:", "Slave:" } },
            { "labelCommStatus", new[] { "通信:", "Comm :" } },
            { "buttonPage1", new[] { "数据监控", "Data Monitoring" } },
            { "buttonPage2", new[] { "并机管理", "Parallel Manage" } },
            { "buttonPage3", new[] { "主动均衡", "Active Balance" } },
            { "buttonPage4", new[] { "参数读写", "Parameter RW" } },
            { "buttonPage5", new[] { "生产制造", "Production Manufacturing" } },
            { "buttonPage6", new[] { "更多", "More" } },
            { "buttonPage7", new[] { "管理员", "Administrator" } },
            { "buttonPage8", new[] { "工程模式", "Engineering" } },
            { "buttonPage9", new[] { "OCV管理", "OCV  Manage" } },
            // FrmSerialCommSet
            { "lb_serialFrmName", new[] { "通信设置", "Comm Setting" } },
            { "btnRefreshUart", new[] { "刷新串口", "Refresh" } },
            { "label_DevType", new[] { "CAN设备", "CAN Device" } },
            { "label_DevIndex", new[] { "设备索引", "Device Index" } },
            { "label_CANChannel", new[] { "CAN通道", "CAN Channel" } },
            { "label_CanBoudRate", new[] { "波特率", "Baud Rate" } },
            { "btnCanRefresh", new[] { "刷新CAN", "Refresh CAN" } },
            { "label_SerialBaudRate", new[] { "波特率", "Baud Rate" } },
            { "lbParity", new[] { "校验位", "Parity" } },
            { "label_SerialNo", new[] { "串口号", "Port" } },
            { "btnOpenSerial", new[] { "打开串口", "Open port" } },
            { "btn_openCan", new[] { "打开CAN", "Open CAN" } },
            // FrmUDPCommSet
            { "lb_UDPFrmName", new[] { "UDP设置", "UDP Setting" } },
            { "btnUDPDisConn", new[] { "断开", "Disconnect" } },
            { "label_LocalPort", new[] { "本地端口", "Local Port" } },
            { "label_RemoteIP", new[] { "远程IP", "Remote IP" } },
            { "label_RemotePort", new[] { "远程端口", "Remote Port" } },
            { "label_LocalIP", new[] { "本地IP", "Local IP" } },
            // FrmBluetoothCommSet
            { "lb_bluetoothFrmName", new[] { "蓝牙设置", "Bluetooth Setting" } },
            { "btnBtCancel", new[] { "取消扫描", "Stop Scan" } },
            { "btnBtDisConn", new[] { "断开", "Disconnect" } },
            { "btnBtAdd", new[] { "增加", "Add" } },
            { "btnBtDelete", new[] { "删除", "Delete" } },
            { "lb_AdditionalBoothTitle", new[] { "可显示蓝牙", "Shown Devices" } },
            { "btnBtModifyBtPara", new[] { "修改名称", "Rename" } },
        };

        /// <summary>
        /// Column into every pair: 1 for "en-US", otherwise 0, which makes Chinese the fallback for
        /// any other value.
        /// </summary>
        private static int Index
        {
            get { return language == "en-US" ? 1 : 0; }
        }

        // Sets the texts of the form's controls and menu items for the current language.
        // The type names the text table's owner (all callers pass FrmMain, whose table covers them).
        public static void LoadLanguage(Form form, Type formType)
        {
            // The walk starts at the form itself, so every nested panel, menu strip and button
            // under it is reached.
            Apply(form);
        }

        /// <summary>
        /// Looks up the control's name in texts first. Failing that, it tries pageTexts by name, or
        /// by current text for a Button. A pageTexts pair is applied only if the control's text
        /// already equals one of its entries, so text set at run time is left alone.
        /// </summary>
        private static void Apply(Control control)
        {
            string[] pair;
            if (texts.TryGetValue(control.Name, out pair))
                control.Text = pair[Index];
            else if ((pageTexts.TryGetValue(control.Name, out pair) || (control is Button && pageTexts.TryGetValue(control.Text, out pair)))
                && Array.IndexOf(pair, control.Text) >= 0)
                control.Text = pair[Index];
            // Items of a ToolStrip or MenuStrip are not in Controls, so they need their own walk.
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
                Apply(strip.Items);
            // Recursing into every child reaches rows nested at any depth inside table or flow
            // panels.
            foreach (Control child in control.Controls)
                Apply(child);
        }

        /// <summary>
        /// Menu items are matched by Name against texts only; pageTexts is not consulted here.
        /// </summary>
        private static void Apply(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                string[] pair;
                if (texts.TryGetValue(item.Name, out pair))
                    item.Text = pair[Index];
                // Recursing into submenus translates nested entries such as the product menu's
                // items.
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    Apply(dropDown.DropDownItems);
            }
        }

        // "zh-CN" or "en-US": becomes the UI culture and is saved for the next start.
        public static void SetDefaultLanguage(string lang)
        {
            // Any input other than "en-US", including null, becomes "zh-CN".
            language = lang == "en-US" ? "en-US" : "zh-CN";
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            // Saving here means the chosen language is restored on the next start.
            Settings.Default.DefaultLanguage = language;
            Settings.Default.Save();
        }

        public static void SetDefaultMode(string mode)
        {
            // The mode string is stored as given, without checking, and saved at once.
            Settings.Default.DefaultMode = mode;
            Settings.Default.Save();
        }

        // Fills the state and fault texts for the current language.
        public static void LanelTextInitation()
        {
            // Reads the language through Index, so it reflects the last SetDefaultLanguage call.
            bool en = Index == 1;
            label_pStateOn = en ? "Online" : "在线";
            label_pStateOff = en ? "Offline" : "离线";
            error_state_on = en ? "Occur" : "发生";
            error_state_off = en ? "Recover" : "恢复";
            // Fills rows 0..19 for levels 1..7 and leaves column 0 unset. For example, n = 0 and
            // level = 3 give "Fault1 Lv3" in English or "故障1-3级" in Chinese.
            for (int n = 0; n < 20; n++)
            {
                for (int level = 1; level < 8; level++)
                    FaultByte[n, level] = en ? "Fault" + (n + 1) + " Lv" + level : "故障" + (n + 1) + "-" + level + "级";
            }
            // Numbers bits from 1, so FaultBit[19] becomes "Fault bit 20" in English.
            for (int n = 0; n < FaultBit.Length; n++)
                FaultBit[n] = en ? "Fault bit " + (n + 1) : "故障位" + (n + 1);
        }
    }
}
