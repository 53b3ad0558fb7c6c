/*
 * Runs a calibration page for slave units. On load it switches the CAN tunnel ID, tags the shared
 * communication object with the page name, and fills the grid from the "Slave_Calibration" list,
 * starting a polling timer while that list is incomplete. Unload restores the saved tunnel ID and
 * stops the timer. The read, write and read-all buttons send to address 2 when G.DB is
 * AUTO_MAIN_V35 or AUTO_MAIN_V36, and to the present BMU id plus 3 otherwise. A separate button
 * writes an INI file describing three offset groups.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using BMSTool.Communication;
using System.Windows.Input;

namespace BMSTool.UI
{
    /// <summary>
    /// SlaveCalibrationPage.xaml 的交互逻辑
    /// </summary>
    public partial class SlaveCalibrationPage : UserControl
    {
         /// <summary>
         /// Captured once, when the class is first initialised, from whatever CAN_ID.TUNNEL_TXRX
         /// held then. Because it is static, every instance restores that same value on unload.
         /// </summary>
         public static uint temp_Tunnel_Txrx = CAN_ID.TUNNEL_TXRX;

        string list_name = "Slave_Calibration";
        Communication.Communication comm = Communication.Communication.GetInstance;
        UI_FUNC uf = new UI_FUNC();
        /// <summary>
        /// Guards Load_Params and the DataContext binding so they run once per instance, even
        /// though Loaded fires again each time the page is shown.
        /// </summary>
        bool load = false;
        public SlaveCalibrationPage()
        {
            InitializeComponent();

            
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // While this page is shown, the tunnel ID is forced to TUNNEL_TXRX_NORMAL (0x7FF).
            // Unloaded undoes this.
            CAN_ID.TUNNEL_TXRX = CAN_ID.TUNNEL_TXRX_NORMAL;

            comm.Page = "SlaveCalib";

            // True when the list is absent or the grid has fewer rows than the dictionary. For
            // example, 72 dictionary entries against 40 loaded rows restarts the timer, while a
            // complete grid skips it.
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
            CAN_ID.TUNNEL_TXRX = temp_Tunnel_Txrx;
            

            comm.Page = "";
            // Repeats the test from Loaded, so the timer is stopped only while loading is still
            // incomplete.
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count)
            {
                uf.load_param_timer.Stop();

            }
        }
        private void Read_Param(object sender, RoutedEventArgs e)
        {
            if (G.DB == "AUTO_MAIN_V35" || G.DB == "AUTO_MAIN_V36")
            {
                // The second argument is 3 here and 1 in Write_Param. The final argument is a
                // fixed 1 here, whereas Write_Param passes the edited value in the same position.
                uf.UI_Send_Canrbus_Msg(2, 3, list_name, dataGrid.SelectedIndex, 1);
            }
            else
            {
                // The address is computed from the selected BMU. For example, present_BmuId 1
                // gives address 4.
                uf.UI_Send_Canrbus_Msg((uint)(SLAVE_GLOBAL_INFO.present_BmuId + 3), 3, list_name, dataGrid.SelectedIndex, 1);
            }
           
        }
        private void Write_Param(object sender, RoutedEventArgs e)
        {

            try
            {
                // Convert.ToInt16 throws for non-numeric text or for values outside -32768..32767.
                // An invalid SelectedIndex, such as -1 when no row is selected, also throws. Every
                // one of these reaches the catch and shows the same message.
                short value = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                if (G.DB == "AUTO_MAIN_V35" || G.DB == "AUTO_MAIN_V36")
                {
                    uf.UI_Send_Canrbus_Msg(2, 1, list_name, dataGrid.SelectedIndex, value);
                }
                else
                {
                    uf.UI_Send_Canrbus_Msg((uint)(SLAVE_GLOBAL_INFO.present_BmuId + 3), 1, list_name, dataGrid.SelectedIndex, value);
                }
                
            }
            catch
            {
                string[,] hint_box = new string[,] { { "不能输入非数字字符！" }, { "Can't input any nondigit character!" } };
                // G.LANG_ID picks the row, with 0 for Chinese and 1 for English, so it must be one
                // of those two values.
                MessageBox.Show(hint_box[G.LANG_ID,0]);
            }
        }

      

        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            // The wait cursor covers the synchronous read of the whole list and is reset
            // afterwards.
            Cursor = Cursors.Wait;
            if (G.DB == "AUTO_MAIN_V35" || G.DB == "AUTO_MAIN_V36")
            {
                uf.Read_All_Params(2, list_name);
            }
            else
            {
                uf.Read_All_Params((uint)(SLAVE_GLOBAL_INFO.present_BmuId + 3), list_name);
            }
            
            Cursor = Cursors.Arrow;
        }
        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            // This literal equals list_name, so it clears the same list that the other buttons
            // use.
            uf.Clear_All_Params("Slave_Calibration");
        }

        private void Create_Adjust_File(object sender, RoutedEventArgs e)
        {
            int CellNumber = 32;
            int TempNumber = 8;
            int LineNumber = 32;
            try
            {
                // If any of the three fields fails to parse, the method returns before any file is
                // written.
                CellNumber = int.Parse(tb_CellNumber.Text.Trim());
                TempNumber = int.Parse(tb_TempNumber.Text.Trim());
                LineNumber = int.Parse(tb_LineNumber.Text.Trim());
            }
            catch
            {
                MessageBox.Show("必须是数字");
                return;
            }


            var cfg = new SharpConfig.Configuration();
            // Three matches the three groups written below, and each ParamNumber entry gives the
            // entry count of its group.
            cfg["Catalog"]["GroupNumber"].Value = "3";
            cfg["Catalog"]["ParamNumber1"].Value = CellNumber.ToString();
            cfg["Catalog"]["ParamNumber2"].Value = TempNumber.ToString();
            cfg["Catalog"]["ParamNumber3"].Value = LineNumber.ToString();

            cfg["Group1"]["ZhTitle"].Value = "从控单体电压校准";
            cfg["Group1"]["EnTitle"].Value = "";

            for (int i = 0; i < CellNumber; i++)
            {
                string prefix = "Group1Param" + (i + 1).ToString();
                string sectionName = prefix;
                // The "00" format pads to at least two digits, so 7 becomes "07" and 100 stays
                // "100".
                cfg[sectionName]["ZhTitle"].Value = "电压No." + (i + 1).ToString("00") + "校准";
                cfg[sectionName]["EnTitle"].Value = "CellNo." + (i + 1).ToString("00") +" Offset";
                cfg[sectionName]["ZhDescription"].Value = "";
                cfg[sectionName]["EnDescription"].Value ="";
                cfg[sectionName]["Value"].Value = "0";
                cfg[sectionName]["Unit"].Value = "mV";
                // Cell addresses are written as hex starting at 0, so cell 1 gets "00" and cell 32
                // gets "1F".
                cfg[sectionName]["Addr"].Value = i.ToString("X2");
            }
            cfg["Group2"]["ZhTitle"].Value = "从控温度校准";
            cfg["Group2"]["EnTitle"].Value = "";
            for (int i = 0; i < TempNumber; i++)
            {
                string prefix = "Group2Param" + (i + 1).ToString();
                string sectionName = prefix;
                string title_label = prefix + "Title";
                string description = prefix + "Description";
                cfg[sectionName]["ZhTitle"].Value = "温度No." + (i + 1).ToString("00") + "校准";
                cfg[sectionName]["EnTitle"].Value = "TempNo." + (i + 1).ToString("00") +" Offset";
                cfg[sectionName]["ZhDescription"].Value = "";
                cfg[sectionName]["EnDescription"].Value = "";
                cfg[sectionName]["Value"].Value = "0";
                cfg[sectionName]["Unit"].Value = "0.1℃";
                // Temperature addresses start at 0x80, so sensor 3 gets "82".
                cfg[sectionName]["Addr"].Value = (i+0x80).ToString("X2");
            }
            cfg["Group3"]["ZhTitle"].Value = "从控线阻校准";
            cfg["Group3"]["EnTitle"].Value = "";
            for (int i = 0; i < LineNumber; i++)
            {
                string prefix = "Group3Param" + (i + 1).ToString();
                string sectionName = prefix;
                string title_label = prefix + "Title";
                string description = prefix + "Description";
                cfg[sectionName]["ZhTitle"].Value = "线阻No." + (i + 1).ToString("00") + "校准";
                cfg[sectionName]["EnTitle"].Value = "ResNo." + (i + 1).ToString("00") + " Offset";
                cfg[sectionName]["ZhDescription"].Value = "";
                cfg[sectionName]["EnDescription"].Value = "";
                cfg[sectionName]["Value"].Value = "0";
                cfg[sectionName]["Unit"].Value = "mΩ";
                cfg[sectionName]["Addr"].Value = (i+0x40).ToString("X2");
            }
            string filename;
            // The name is joined to G.SOFTWARE_DIR with no separator, so that directory string
            // must already end with one.
            filename = G.SOFTWARE_DIR + "Slave_Calibration";
            // Saving replaces any existing Slave_Calibration.ini in that directory.
            cfg.Save(filename + ".ini");
            MessageBox.Show("校准文件已经生成，重启后生效");
            
        }
      
    }
}
