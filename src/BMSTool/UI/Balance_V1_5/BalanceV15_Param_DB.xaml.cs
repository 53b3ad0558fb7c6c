/*
 * A WPF control that lists the balance board's parameters in a grid and reads or writes them over
 * CAN, one row at a time or all at once. While the page is shown, the shared tunnel ID
 * `CAN_ID.TUNNEL_TXRX` is switched to the balance tunnel, and Unloaded restores the saved value.
 * The parameter rows are loaded into `uf.collection` and bound to the grid only once per instance.
 * `uf`'s load timer runs while that collection holds fewer rows than `comm.param_dict` has for
 * this list.
 */
using BMSTool.Communication;
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.CompilerServices;

namespace BMSTool.UI.Balance_V1_5
{
    public partial class BalanceV15_Param_DB : UserControl
    {
        /// <summary>
        /// This is set once, when the type is first initialised and before any Loaded handler swaps
        /// the tunnel ID, so Unloaded can put back the ID that was in force at that point.
        /// </summary>
        public static uint Txrx_temp_ID = CAN_ID.TUNNEL_TXRX;

        /// <summary>
        /// With Pack = 1 the fields sit next to each other with no padding, so the marshalled size
        /// is 1+1+1+4+1 = 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SLAVE_DISTRIBUTE_ID
        {
            public Byte LECU_Addr;
            public Byte maxAddr;
            public Byte distributeType;
            public UInt32 reserve1;
            public Byte reserve2;
        }
        public const Byte DISTRIBUTE_ID_MAX_ADDR = 10;
        public const Byte BROADCAST_TYPE = 0x01;
        private const UInt32 timeoutTick = 500;
        private const UInt32 sendCycleTick = 50;
        public BalanceV15_Param_DB()
        {
            InitializeComponent();
        }
        private string list_name = "BalanceV15_Param_DB";
        private Byte[] distributeId_sendMsg;    
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private UI_FUNC uf = new UI_FUNC();
        private DispatcherTimer get_distribute_ID_timer;
        private bool load = false;
        UInt32 rxTick = 0;
        private balanceV20_Class resultData = balanceV20_Class.GetInstance;
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            comm.Page = "BALANCE_V15_PARAM_DB";
            // The balance tunnel ID stays in effect only while the page is loaded, because
            // Unloaded writes `Txrx_temp_ID` back.
            CAN_ID.TUNNEL_TXRX = CAN_ID.TUNNEL_TXRX_BALANCE;
            // This is true when the list was never put into `param_dict`, or when the grid holds
            // fewer rows than the dictionary (for example 25 of 40). The load flag keeps
            // `Load_Params` and the binding to one run, but the timer is started again on every
            // Loaded.
            if ((!comm.param_dict.ContainsKey(list_name)) || (uf.collection.Count < comm.param_dict[list_name].Count))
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
            CAN_ID.TUNNEL_TXRX = Txrx_temp_ID;
            // This uses the same test as Loaded, so the load timer is stopped only while rows are
            // still missing.
            if ((!comm.param_dict.ContainsKey(list_name)) || (uf.collection.Count < comm.param_dict[list_name].Count))
            {
                uf.load_param_timer.Stop();
            }
        }

        private void Read_Param(object sender, RoutedEventArgs e)
        {
            // The read goes to address `balance_DevId` + 3 with command code 3, and
            // `BROADCAST_TYPE` (0x01) is passed as the value argument.
            uf.UI_Send_Canrbus_Msg((uint)(SLAVE_GLOBAL_INFO.balance_DevId + 3), 3, list_name, dataGrid.SelectedIndex, BROADCAST_TYPE);
        }

        private void Write_Param(object sender, RoutedEventArgs e)
        {
            try
            {
                Int16 temp;
                // `HexFlag` chooses the base: "1A" gives 26 in hex mode, and "26" gives 26 in
                // decimal mode. Non-digit text or a value outside -32768..32767 throws and lands
                // in the catch.
                if (comm.param_dict[list_name][dataGrid.SelectedIndex].HexFlag)
                {
                    temp = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value, 16);
                }
                else
                {
                    temp = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex].Value);
                }

                // This sends the parsed value to the same address as the read, with command code
                // 1.
                uf.UI_Send_Canrbus_Msg((uint)(SLAVE_GLOBAL_INFO.balance_DevId + 3), 1, list_name, dataGrid.SelectedIndex, temp);
            }
            catch
            {
                string[,] myinfo;
                myinfo = new string[,] { { "不能输入非数字字符！" }, { "Can't input any nondigit character!" } };
                // `G.LANG_ID` picks the row of the array: 0 for the Chinese text, 1 for the
                // English text.
                MessageBox.Show(myinfo[G.LANG_ID, 0]);
            }
        }

        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            // The wait cursor is shown only for as long as the `Read_All_Params` call takes to
            // return.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // This address comes from balance_DevId, the same as the single read and write.
            uf.Read_All_Params((uint)(SLAVE_GLOBAL_INFO.balance_DevId + 3), list_name);
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            // This literal matches `list_name`, so it clears the same list the grid shows.
            uf.Clear_All_Params("BalanceV15_Param_DB");
        }

    }
}
