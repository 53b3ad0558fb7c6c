using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using BMSTool.UI;

namespace BMSTool
{
    /// <summary>
    /// Shared code of the parameter-table pages: loads a parameter list (SOFTWARE_DIR\list.ini) into
    /// comm.param_dict, fills the grid's collection from it on a timer, and sends CAN-RBUS reads/writes of its rows.
    /// </summary>
    public class UI_FUNC
    {
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private string list_name = "";
        public ObservableCollection<Parameter> collection = new ObservableCollection<Parameter>();
        public DispatcherTimer load_param_timer = new DispatcherTimer();

        static readonly string[,] tips = {
            { "请先打开CAN！", "正在升级，请稍后！", "请先打开串口！" },
            { "Please open CAN first!", "Upgrading, please wait!", "Please open the serial port first!" } };

        public UI_FUNC()
        {
            load_param_timer.Interval = TimeSpan.FromMilliseconds(10);
            load_param_timer.Tick += Load_Param_Tick;
        }

        public void Load_Params(string listName)
        {
            list_name = listName;
            if (!comm.param_dict.ContainsKey(listName))
                comm.param_dict[listName] = CONFIG_FILE.ParamFile_To_ParamList(G.SOFTWARE_DIR + listName + ".ini");
            else if (G.LoadConfigValue)     // ini import: the file's Value keys go into the rows already shown
            {
                var file = CONFIG_FILE.ParamFile_To_ParamList(G.SOFTWARE_DIR + listName + ".ini");
                for (int i = 0; i < file.Count && i < comm.param_dict[listName].Count; i++)
                    comm.param_dict[listName][i].Value = file[i].Value;
            }
        }

        // Adds the rows still missing from the grid, a few per tick so the page stays responsive.
        private void Load_Param_Tick(object sender, EventArgs e)
        {
            if (!comm.param_dict.ContainsKey(list_name))
            {
                load_param_timer.Stop();
                return;
            }
            var list = comm.param_dict[list_name];
            for (int n = 0; n < 20 && collection.Count < list.Count; n++)
                collection.Add(list[collection.Count]);
            if (collection.Count >= list.Count)
                load_param_timer.Stop();
        }

        /// <summary>Read (cmd 3) or write (cmd 1) one row of the list on device dev (cluster of dev).</summary>
        public void UI_Send_Canrbus_Msg(uint dev, uint cmd, string listName, int index, short value)
        {
            Send(dev, comm.R_Cluster_From_DevId(dev), cmd, listName, index, value);
        }

        /// <summary>Read or write one row of slave bmu's registers through device dev.</summary>
        public void UI_Send_Canrbus_Msg(uint dev, int bmu, uint cmd, string listName, int index, short value)
        {
            Send(dev, comm.R_Cluster_From_BmuId(bmu), cmd, listName, index, value);
        }

        private void Send(uint dev, uint cluster, uint cmd, string listName, int index, short value)
        {
            if (!PreCheck(cmd) || index < 0 || !comm.param_dict.ContainsKey(listName) || index >= comm.param_dict[listName].Count)
                return;
            comm.ListName = listName;
            comm.ListIndex = index;
            Parameter p = comm.param_dict[listName][index];
            p.Success = null;
            if (listName == "Slave_Calibration")
            {
                comm.CANRBUS_Adjust(dev, cmd, (ushort)p.Addr, value);
            }
            else
            {
                p.Cluster = cluster;
                // the reply matcher (R_UpdateConfigUi) takes the cluster twice under SE_MAIN
                comm.CANRBUS_Send_Msg(dev, cmd, new Parameter { Cluster = G.DB == FILE_STRING.DB_SE_MAIN ? cluster * 2 : cluster, Addr = p.Addr }, value);
            }
        }

        public void Read_All_Params(uint dev, string listName)
        {
            if (!PreCheck(3) || !comm.param_dict.ContainsKey(listName)) return;
            for (int i = 0; i < comm.param_dict[listName].Count; i++)
                UI_Send_Canrbus_Msg(dev, 3, listName, i, 1);
        }

        public void Read_All_Params(uint dev, int bmu, string listName)
        {
            if (!PreCheck(3) || !comm.param_dict.ContainsKey(listName)) return;
            for (int i = 0; i < comm.param_dict[listName].Count; i++)
                UI_Send_Canrbus_Msg(dev, bmu, 3, listName, i, 1);
        }

        public void Clear_All_Params(string listName)
        {
            if (!comm.param_dict.ContainsKey(listName)) return;
            foreach (Parameter p in comm.param_dict[listName])
            {
                p.Value = "";
                p.Success = null;
            }
        }

        /// <summary>CAN must be open and no upgrade running (cmd: 1 write, 3 read).</summary>
        public static bool PreCheck(uint cmd)
        {
            Communication.Communication comm = Communication.Communication.GetInstance;
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
            {
                Show(tips[G.LANG_ID, 0]);
                return false;
            }
            if (comm.boot_info.boot_state == BOOT_STATE.BOOTING)
            {
                Show(tips[G.LANG_ID, 1]);
                return false;
            }
            return true;
        }

        // Kept apart so that PreCheck and the sends name no WPF type (Mono has no WPF).
        private static void Show(string text)
        {
            MessageBox.Show(text);
        }

        /// <summary>The backup-power pages talk Modbus over the serial port (fc 3 read, 6 write one, 16 write many).</summary>
        public static bool backUpPower_preCheck(int functionCode)
        {
            if (!Communication.Communication.GetInstance.UartFlag)
            {
                MessageBox.Show(tips[G.LANG_ID, 2]);
                return false;
            }
            return true;
        }

        public static bool PortOpenPreCheck(COMM_PORT_TYPE port, int cmd)
        {
            return port == COMM_PORT_TYPE.UART_TYPE ? backUpPower_preCheck(cmd) : PreCheck((uint)cmd);
        }
    }
}
