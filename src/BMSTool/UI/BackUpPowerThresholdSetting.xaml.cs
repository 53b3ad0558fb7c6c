/*
 * Parameter page for the "Master_Threshold" list: a grid bound to UI_FUNC's collection, with
 * handlers that read and write registers through the shared Communication instance and load or
 * save values in the list's .ini file under G.SOFTWARE_DIR. The values live in
 * comm.param_dict[list_name], indexed like the grid rows. Each UART handler passes
 * UI_FUNC.backUpPower_preCheck first. It then sets comm.uartSendQuery to G.SEND_QUERY_VISIBLE_FLAG
 * for the transfer and restores G.SEND_QUERY_FLAG afterwards only when comm.uartQueryIsChecked is
 * true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using BMSTool.Communication;

namespace BMSTool.UI
{
    public partial class BackUpPowerThresholdSetting : UserControl
    {
        private string list_name = "Master_Threshold";
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private UI_FUNC uf = new UI_FUNC();
        /// <summary>
        /// Makes sure Load_Params and the DataContext binding run only on the first Loaded event,
        /// since a UserControl can be loaded again after being unloaded.
        /// </summary>
        private bool load = false;

        public BackUpPowerThresholdSetting()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh timer is started only while the dictionary has no entry for this list or
            // the UI collection still has fewer rows than the dictionary, meaning loading is
            // unfinished.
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
            comm.Page = "";
            // Uses the same unfinished-loading test as UserControl_Loaded, so the timer is stopped
            // only in the case where it was started.
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count)
            {
                uf.load_param_timer.Stop();
            }
        }

        private void Read_Param(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(3))
            {
                return;
            }
            else
            {
                this.Cursor = Cursors.Wait;
                comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
                // Reads one register, the one at the selected grid row; a SelectedIndex of -1 is
                // passed through unchanged when no row is selected.
                comm.Uart_Read_Register_Value(list_name, dataGrid.SelectedIndex, 1);
                if (comm.uartQueryIsChecked) comm.uartSendQuery = G.SEND_QUERY_FLAG;
                this.Cursor = Cursors.Arrow;
            }
        }

        private void Write_Param(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(6))
            {
                return;
            }
            else
            {
                comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
                try
                {
                    ushort value = 0;
                    // The value text is parsed in one of three ways: as hex when HexFlag is set,
                    // as a signed 16-bit number when RerNum starts with "-", and otherwise as
                    // unsigned decimal.
                    if (comm.param_dict[list_name][dataGrid.SelectedIndex].HexFlag)
                    {
                        value = System.Convert.ToUInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value, 16);
                        comm.Uart_Write_Single_Register_Value(list_name, dataGrid.SelectedIndex, value);
                    }
                    else if (comm.param_dict[list_name][dataGrid.SelectedIndex].RerNum != "" && comm.param_dict[list_name][dataGrid.SelectedIndex].RerNum.Substring(0, 1) == "-")
                    {
                        short value_ = System.Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                        // A negative entry keeps its two's-complement bit pattern in the cast, so
                        // "-5" is sent as 65531 (0xFFFB).
                        comm.Uart_Write_Single_Register_Value(list_name, dataGrid.SelectedIndex, (ushort)value_);
                    }
                    else
                    {
                        value = System.Convert.ToUInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                        comm.Uart_Write_Single_Register_Value(list_name, dataGrid.SelectedIndex, value);
                    }
                }
                catch
                {
                    string[,] MsgTab = { { "不能输入非数字字符！" }, { "Can't input any nondigit character!" } };
                    MessageBox.Show(MsgTab[G.LANG_ID, 0]);
                }
                if (comm.uartQueryIsChecked) comm.uartSendQuery = G.SEND_QUERY_FLAG;
            }
        }

        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(3))
            {
                return;
            }
            else
            {
                this.Cursor = Cursors.Wait;
                comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
                string FilePath = G.SOFTWARE_DIR + list_name + ".ini";

                // The .ini file splits the list into consecutive groups, and each group is read
                // with one request.
                PARAM_GROUP_INFO[] groupInfoArray = CONFIG_FILE.Get_GroupNum_From_ParamFile(FilePath);
                if (groupInfoArray != null)
                {
                    uint startIndex = 0;
                    for (int index = 0; index < groupInfoArray.Length; index++)
                    {
                        if (index > 0)
                        {
                            // startIndex is the running total of the earlier group sizes; for
                            // groups of 5, 8 and 3 the reads are (0, 5), (5, 8) and (13, 3).
                            startIndex = startIndex + groupInfoArray[index - 1].Number;
                        }
                        comm.Uart_Read_Register_Value(list_name, (int)startIndex, groupInfoArray[index].Number);
                    }
                }

                if (comm.uartQueryIsChecked) comm.uartSendQuery = G.SEND_QUERY_FLAG;
                this.Cursor = Cursors.Arrow;
            }
        }

        private void Read_Multi_Params(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(16))
            {
                return;
            }
            else
            {
                comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;
                this.Cursor = Cursors.Wait;
                // Maps register address to its value and row index; a row repeating an address
                // overwrites the earlier one, so each address is written once.
                Dictionary<uint, WRITE_PARA_INFO> addrList = new Dictionary<uint, WRITE_PARA_INFO>();
                try
                {
                    for (int i = 0; i < comm.param_dict[list_name].Count; i++)
                    {
                        // Rows with empty text are skipped and are not written.
                        if (comm.param_dict[list_name][i].Value != "")
                        {
                            ushort value = 0;
                            if (comm.param_dict[list_name][i].HexFlag)
                            {
                                value = System.Convert.ToUInt16(comm.param_dict[list_name][i].Value, 16);
                            }
                            else if (comm.param_dict[list_name][i].RerNum != "" && comm.param_dict[list_name][i].RerNum.Substring(0, 1) == "-")
                            {
                                value = (ushort)System.Convert.ToInt16(comm.param_dict[list_name][i].Value);
                            }
                            else
                            {
                                value = System.Convert.ToUInt16(comm.param_dict[list_name][i].Value);
                            }
                            WRITE_PARA_INFO _value = new WRITE_PARA_INFO { value = value, listIndex = i };
                            addrList[comm.param_dict[list_name][i].Addr] = _value;
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("请输入有效字符！");
                    if (comm.uartQueryIsChecked) comm.uartSendQuery = G.SEND_QUERY_FLAG;
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                // Sorts by address so that the next loop can find runs of consecutive registers.
                addrList = addrList.OrderBy(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
                uint[] addrArray = addrList.Keys.ToArray();

                List<Dictionary<ulong, WRITE_PARA_INFO>> addrListList = new List<Dictionary<ulong, WRITE_PARA_INFO>>();
                int recordK = 0, m = 0;
                // Splits the sorted addresses into runs of consecutive values; m stops at the
                // first gap, and the next run starts there. For 10, 11, 12, 20: the first pass
                // collects 10 to 12 and stops at m = 3, the second collects 20, then k = 4 ends
                // the loop. An empty map gives no runs.
                for (int k = 0; k < addrList.Count; k = m)
                {
                    Dictionary<ulong, WRITE_PARA_INFO> addrClusterDictionary = new Dictionary<ulong, WRITE_PARA_INFO>();
                    addrClusterDictionary[addrArray[recordK]] = addrList[addrArray[recordK]];
                    for (m = recordK + 1; m < addrList.Count; m++)
                    {
                        if (addrArray[m] - addrArray[m - 1] != 1)
                        {
                            recordK = m;
                            break;
                        }
                        else
                        {
                            addrClusterDictionary[addrArray[m]] = addrList[addrArray[m]];
                        }
                    }
                    addrListList.Add(addrClusterDictionary);
                }

                for (int n = 0; n < addrListList.Count; n++)
                {
                    WRITE_MULTI_REGISTER_MSG_INFO multi_RMsg = new WRITE_MULTI_REGISTER_MSG_INFO();
                    multi_RMsg.startAddr = (ushort)addrListList[n].Keys.First();
                    // A run is contiguous, so its count is last minus first plus one; for 10 to 12
                    // this is 3.
                    multi_RMsg.registerAmount = (ushort)(addrListList[n].Keys.Last() - addrListList[n].Keys.First() + 1);
                    WRITE_PARA_INFO[] paraListArray = addrListList[n].Values.ToArray();
                    multi_RMsg.registerValue = new ushort[paraListArray.Length];
                    int[] indexArray = new int[paraListArray.Length];
                    for (byte k = 0; k < paraListArray.Length; k++)
                    {
                        multi_RMsg.registerValue[k] = paraListArray[k].value;
                        // Keeps each register's grid row index next to its value, so that the
                        // write call can relate replies to the right rows.
                        indexArray[k] = paraListArray[k].listIndex;
                    }
                    comm.Uart_Write_Multi_Register_Value(list_name, indexArray, multi_RMsg);
                }

                if (comm.uartQueryIsChecked) comm.uartSendQuery = G.SEND_QUERY_FLAG;
                this.Cursor = Cursors.Arrow;
            }
        }

        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            uf.Clear_All_Params(list_name);
        }

        private void Load_Config_Value(object sender, RoutedEventArgs e)
        {
            try
            {
                // G.LoadConfigValue is held true while Load_Params reloads the rows and DoEvents
                // pumps pending UI work, then cleared.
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
            string param = G.SOFTWARE_DIR + list_name + ".ini";

            try
            {
                SharpConfig.Configuration cfg = SharpConfig.Configuration.LoadFromFile(param);
                // Section ids come back in parameter order, so position i in this array matches
                // row i of comm.param_dict.
                string[] paramClusterArray = CONFIG_FILE.ParamFile_Id_To_Array(param);
                for (int i = 0; i < paramClusterArray.Length; i++)
                {
                    // An empty value leaves the file's stored value for that section as it was.
                    if (comm.param_dict[list_name][i].Value != "")
                    {
                        cfg[paramClusterArray[i]]["Value"].Value = comm.param_dict[list_name][i].Value;
                    }
                }

                cfg.Save(param);
                MessageBox.Show("保存成功！");
            }
            catch
            {
                MessageBox.Show("保存失败！");
            }
        }
    }
}
