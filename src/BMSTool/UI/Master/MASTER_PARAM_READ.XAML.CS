using System;
using System.Windows;
using System.Windows.Controls;
using BMSTool.Communication;

namespace BMSTool.UI.Master
{
    /// <summary>
    /// Master_Param_Read.xaml 的交互逻辑
    /// </summary>
    public partial class Master_Summary_Config : UserControl
    {        
        string list_name = "Master_Param_Read";
        Communication.Communication comm = Communication.Communication.GetInstance;
        UI_FUNC uf = new UI_FUNC();
        private bool load = false;

        public Master_Summary_Config()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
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
        private void UserControl_Unloaded(object sender,RoutedEventArgs e)
        {
            if (!comm.param_dict.ContainsKey(list_name) || uf.collection.Count < comm.param_dict[list_name].Count)
            {
                uf.load_param_timer.Stop();
            }
        }
        /// <summary>
        /// 读取某个变量参数
        /// </summary>        
        private void Read_Param(object sender, RoutedEventArgs e)
        {
            uf.UI_Send_Canrbus_Msg(G.BCU_SELECTED_DEV_ID, 3, list_name, dataGrid.SelectedIndex, 1);//主控主板上读取参数
        }

        /// <summary>
        /// 写入某个变量参数
        /// </summary>
        private void Write_Param(object sender, RoutedEventArgs e)
        {
            try
            {
                short myData = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                uf.UI_Send_Canrbus_Msg((uint)(SLAVE_GLOBAL_INFO.present_BmuId+3), 1, list_name, dataGrid.SelectedIndex, myData);//写入参数
            }
            catch
            {
                string[,] strNoti = new string[2, 1] { { "不能输入非数字字符！" },
                { "Can't input any nondigit character!" } };
                MessageBox.Show(strNoti[G.LANG_ID, 0]);
                return;
            }
        }

        /// <summary>
        /// 读取全部参数
        /// </summary>
        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            uf.Read_All_Params(G.BCU_SELECTED_DEV_ID, list_name);
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }
        /// <summary>
        /// 清除全部参数
        /// </summary>
        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            uf.Clear_All_Params(list_name);
        }
    }
}
