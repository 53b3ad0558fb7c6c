/*
 * Shows a device parameter list in a data grid and moves its values to and from the device through
 * the shared Communication singleton. Loading fills the grid once through UI_FUNC and runs its
 * load timer while the list is incomplete; unloading stops that timer under the same test. Each
 * device handler first passes UI_FUNC.backUpPower_preCheck with its own code, sets uartSendQuery
 * to the visible flag for the transfer, and switches it back to the query flag only when
 * uartQueryIsChecked is set. Values are parsed as hex, signed or unsigned 16-bit numbers depending
 * on each entry's HexFlag and RerNum. Import and export use the .ini file named after list_name in
 * G.SOFTWARE_DIR.
 */
using BMSTool.Communication;
using SharpConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace BMSTool.UI
{
    /// <summary>
    /// BackUpPower_Param_ReadWrite.xaml 的交互逻辑
    /// </summary>
    public partial class BackUpPower_Param_ReadWrite : UserControl
    {
        /// <summary>
        /// Key into comm.param_dict and base name of the .ini file, so the dictionary entry and the
        /// file must share this name.
        /// </summary>
        private string list_name = "Master_Param_ReadWrite";
        private Communication.Communication comm = Communication.Communication.GetInstance;

        private UI_FUNC uf = new UI_FUNC();
        /// <summary>
        /// Makes Load_Params and the grid binding run only on the first Loaded event; later Loaded
        /// events only restart the timer.
        /// </summary>
        bool load = false;
        
        public BackUpPower_Param_ReadWrite()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // True while the dictionary has no entry for this list, or the grid collection holds
            // fewer rows than that entry, that is, while loading is not finished.
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count)
            {
                if (!load)
                {
                    uf.Load_Params(list_name);
                    dataGrid.DataContext = uf.collection;
                    load = true;
                }
                uf.load_param_timer.Start();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Same test as in UserControl_Loaded, so the timer is stopped only while loading is
            // still unfinished.
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count)
                uf.load_param_timer.Stop();
        }

        private void Read_Param(object sender, RoutedEventArgs e)
        {
            if(!UI_FUNC.backUpPower_preCheck(3))
                return;
            this.Cursor = Cursors.Wait;
            // The visible flag stays set if uartQueryIsChecked is false after the read.
            comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
            // Reads one register for the selected grid row.
            comm.Uart_Read_Register_Value(list_name, dataGrid.SelectedIndex, 1);
            if (comm.uartQueryIsChecked)
                comm.uartSendQuery = G.SEND_QUERY_FLAG;
            this.Cursor = Cursors.Arrow;
        }

        private void Write_Param(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(6))
                return;
            comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
            try
            {
                ushort write_value = 0;
                // Chooses the parse: HexFlag reads Value as hex, "FF" giving 255; a RerNum
                // starting with "-" reads it as signed, "-1" giving short -1 and then the raw
                // 65535; any other entry must fit 0 to 65535. "-1" in that last case throws and
                // ends in the catch below.
                if (comm.param_dict[list_name][dataGrid.SelectedIndex].HexFlag)
                {
                    write_value = Convert.ToUInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value, 16);
                    comm.Uart_Write_Single_Register_Value(list_name, dataGrid.SelectedIndex, write_value);
                }
                else if (comm.param_dict[list_name][dataGrid.SelectedIndex].RerNum != "" && comm.param_dict[list_name][dataGrid.SelectedIndex].RerNum.Substring(0, 1) == "-")
                {
                    short rer_num = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                    comm.Uart_Write_Single_Register_Value(list_name, dataGrid.SelectedIndex, (ushort)rer_num);
                }
                else
                {
                    write_value = Convert.ToUInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                    comm.Uart_Write_Single_Register_Value(list_name, dataGrid.SelectedIndex, write_value);
                }
            }
            catch
            {
                // Rows are picked by G.LANG_ID: row 0 is Chinese, row 1 English.
                string[,] msg = {
                                    {"不能输入非数字字符！"},
                                    {"Can't input any nondigit character!"},
                                };
                MessageBox.Show(msg[G.LANG_ID, 0]);
            }
            if (comm.uartQueryIsChecked)
                comm.uartSendQuery = G.SEND_QUERY_FLAG;
        }

        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(3))
                return;
            this.Cursor = Cursors.Wait;
            comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
            // The group table comes from the same .ini file used by Save_Config_Value.
            string path = G.SOFTWARE_DIR + list_name + ".ini";
            PARAM_GROUP_INFO[] param_group_info = CONFIG_FILE.Get_GroupNum_From_ParamFile(path);
            if (param_group_info != null)
            {
                uint start_index = 0;
                for (int i = 0; i < param_group_info.Length; i++)
                {
                    // Each group starts where the previous one ended: group sizes 4, 3, 5 give
                    // reads at (0, 4), (4, 3) and (7, 5). With a null table nothing is read, but
                    // the flags and cursor are still restored.
                    if (i > 0)
                        start_index += param_group_info[i - 1].Number;
                    comm.Uart_Read_Register_Value(list_name, (int)start_index, param_group_info[i].Number);
                }
            }
            if (comm.uartQueryIsChecked)
                comm.uartSendQuery = G.SEND_QUERY_FLAG;
            this.Cursor = Cursors.Arrow;
        }
        
        private void Read_Multi_Params(object sender, RoutedEventArgs e)
        {
            // Despite the name, this handler writes every filled-in value to the device.
            if (!UI_FUNC.backUpPower_preCheck(16))
                return;
            comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
            this.Cursor = Cursors.Wait;
            Dictionary<uint, WRITE_PARA_INFO> dic_write_value = new Dictionary<uint, WRITE_PARA_INFO>();
            try
            {
                // Any parse failure in any row aborts the whole batch in the catch below before a
                // single register is sent.
                for (int i = 0; i < comm.param_dict[list_name].Count; i++)
                {
                    if (comm.param_dict[list_name][i].Value != "")
                    {
                        ushort temp = 0;
                        if (comm.param_dict[list_name][i].HexFlag)
                        {
                            temp = Convert.ToUInt16(comm.param_dict[list_name][i].Value, 16);
                        }
                        else if (comm.param_dict[list_name][i].RerNum != "" && comm.param_dict[list_name][i].RerNum.Substring(0, 1) == "-")
                        {
                            temp = (ushort)Convert.ToInt16(comm.param_dict[list_name][i].Value);
                        }
                        else
                        {
                            temp = Convert.ToUInt16(comm.param_dict[list_name][i].Value);
                        }
                        WRITE_PARA_INFO val_list = new WRITE_PARA_INFO();
                        val_list.value = temp;
                        val_list.listIndex = i;
                        // Keyed by register address, so two rows with the same Addr leave only the
                        // later one.
                        dic_write_value[comm.param_dict[list_name][i].Addr] = val_list;
                    }
                }
            }
            catch
            {
                MessageBox.Show("请输入有效字符！");
                if (comm.uartQueryIsChecked)
                    comm.uartSendQuery = G.SEND_QUERY_FLAG;
                this.Cursor = Cursors.Arrow;
                return;
            }
            // Sorting by address places consecutive registers next to each other for the split
            // below.
            dic_write_value = dic_write_value.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
            uint[] keys = dic_write_value.Keys.ToArray();
            List<Dictionary<uint, WRITE_PARA_INFO>> dic_split = new List<Dictionary<uint, WRITE_PARA_INFO>>();
            // Cuts the sorted keys into runs of consecutive addresses: 10, 11, 12, 20, 21 become
            // {10, 11, 12} and {20, 21}. After each run, i resumes at the first key that broke it.
            // An empty dictionary produces no runs and no writes.
            for (int i = 0, j = 0; j < dic_write_value.Count; i = j)
            {
                Dictionary<uint, WRITE_PARA_INFO> temp_dic = new Dictionary<uint, WRITE_PARA_INFO>();
                temp_dic[keys[i]] = dic_write_value[keys[i]];
                for (j = i + 1; j < dic_write_value.Count; j++)
                {
                    if (keys[j] - keys[j - 1] == 1)
                    {
                        temp_dic[keys[j]] = dic_write_value[keys[j]];
                    }
                    else
                    {
                        break;
                    }
                }
                dic_split.Add(temp_dic);
            }
            for (int i = 0; i < dic_split.Count; i++)
            {
                WRITE_MULTI_REGISTER_MSG_INFO multi_reg_msg_value_write;
                multi_reg_msg_value_write = new WRITE_MULTI_REGISTER_MSG_INFO();
                multi_reg_msg_value_write.startAddr = (ushort)(dic_split[i].Keys.First());
                // Since a run is consecutive, last minus first plus one equals its count: 20 to 21
                // gives 2.
                multi_reg_msg_value_write.registerAmount = (ushort)(dic_split[i].Keys.Last() - dic_split[i].Keys.First() + 1);
                WRITE_PARA_INFO[] val_list = dic_split[i].Values.ToArray();
                multi_reg_msg_value_write.registerValue = new ushort[val_list.Length];
                // Grid row indexes go along in the same order as the values, one per register.
                int[] indexs = new int[val_list.Length];
                for (byte j = 0; j < val_list.Length; j++)
                {
                    multi_reg_msg_value_write.registerValue[j] = val_list[j].value;
                    indexs[j] = val_list[j].listIndex;
                }
                comm.Uart_Write_Multi_Register_Value(list_name, indexs, multi_reg_msg_value_write);
            }
            if (comm.uartQueryIsChecked)
                comm.uartSendQuery = G.SEND_QUERY_FLAG;
            this.Cursor = Cursors.Arrow;
        }

        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            uf.Clear_All_Params(list_name);
        }

        private void Load_Config_Value(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag stays set while Load_Params rebuilds the collection, and DoEvents lets
                // pending UI work run before it is cleared.
                G.LoadConfigValue = true;
                uf.Load_Params(list_name);
                dataGrid.DataContext = uf.collection;
                App_UI.DoEvents();
                G.LoadConfigValue = false;
                MessageBox.Show("导入完成！");
            }
            catch
            {
                MessageBox.Show("导入失败！");
            }
        }

        private void Save_Config_Value(object sender, RoutedEventArgs e)
        {
            string path = G.SOFTWARE_DIR + list_name + ".ini";
            try
            {
                Configuration file = Configuration.LoadFromFile(path);
                // Section ids come back in file order, and the i-th id is paired with the i-th
                // dictionary entry. Empty values leave the stored value unchanged, and only the
                // "Value" key of each section is rewritten.
                string[] id_group = CONFIG_FILE.ParamFile_Id_To_Array(path);
                for (int i = 0; i < id_group.Length; i++)
                {
                    if (comm.param_dict[list_name][i].Value != "")
                        file[id_group[i]]["Value"].Value = comm.param_dict[list_name][i].Value;
                }
                file.Save(path);
                MessageBox.Show("保存成功！");
            }
            catch
            {
                MessageBox.Show("保存失败！");
            }
        }
    }
}
