/*
 * Shows and reads the parameter list named "Master_Param_Read" in a data grid. On its first load
 * the page fills the UI_FUNC collection and binds the grid to it. It restarts the UI_FUNC loading
 * timer each time the page loads while the collection is still smaller than Communication's list
 * for that name, and stops the timer on unload. The read buttons pass a permission check and pause
 * the automatic query before reading registers. They restore the query afterwards only when
 * uartQueryIsChecked is set.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BMSTool.Communication;
using BMSTool.Driver;


namespace BMSTool.UI
{
    /// <summary>
    /// BackUpPowerPropertyConfig.xaml 的交互逻辑
    /// </summary>
    public partial class BackUpPowerPropertyConfig : UserControl
    {
        private const uint READ_ONE_REGISTER_WAIT_TIME          = 10;//10ms
        private string list_name = "Master_Param_Read";
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private UI_FUNC uf = new UI_FUNC();
        private bool load = false;

        public BackUpPowerPropertyConfig()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The parameters count as still loading while Communication has no list under this
            // name or the collection holds fewer items than that list.
            if(comm.param_dict.ContainsKey(list_name) == false || uf.collection.Count < comm.param_dict[list_name].Count)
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
            if (comm.param_dict.ContainsKey(list_name) == false || uf.collection.Count < comm.param_dict[list_name].Count)
            {
                uf.load_param_timer.Stop();
            }
        }

        void Read_Param(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(3))//均可以访问
                return;
            this.Cursor = Cursors.Wait;
            // The read itself is not given a time limit here. The automatic query is paused for
            // its duration and turned back on afterwards only if the query checkbox state allows
            // it.
            comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;//关闭开机自动查询
            comm.Uart_Read_Register_Value(list_name, dataGrid.SelectedIndex, 1);
            if (comm.uartQueryIsChecked)//超时恢复查询状态
                comm.uartSendQuery = G.SEND_QUERY_FLAG;
            this.Cursor = Cursors.Arrow;
        }

        void Read_All_Params(object sender, RoutedEventArgs e)
        {
            if (!UI_FUNC.backUpPower_preCheck(3))//均可以访问
                return;
            this.Cursor = Cursors.Wait;
            comm.uartSendQuery = G.SEND_QUERY_VISIBLE_FLAG;//关闭开机自动查询
            string rps_filepath = G.SOFTWARE_DIR + list_name + ".ini";
            // Reads the groups one after another, each starting at the sum of the sizes of the
            // groups before it. For example, group sizes 5, 3 and 4 give the reads (0,5), (5,3)
            // and (8,4).
            PARAM_GROUP_INFO[] infos = CONFIG_FILE.Get_GroupNum_From_ParamFile(rps_filepath);
            if (infos != null)
            {
                uint num = 0;
                for (int i = 0; i < infos.Length; i++)
                {
                    if (i > 0)
                    {
                        num += infos[i - 1].Number;
                    }
                    comm.Uart_Read_Register_Value(list_name, (int)num, infos[i].Number);
                }
            }
            if (comm.uartQueryIsChecked)//超时恢复查询状态
                comm.uartSendQuery = G.SEND_QUERY_FLAG;
            this.Cursor = Cursors.Arrow;

        }

        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            uf.Clear_All_Params(list_name);
        }
    }
}
