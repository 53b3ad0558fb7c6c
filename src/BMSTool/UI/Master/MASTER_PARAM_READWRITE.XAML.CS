using BMSTool.Communication;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace BMSTool.UI.Master
{
    /// <summary>
    /// Master_Param_ReadWrite.xaml 的交互逻辑
    /// </summary>
    public partial class Master_Param_ReadWrite : UserControl
    {
        COMM_PORT_TYPE m_Port;
        string list_name="Master_Param_ReadWrite";
        Communication.Communication comm = Communication.Communication.GetInstance;
        UI_FUNC uf = new UI_FUNC();
        private bool load = false;

        private int write_num = 1;
        private int read_num = 2;
        public Master_Param_ReadWrite()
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
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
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
                short myData;
                if(comm.param_dict[list_name][dataGrid.SelectedIndex].Unit=="Hex")
                myData = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value,16);
                else
                myData = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                uf.UI_Send_Canrbus_Msg(G.BCU_SELECTED_DEV_ID, 1, list_name, dataGrid.SelectedIndex, myData);//主控主板上写入参数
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

        /// <summary>
        /// 发送debug报文
        /// </summary>
        private void Write_cmd1(object sender, RoutedEventArgs e)
        {
            if (string_Cmd1.Text == "")
            {
                MessageBox.Show("写入的内容不为空！");
                return;
            }
            else
            {
                write_num = 1;
                byte[] dest = System.Text.Encoding.UTF8.GetBytes(string_Cmd1.Text);
                byte[] frame = new byte[dest.Length + 2];
                frame[0] = Convert.ToByte(write_num);
                frame[1] = Convert.ToByte(dest.Length);
                for (int i = 2; i < dest.Length + 2; i++)
                {
                    frame[i] = dest[i - 2];
                }
                comm.Send_DebugCmd(frame,m_Port, true);
            }
        }
        private void Write_cmd2(object sender, RoutedEventArgs e)
        {
            if (string_Cmd2.Text == "")
            {
                MessageBox.Show("写入的内容不为空！");
                return;
            }
            else
            {
                write_num = 3;
                byte[] dest = System.Text.Encoding.UTF8.GetBytes(string_Cmd2.Text);
                byte[] frame = new byte[dest.Length + 2];
                frame[0] = Convert.ToByte(write_num);
                frame[1] = Convert.ToByte(dest.Length);
                for (int i = 2; i < dest.Length + 2; i++)
                {
                    frame[i] = dest[i - 2];
                }
                comm.Send_DebugCmd(frame, m_Port, true);
            }
        }

        private void write_DebugCmd1(string str)
        {
            if (str == "")
            {
                MessageBox.Show("写入的内容不为空！");
                return;
            }
            else
            {
                write_num = 1;
                byte[] dest = System.Text.Encoding.UTF8.GetBytes(str);
                byte[] frame = new byte[dest.Length+2];
                frame[0] = Convert.ToByte(write_num);
                frame[1]= Convert.ToByte(dest.Length);
                for (int i = 2; i < dest.Length + 2; i++)
                {
                    frame[i] = dest[i - 2];
                }
                comm.Send_DebugCmd(frame, m_Port, true);
            }
        }
        private void write_DebugCmd2(string str)
        {
            if (str == "")
            {
                MessageBox.Show("写入的内容不为空！");
                return;
            }
            else
            {
                write_num = 3;
                byte[] dest = System.Text.Encoding.UTF8.GetBytes(str);
                byte[] frame = new byte[dest.Length + 2];
                frame[0] = Convert.ToByte(write_num);
                frame[1] = Convert.ToByte(dest.Length);
                for (int i = 2; i < dest.Length + 2; i++)
                {
                    frame[i] = dest[i - 2];
                }
                comm.Send_DebugCmd(frame, m_Port, true);
            }
        }

        private void string_Cmd1_Enter(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                write_DebugCmd1(string_Cmd1.Text);
            }
            else
            {
                if (e.Key == Key.Tab)
                    string_Cmd2.Focus();
            }

        }
        private void string_Cmd2_Enter(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                write_DebugCmd2(string_Cmd2.Text);
            }
            else
            {
                if (e.Key == Key.Tab)
                    string_Cmd1.Focus();
            }
        }
        private void read_debug_cmd1(object sender, RoutedEventArgs e)
        {
            string_Cmd1.Text = "";
            comm.debugdata = null;
            uint t = 0;
            uint timeout = 10000;
            byte[] frame = new byte[2];
            frame[0] = 2;
            frame[1] = 3;
            comm.Send_DebugCmd(frame, m_Port, true);
            while (t++ < timeout)
            {
                if (comm.debugdata != null && comm.debugdata.Length > 13)
                {
                    if (comm.debugdata[13] == comm.debugdata.Length - 2 - 12)
                    {
                        int len = comm.debugdata[13];
                        byte[] ctemp = new byte[len];
                        for (int i = 0; i < len; i++)
                        {
                            ctemp[i] = comm.debugdata[i + 14];
                        }
                        string_Cmd1.Text = Encoding.Default.GetString(ctemp);
                    }
                    else
                        string_Cmd1.Text = comm.re_Rxmsg.ID + ":" + comm.re_Rxmsg.Data + "报文错误！";
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }
        }
        private void read_debug_cmd2(object sender, RoutedEventArgs e)
        {
            string_Cmd2.Text = "";
            comm.debugdata = null;
            uint t = 0;
            uint timeout = 10000;
            byte[] frame = new byte[2];
            frame[0] = 4;
            frame[1] = 3;
            comm.Send_DebugCmd(frame, m_Port, true);
            while (t++ < timeout)
            {
                if (comm.debugdata != null && comm.debugdata.Length > 13)
                {
                    if (comm.debugdata[13] == comm.debugdata.Length - 2 - 12)
                    {
                        int len = comm.debugdata[13];
                        byte[] ctemp = new byte[len];
                        for (int i = 0; i < len; i++)
                        {
                            ctemp[i] = comm.debugdata[i + 14];
                        }
                        string_Cmd2.Text = Encoding.Default.GetString(ctemp);
                    }
                    else
                        string_Cmd2.Text = comm.re_Rxmsg.ID + ":" + comm.re_Rxmsg.Data+"报文错误！";
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }
        }
    }
}
