/*
 * Reads and writes one slave board's parameter list, "Slave_Param_Read", shown in a grid. A
 * selector offers BMU01 up to the maximum board count and sets the board id used by each request.
 * Read, write, read-all and clear requests go to a shared UI_FUNC helper with that id and the list
 * name. On load, the grid is bound to the helper's collection and its load timer runs while that
 * collection is shorter than the communication layer's list.
 */
using BMSTool.Communication;
using BMSTool.UI;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace BMSTool.UI.Master
{
    /// <summary>
    /// Slave_Param_Read.xaml 的交互逻辑
    /// </summary>
    public partial class Slave_Param_Read : UserControl
    {
        public Slave_Param_Read()
        {
            InitializeComponent();
            BmuId_Choose.Items.Clear();
            for (int i = 1; i <= SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER; i++)
                BmuId_Choose.Items.Add("BMU" + i.ToString("00"));
            // Index 0 is BMU01, which matches the initial m_bmu_id of 1.
            BmuId_Choose.SelectedIndex = 0;
        }

        // UI显示的参数列表名称
        private string list_name = "Slave_Param_Read";
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private UI_FUNC uf = new UI_FUNC();
        private bool load = false;
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count) 
        	{
                // The flag limits loading and binding to one run, because Loaded can fire each
                // time the control is shown again; only the timer restarts.
                if (load == false)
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
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count) 
            {
                uf.load_param_timer.Stop();
            }
        }

        /// <summary>
        /// This is a 1-based board id sent with every request.
        /// </summary>
        private int m_bmu_id = 0x1;

        private void Read_Param(object sender, RoutedEventArgs e)
        {

            uf.UI_Send_Canrbus_Msg(2u, m_bmu_id, 3u, list_name, dataGrid.SelectedIndex, 1);
        }

        private void Write_Param(object sender, RoutedEventArgs e)
        {
            try
            {
                // 判断输入是否有效，无效就报错，并停止写操作
                short data = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                // This line runs only if the selected row's value converted to a 16-bit integer;
                // any conversion failure jumps to the catch before anything is sent.
                uf.UI_Send_Canrbus_Msg(2u, m_bmu_id, 1u, list_name, dataGrid.SelectedIndex, data);

            }
            catch
            {
                string[,] str = new string[,]{
                    {"不能输入非数字字符！"},
                    {"Can't input any nondigit character!"}};
                // G.LANG_ID picks the row: row 0 holds the Chinese text and row 1 the English
                // text.
                MessageBox.Show(str[G.LANG_ID, 0]);
            }
        }

        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            // The wait cursor covers only the Read_All_Params call below.
            this.Cursor = Cursors.Wait;
            // 读取参数列表顺序
            uf.Read_All_Params(2u, m_bmu_id, list_name);
            this.Cursor = Cursors.Arrow;
        }

        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            uf.Clear_All_Params(list_name);
        }

        private void ClusterChoiceCom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // For example, the third entry, BMU03, gives id 3.
            m_bmu_id = BmuId_Choose.SelectedIndex + 1;
        }
    }
}
