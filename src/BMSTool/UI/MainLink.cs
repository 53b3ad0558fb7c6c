using System;
using System.Collections.Generic;
using System.IO;
using BMSTool.Driver;

namespace BMSTool.UI
{
    /// <summary>
    /// What MainWindow runs to open and close its links and to choose its pages, kept apart from the
    /// Window so that it also runs without WPF. CAN and UART open and close independently; while the UART is open
    /// it is the active link (SuperAdmin checks CAN open and then sends over the UART).
    /// </summary>
    public static class MainLink
    {
        /// <summary>UART is open and the active link (MainWindow.uart_flag).</summary>
        public static bool uart_flag = false;

        public static readonly string[] CanDeviceNames = { "USBCAN-I", "USBCAN-II", "USBCAN-E-U", "USBCAN-2E-U" };
        public static readonly uint[] CanDeviceTypes = { CanApiClass.VCI_USBCAN1, CanApiClass.VCI_USBCAN2, CanApiClass.VCI_USBCAN_E_U, CanApiClass.VCI_USBCAN_2E_U };
        /// <summary>Order of the CAN_INFO.CAN_BAUDRATE_* indexes.</summary>
        public static readonly string[] CanBauds = { "1000K", "800K", "500K", "250K", "125K", "100K", "50K", "20K", "10K", "5K" };
        public static readonly int[] UartBauds = { 9600, 19200, 38400, 57600, 115200 };

        static Communication.Communication comm { get { return Communication.Communication.GetInstance; } }

        public static bool CanOpen { get { return (comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) != 0; } }

        public static bool OpenCan(uint deviceType, uint deviceIndex, uint channel, uint baudIndex)
        {
            return comm.OpenCan(deviceType, deviceIndex, channel, baudIndex);
        }

        public static bool CloseCan()
        {
            return comm.CloseCan();
        }

        public static bool OpenUart(string port, int baud)
        {
            uart_flag = comm.OpenCom(port, baud);
            return uart_flag;
        }

        public static void CloseUart()
        {
            if (comm.UartFlag) comm.CloseCom();
            uart_flag = false;
        }

        static readonly string[,] words = {
            { "CAN未打开", "CAN已打开，无数据", "CAN通信正常", "串口未打开", "串口已打开" },
            { "CAN closed", "CAN open, no data", "CAN online", "UART closed", "UART open" } };

        /// <summary>Connection state from Communication's status bits (bit 0 open, bit 1 data arriving) and the UART flag.</summary>
        public static string StateText(int langId)
        {
            int s = comm.ConnectionStatus.Value;
            string can = words[langId, (s & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0 ? 0 : ((s & (int)G.CONNECTION_STATUS.CAN_LINK) == 0 ? 1 : 2)];
            return can + " | " + words[langId, comm.UartFlag ? 4 : 3];
        }

        /// <summary>
        /// Page keys (UI_PAGES values) for the profile, in order: ConfigFile\Pages.ini line "&lt;SOFTWARE&gt;=KEY#KEY#...",
        /// else its DEFAULT line.
        /// </summary>
        public static List<string> PageKeys(string software)
        {
            string file = G.CFG_DIR + "Pages.ini";
            string v = SAVE_LOAD.load_string(software, file);
            if (v == "") v = SAVE_LOAD.load_string("DEFAULT", file);
            List<string> keys = new List<string>();
            foreach (string k in v.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
                if (!keys.Contains(k.Trim())) keys.Add(k.Trim());
            return keys;
        }

        /// <summary>Switches zh (0) / en (1): G.LANG_ID and G.LANG_PRE, kept as LangId in the profile's Config.ini.</summary>
        public static void SetLanguage(int langId)
        {
            G.LANG_ID = langId;
            G.LANG_PRE = langId == 0 ? "" : G.LANG[langId];
            if (Directory.Exists(G.SOFTWARE_DIR))
                SAVE_LOAD.save_string("LangId", langId.ToString(), G.SOFTWARE_DIR + FILE_STRING.CONFIG_INI);
            comm.param_dict.Clear();
        }
    }
}
