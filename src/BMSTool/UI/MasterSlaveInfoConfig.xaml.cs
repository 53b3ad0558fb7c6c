/*
 * Lets the user set how many slave boards are fitted and each board's cell count, then sends that
 * setup over CAN. Choosing a count in SlaveNum rebuilds param_list, which the DataGrid shows with
 * a default of 12 per board. The send button checks the values and toggles a 100 ms timer. Each
 * tick packs Lecu_Number and param_list into two 64-bit words and queues them as two CAN_MSG
 * frames through the shared Communication instance. The grid and combo box are locked while
 * sending, so the state each tick reads stays fixed, and the radio buttons pick SendDataType for
 * later frames.
 */
using BMSTool.Communication;
using SharpConfig;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

namespace BMSTool.UI
{
    /// <summary>
    /// MasterSlaveInfoConfig.xaml 的交互逻辑
    /// </summary>

    #pragma warning disable CS0414,CS0219
    public partial class MasterSlaveInfoConfig : System.Windows.Controls.UserControl
    {
        private System.Windows.Data.ListCollectionView collection; 
        private List<Parameter> param_list = new List<Parameter>();
        /// <summary>
        /// Passed as the third CAN_MSG argument; the radio buttons set it to 1 or 0.
        /// </summary>
        private byte SendDataType =1;

        private const uint LECU_STATE_INITIAL = 0;      // 初始化
        private const uint LECU_STATE_ENABLE = 1;       // 有效分区
        private const uint LECU_STATE_INVALID = 2;      // 无效分区
        private const int LECU_TOTAL_NUMBER = 20;       // 可容纳20个Slave board

        DispatcherTimer tte_timer;
        private bool lockFlag = false;
        /// <summary>
        /// true means idle; each click of the send button flips it.
        /// </summary>
        private bool SendLock = true;

        BMSTool.Communication.Communication comm;

        private int Lecu_Number;

        public MasterSlaveInfoConfig()
        {

            InitializeComponent();
            this.tte_timer = new System.Windows.Threading.DispatcherTimer();
            this.tte_timer.Interval = TimeSpan.FromMilliseconds(100);
            this.tte_timer.Tick += new EventHandler(MasterSlaveInfoConfig_Timer_Func);

            this.comm = BMSTool.Communication.Communication.GetInstance;

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.lockFlag)
            {
                this.lockFlag = true;
            }

        }

        private void Read_Param(object sender, RoutedEventArgs e)
        {

        }

        private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (this.param_list.Count != 0)
                this.param_list = new List<Parameter>();

            // The selected index doubles as the board count, so index 0 gives an empty list.
            this.Lecu_Number = this.SlaveNum.SelectedIndex;
            for (uint i = 0; i < this.SlaveNum.SelectedIndex; ++i)
            {
                Parameter parameter = new Parameter();
                parameter.Title = "从控" + (i+1).ToString();
                parameter.Value = "12";
                parameter.Description = "自动设置ID，从控" + (i+1).ToString() + "电池个数配置";

                this.param_list.Add(parameter);
            }

            // DataContext is cleared first, so the DataGrid rebinds even when the list was
            // refilled in place, and shows exactly Lecu_Number rows.
            this.DataContext = null;
            this.DataContext = this.param_list;

        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            if (this.SendLock == true)
            {
                // Every board is checked before sending starts; later ticks parse the same values
                // without this check and rely on the grid staying locked.
                for (int i = 0; i < this.SlaveNum.SelectedIndex; i++)
                {
                    // This check limits the upper bound and rejects a value that is not a
                    // non-negative number. The limit of 12 keeps each value inside the 4-bit nibble
                    // that ParamListConfiging packs it into.
                    uint cellCount;
                    if(!UInt32.TryParse(this.param_list[i].Value, out cellCount) || cellCount > 12)
                    {
                        System.Windows.MessageBox.Show("电池个数设置不可以大于12，请重新设置！！！");
                        return;
                    }
                }
                this.Bt_SendTimer.Content = "发送关闭";
                this.dataGrid.IsEnabled = false;
                this.SlaveNum.IsEnabled = false;
                this.SendLock = false;
                this.tte_timer.Start();
            }
            else
            {
                this.Bt_SendTimer.Content = "发送打开";
                this.SlaveNum.IsEnabled = true;
                this.dataGrid.IsEnabled = true;
                this.SendLock = true;
                this.tte_timer.Stop();

            }
            
        }

        /// <summary>
        /// Config parameters
        /// </summary>
        private void ParamListConfiging()
        {
            UInt32 BroadCastFlag = 0;
            UInt64 eleNumber = 0;
            UInt64 temNumber = (UInt64)0xFFFFFFFFFFFFFFFF;
            int i = 0;
            
            // Boards from Lecu_Number up to 19 get the 2-bit state LECU_STATE_INVALID at bits 2i,
            // while fitted boards keep 0.
            for (i = Lecu_Number; i < LECU_TOTAL_NUMBER; i++)
            {
                eleNumber |= ((ulong)LECU_STATE_INVALID << (i * 2));
            }
            // After the shift the board states occupy bits 8–47, which leaves the low byte for the
            // board count and for BroadCastFlag at bit 6.
            eleNumber = eleNumber << 8;
            eleNumber = eleNumber + (ulong)Lecu_Number + ((ulong)BroadCastFlag << 6);

            // Bits 48–63 start as ones, and the loop below writes each of the first four boards'
            // cell counts into its own nibble there.
            eleNumber |= 0xFFFF000000000000;
            for (i = 0; i < Lecu_Number; i++)
            {
                if (i < 4)
                {
                    // ~(v | ~0xF) keeps only the zero bits of v's low nibble; once shifted to 48 +
                    // 4i and cleared from eleNumber, the nibble equals v. Example: v = 12 (1100)
                    // at i = 0 clears bits 48 and 49, leaving 0xC in bits 48–51.
                    eleNumber = ((eleNumber) & ~((~(ulong.Parse(param_list[i].Value) | 0xFFFFFFFFFFFFFFF0) << (48 + i * 4))));
                }
                else
                {
                    ulong temp;
                    // Boards 4–19 go into the second word, with nibble (i - 4) starting at bit 0,
                    // so 16 boards fill all 64 bits; nibbles of absent boards stay 0xF.
                    temp = ~(~(ulong.Parse(param_list[i].Value) | 0xFFFFFFFFFFFFFFF0) << ((i - 4) * 4));
                    temNumber = ((temNumber) & temp);
                }
            }

            byte[] l = UlongTransferIntoByte(eleNumber);

            // The first word goes out with first argument 0x01 and the second with 0x02, each as 8
            // bytes.
            CAN_MSG configmsg = new CAN_MSG(0x01, 0, this.SendDataType, 8, l);
            this.comm.AddMsg_To_CanTxCfgFifo(configmsg);

            l = UlongTransferIntoByte(temNumber);
            CAN_MSG configmsg2 = new  CAN_MSG(0x02, 0, this.SendDataType, 8, l);
            this.comm.AddMsg_To_CanTxCfgFifo(configmsg2);
        }

        /// <summary>
        /// Returns the value least significant byte first. Example: 0x0102030405060708 gives 08 07
        /// 06 05 04 03 02 01.
        /// </summary>
        private byte[] UlongTransferIntoByte(ulong uValue)
        {
            byte[] l = new byte[8];
            byte[] k = new byte[8];
            for (int i = 0; i < 8; ++i)
            {
                l[i] = (byte)(uValue >> 8 * (7 - i) & 0xff);
            }
            k[0] = l[7];
            k[1] = l[6];
            k[2] = l[5];
            k[3] = l[4];
            k[4] = l[3];
            k[5] = l[2];
            k[6] = l[1];
            k[7] = l[0];
            return k;
        }
        private void MasterSlaveInfoConfig_Timer_Func(object sender, EventArgs e)
        {
            this.ParamListConfiging();
        }

        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {
            this.SendDataType = 1;
        }

        private void RadioButton_Checked_2(object sender, RoutedEventArgs e)
        {
            this.SendDataType = 0;
        }
    }
        #pragma warning restore CS0414,CS0219
}
