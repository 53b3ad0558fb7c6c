/*
 * A WPF control that shows UART traffic queued by the shared Communication instance. A dispatcher
 * timer drains that queue on each tick and turns each message into a row with hex-formatted data.
 * Rows that pass the direction filter are added to the list. When real-time saving is on, every
 * drained row is also written to a log file, whatever the filter. The checkbox handlers write
 * flags back onto the Communication instance that the refresh loop reads. Turning monitoring off
 * turns real-time saving off, and turning saving on turns monitoring on.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using BMSTool.Communication;

namespace BMSTool.UI
{
    /// <summary>
    /// Interaction logic for UartMonitor.xaml
    /// </summary>
    public partial class UartMonitor : UserControl
    {
        /// <summary>
        /// Timer period in milliseconds, applied once in the constructor.
        /// </summary>
        private uint interval = 1;
        /// <summary>
        /// The list is cleared only when it already holds more rows than this, so with 10000 the
        /// clear happens when the count reaches 10001.
        /// </summary>
        private const int ROW_NUMBER_MAX = 10000;
        private DispatcherTimer uartMonitorTimer = null;
        /// <summary>
        /// Written into every row's Channel column; nothing in this control changes it from 0.
        /// </summary>
        private int UartChannelId = 0;
        private Communication.Communication comm = Communication.Communication.GetInstance;
        /// <summary>
        /// Incremented for every drained message, including ones the filter hides, so the visible
        /// numbers can skip.
        /// </summary>
        private int row_count = 0;
        private const byte displayAll = 0;
        private const byte displaySend = 1;
        private const byte displayReceive = 2;
        /// <summary>
        /// Set from the direction combo box and read by Filter; it starts by showing both
        /// directions.
        /// </summary>
        private byte displayDirection = displayAll;
        /// <summary>
        /// Used only for the manual export; log_real_time is replaced each time real-time saving is
        /// switched on.
        /// </summary>
        LOG log = new LOG();
        LOG log_real_time = new LOG();

        public UartMonitor()
        {
            // The tick handler runs on the UI thread, so it can update UartMonitorList directly;
            // the timer starts only after the checkbox state is set.
            uartMonitorTimer = new DispatcherTimer();
            uartMonitorTimer.Interval = TimeSpan.FromMilliseconds(interval);
            uartMonitorTimer.Tick += new EventHandler(uartMonitorRefresh);
            InitializeComponent();
            // The Monitor checkbox starts from comm.UartMonitor, the flag it toggles.
            this.chk_DisplayBoth.IsChecked = comm.UartMonitor;
            uartMonitorTimer.Start();
        }

        /// <summary>
        /// Does nothing while comm.Exit is set or monitoring is off; otherwise it empties the FIFO
        /// in one tick.
        /// </summary>
        private void uartMonitorRefresh(object sender, EventArgs e)
        {
            UART_MONITOR_MSG uartMsg = null;
            if ((comm.Exit == false) && (comm.UartMonitor == true))
            {
                uartMsg = comm.GetItemFromUartMonitorFifo();
                UartMonitorClass lastu = null;
                // Draining stops at a null item, at a message with DataLen 0, or when comm.Exit
                // becomes true.
                for (; (uartMsg != null) && (uartMsg.DataLen > 0) && (comm.Exit == false); uartMsg = comm.GetItemFromUartMonitorFifo())
                {
                    if (UartMonitorList.Items.Count > ROW_NUMBER_MAX)
                    {
                        UartMonitorList.Items.Clear();
                        row_count = 0;
                    }
                    UartMonitorClass u = new UartMonitorClass();
                    lastu = u;

                    u.Num = (row_count).ToString();
                    row_count++;

                    u.Time = uartMsg.time;
                    // The row is chosen by G.LANG_ID and the column by direction: 0 for transmit,
                    // 1 for receive.
                    string[,] str_TxRx = { { "发送", "接收" },
                                           { "Send", "Recv" }
                                         };
                    u.Direction = (uartMsg.IsTx) ? str_TxRx[G.LANG_ID, 0] : str_TxRx[G.LANG_ID, 1];
                    u.Status = (uartMsg.TxIsOK) ? "OK":"Fail";
                    u.Channel = UartChannelId.ToString();
                    u.Length = uartMsg.DataLen.ToString();
                    u.Data = "";
                    for (int i = 0; i < uartMsg.DataLen; i++)
                    {
                        // Inserts "\r" before every tenth byte after the first, so 25 bytes show
                        // as lines of 10, 10 and 5 two-digit uppercase hex values.
                        if ((i != 0) && ((i % 10) == 0))
                        {
                            u.Data += "\r";
                        }
                        u.Data += uartMsg.ByteData[i].ToString("X2") + "     ";
                    }
                    // The filter only decides visibility; the row is built and numbered either
                    // way.
                    if (Filter(uartMsg))
                    {
                        if (comm.UartMonitor)
                        {
                            UartMonitorList.Items.Add(u);
                        }
                    }
                    // Logs every drained message, filtered or not, with line breaks removed so the
                    // data stays in one field; the file is closed again after each row.
                    if (comm.UartMonitorRealTimeSaver)
                    {
                        List<string> t = new List<string>();
                        t.Add(u.Num);
                        t.Add(u.Channel);
                        t.Add(u.Time + "*");
                        t.Add(u.Direction);
                        t.Add(u.Status);
                        t.Add(u.Length);
                        t.Add(u.Data.Replace("\r", ""));
                        log_real_time.Log_One_Real_Time(t, true);
                        log_real_time.Close_LogFile();
                    }
                }
                // Scrolls to the last row built in this tick, which may be one the filter kept out
                // of the list.
                UartMonitorList.ScrollIntoView(lastu);
            }
        }

        /// <summary>
        /// In show-all mode this returns true; send-only keeps messages with IsTx set, and
        /// receive-only keeps the rest.
        /// </summary>
        bool Filter(UART_MONITOR_MSG msg)
        {
            bool f = true;
            if (displayDirection == displaySend)
            {
                f = msg.IsTx;
            }
            else if (displayDirection == displayReceive)
            {
                f = !msg.IsTx;
            }
            return f;
        }

        /// <summary>
        /// Writes a seven-column header and then every row currently in the list, so rows that were
        /// hidden or cleared are not exported.
        /// </summary>
        private void Log_Portal(object sender, RoutedEventArgs e)
        {
            List<string> tilte_list = new List<string>();
            tilte_list.Add("Num");
            tilte_list.Add("Channel");
            tilte_list.Add("Time");
            tilte_list.Add("Direction");
            tilte_list.Add("Status");
            tilte_list.Add("Length");
            tilte_list.Add("Data");
            log.Create_LogFile(tilte_list);
            for (int i = 0; i < UartMonitorList.Items.Count; i++)
            {
                UartMonitorClass u = (UartMonitorClass)UartMonitorList.Items.GetItemAt(i);
                List<string> strings = new List<string>();
                strings.Add(u.Num);
                strings.Add(u.Channel);
                strings.Add(u.Time + "*");
                strings.Add(u.Direction);
                strings.Add(u.Status);
                strings.Add(u.Length);
                strings.Add(u.Data.Replace("\r", ""));
                log.Log_One(strings, false);
            }
            log.Close_LogFile();
            MessageBox.Show("保存完成");
        }

        private void Open_LogDir(object sender, RoutedEventArgs e)
        {
            // Creates the log directory first so that Explorer has a folder to open.
            if(!System.IO.Directory.Exists(G.LOG_DIR))
            {
                System.IO.Directory.CreateDirectory(G.LOG_DIR);
            }
            System.Diagnostics.Process.Start("explorer.exe", G.LOG_DIR);
        }

        private void btn_clearData_Click(object sender, RoutedEventArgs e)
        {
            // Numbering restarts at 1 after a manual clear.
            row_count = 1;
            UartMonitorList.Items.Clear();
        }

        private void chk_DisplayBoth_Click(object sender, RoutedEventArgs e)
        {
            // When monitoring is unchecked, the real-time saver checkbox and its flag are both
            // forced off.
            comm.UartMonitor = chk_DisplayBoth.IsChecked.Value;
            if (!comm.UartMonitor)
            {
                chk_Real_Time_Saver.IsChecked = false;
                comm.UartMonitorRealTimeSaver = chk_Real_Time_Saver.IsChecked.Value;
            }
        }

        private void chk_DisplayQuery_Click(object sender, RoutedEventArgs e)
        {
            // Both query flags on the Communication instance take the same checkbox value.
            comm.uartQueryIsChecked = chk_DisplayQuery.IsChecked.Value;
            comm.uartSendQuery = chk_DisplayQuery.IsChecked.Value;

        }

        private void chk_Real_Time_Saver_Click(object sender, RoutedEventArgs e)
        {
            comm.UartMonitorRealTimeSaver = chk_Real_Time_Saver.IsChecked.Value;
            // Saving depends on the refresh loop, which runs only while comm.UartMonitor is true,
            // so enabling saving also enables monitoring.
            if (comm.UartMonitorRealTimeSaver)
            {
                chk_DisplayBoth.IsChecked = true;
                comm.UartMonitor = chk_DisplayBoth.IsChecked.Value;

                List<string> tilte_list = new List<string>();
                tilte_list.Add("Num");
                tilte_list.Add("Channel");
                tilte_list.Add("Time");
                tilte_list.Add("Direction");
                tilte_list.Add("Status");
                tilte_list.Add("Length");
                tilte_list.Add("Data");
                // A fresh LOG gets the header row; the refresh loop later appends rows to it.
                log_real_time = new LOG();
                log_real_time.Create_LogFile(tilte_list);
                log_real_time.Close_LogFile();
                string[,] tip_buffer = {{ "记录保存在 ", " 目录下，文件名采用时间命名！" },
                                        { "Log File Path: ", ". Log file is named after Time. " }
                                       };
                MessageBox.Show(tip_buffer[G.LANG_ID, 0] + G.LOG_DIR + tip_buffer[G.LANG_ID, 1], "Uart Monitor", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void directionDisplay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = this.directionDisplay.SelectedIndex;
            // Index 1 selects send-only and index 2 receive-only; any other index, including -1
            // when nothing is selected, shows both directions.
            if (index == 1)
            {
                displayDirection = displaySend;
            }
            else if (index == 2)
            {
                displayDirection = displayReceive;
            }
            else
            {
                displayDirection = displayAll;
            }
        }
    }
}
