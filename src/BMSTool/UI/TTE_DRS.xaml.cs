/*
 * Runs a board test screen: a 10 ms UI timer moves text received on the serial link into a text
 * box and turns the board's OK or ERR verdict into DrsStatus, which is the flag control's
 * DataContext. Pressing Enter (Sn_KeyDown) saves one record of worker, board ID and received text
 * to a per-day log file, then readies the screen for the next board. The clear button resets the
 * same fields and status without saving.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.IO;
using BMSTool.Communication;

namespace BMSTool.UI
{
    /// <summary>
    /// Interaction logic for TTE_DRS.xaml
    /// </summary>
    public partial class TTE_DRS : UserControl
    {
        /// <summary>
        /// Holds the verdict as a BOBOARD_TEST_STATUS value; Log refuses to save while it is
        /// Testing, and every save or clear puts it back to Testing.
        /// </summary>
        public Variable<int> DrsStatus = new Variable<int>();
        private Communication.Communication comm = Communication.Communication.GetInstance;
        DispatcherTimer timer;
        private bool load = false;
        private string param_file_path = G.SOFTWARE_DIR + "TTE_CAR_Param_Value.ini";

        public TTE_DRS()
        {
            InitializeComponent();
            DataApiClass.DataApi.Create_Bmu_Data(0);                // Initialize Data API

            timer = new DispatcherTimer();
            // DispatcherTimer ticks on the UI thread, so Drs_Refresh can change controls directly.
            timer.Interval = TimeSpan.FromMilliseconds(10);
            timer.Tick += new EventHandler(Drs_Refresh);
            timer.Start();

            Drs_Flag.DataContext = DrsStatus;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!load)
            {
                load = true;
            }
        }


        /// <summary>
        /// Every 10 ms, appends any pending serial text and scans the received text for the board's
        /// verdict strings.
        /// </summary>
        private void Drs_Refresh(object sender, EventArgs e)
        {
            // UsartAscII is treated as text received since the last tick; it is set to null once
            // appended, so each chunk is added only once.
            if (comm.UsartAscII != null)
            {
                Lb_Detail.Content = "接收数据...";
                tb_DrsRxInfo.Text += comm.UsartAscII;
                // All text received so far is searched, so a verdict split across two chunks is
                // still seen.
                int index1 = tb_DrsRxInfo.Text.IndexOf("BOARD TEST OK");
                int index2 = tb_DrsRxInfo.Text.IndexOf("BOARD TEST ERR");
                // If both strings have been received, the error status is applied last and wins.
                if (index1 != -1)
                    DrsStatus.Value = (int)BOBOARD_TEST_STATUS.PASS;
                if (index2 != -1)
                    DrsStatus.Value = (int)BOBOARD_TEST_STATUS.Error;
                comm.UsartAscII = null;
            }
        }
        /// <summary>
        /// 密码修改事件
        /// </summary>  
        private void pb_TTE_Pswd_Changed(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 清除点击事件
        /// </summary>    
        private void Btn_Clr_Click(object sender, RoutedEventArgs e)
        {
            Tb_Worker.Text = "";
            Tb_Board_Sn.Text = "";
            tb_DrsRxInfo.Text = "";
            // Status goes back to Testing so Log refuses to save until a new verdict string
            // arrives.
            DrsStatus.Value = (int)BOBOARD_TEST_STATUS.Testing;
            Tb_Board_Sn.Focus();
        }
        /// <summary>
        /// 回车保存测试数据
        /// </summary>                
        private void Sn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                Log();
        }
        /// <summary>
        /// 测试数据记录
        /// </summary>
        private void Log()
        {

            // Nothing is saved without received text, nor before an OK or ERR verdict has moved
            // the status away from Testing.
            if (tb_DrsRxInfo.Text == "")
            {
                Lb_Detail.Content = "未接受到消息，不执行保存！！！";
                return;
            }
            if (DrsStatus.Value == (int)BOBOARD_TEST_STATUS.Testing)
            {
                Lb_Detail.Content = "未接受到BoardTest数据！！！";
                return;
            }
            string filepath = "";

            string id = Tb_Board_Sn.Text.Trim();
            string id_for_log = id;                                  //另记录
            // A blank serial number names the file by the current time to the second, and the
            // record's ID line says null instead.
            if (id.Length == 0)
            {
                id = DateTime.Now.ToString("yyyyMMdd_HHmmss");   //automatic file name
                id_for_log = "null";
            }
            string message = "";
            message = "**************************************************\r\n";

            message += "Test time: " + DateTime.Now.ToString() + "\r\n";
            message += "工号: " + Tb_Worker.Text.Trim() + "\r\n";
            message += "ID: " + id_for_log + "\r\n";
            message += "结果：" + tb_DrsRxInfo.Text + "\r\n";

            // Records go into one folder per day, named by the date in yyyyMMdd form plus _DRS,
            // created on first save.
            filepath = G.LOG_DIR + DateTime.Now.ToString("yyyyMMdd") + "_DRS"+ "\\";
            if (!Directory.Exists(filepath))                         //路径不存在新建路径
            {
                Directory.CreateDirectory(filepath);
            }


            filepath = filepath + @"\" + id + ".txt";
            // Existing content is read and the new record placed after it before the whole file is
            // rewritten, so repeated saves for one ID pile up in order, split by the star line.
            if (File.Exists(filepath))
            {
                message = File.ReadAllText(filepath) + "\r\n" + message;
            }
            File.WriteAllText(filepath, message);                    //写入文件
            Lb_Detail.Content = "保存成功";

            // The worker number is kept for the next board, while serial number, received text and
            // status are reset as the clear button does.
            Tb_Board_Sn.Text = "";
            tb_DrsRxInfo.Text = "";
            DrsStatus.Value = (int)BOBOARD_TEST_STATUS.Testing;
            Tb_Board_Sn.Focus();
        }
    }
}
