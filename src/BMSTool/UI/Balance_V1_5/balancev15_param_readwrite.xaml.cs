/*
 * Drives a grid of balance-module parameters: rows are loaded from an ini file into the shared
 * Communication.param_dict, and the Read and Write handlers turn the selected row into CAN frames
 * queued on comm. Each request is followed by a 100 ms sleep on the calling thread, after which
 * the row's result is taken from the static CONTROL_RESPONSE_FLAG array and the Read_* threshold
 * fields, which this class only reads and resets. Rows 2 and 3 are written together in one frame,
 * as are rows 4 to 6, while row 7 is copied into rows 8 through 43 locally without any frame.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;

using BMSTool.Communication;
namespace BMSTool.UI.Balance_V1_5
{
    public partial class BalanceV15_Param_ReadWrite : UserControl
    {
        #region 处理执行器功能定义
        // 常数选择，明确采集电压的个数
        public const byte VOLTAGE_NUMBER = 36;
        /// <summary>
        /// Rows 8 through 43 (8 plus 36 minus 1) are the block that row 7's value is copied into,
        /// both at load time and by the row 7 write.
        /// </summary>
        public const byte VOLTAGE_SATART_NUMBER = 8;

        // 全局变量
        public static volatile short Read_Cell_Vol_High_Thr = 0;   // 读取的单体电压过高限阈值
        /// <summary>
        /// These four fields and the high-threshold one above are read by Read_Single_Param 100 ms
        /// after its request and then all reset to 0, so a later read shows 0 unless a fresh value
        /// is stored before it looks.
        /// </summary>
        public static volatile short Read_Cell_Vol_Low_Thr = 0;    // 读取的单体电压过低限阈值
        public static volatile short Read_Vol_Diff_Thr_L1 = 0;    // 读取的压差保护一级门限
        public static volatile short Read_Vol_Diff_Thr_L2 = 0;    // 读取的压差保护二级门限
        public static volatile short Read_Vol_Diff_Thr_L3 = 0;    // 读取的压差保护三级门限
        /// <summary>
        /// Indexed by grid rows 0 to 6; each request step reads the entries for its rows after the
        /// wait and sets them back to false, so a flag left true by an earlier exchange is not
        /// reported twice.
        /// </summary>
        public static volatile bool[] CONTROL_RESPONSE_FLAG = new bool[7];  // 用于判断单体过压、欠压保护、压差保护等门限参数设置是否成功

        /// <summary>
        /// Shared Communication instance; its param_dict entry under list_name holds the rows every
        /// handler here reads and writes by position.
        /// </summary>
        private Communication.Communication comm = Communication.Communication.GetInstance;
        /// <summary>
        /// Serves both as the param_dict key and as the ini file name.
        /// </summary>
        public static string list_name = "BalanceV15_Param_ReadWrite";
        UI_FUNC uf = new UI_FUNC();
        /// <summary>
        /// Set once the grid has been bound and the defaults applied in UserControl_Loaded, so
        /// later loads only restart the timer.
        /// </summary>
        bool load = false;
        #endregion

        public BalanceV15_Param_ReadWrite()
        {
            this.InitializeComponent();
            
        }

        #region 界面加载处理
        /// <summary>
        /// Builds the row list from the ini file, replacing any list already stored under
        /// list_name, then fills row 7 and rows 8 through 43 with the default 3300. The list must
        /// hold at least 44 rows, or the indexing throws ArgumentOutOfRangeException.
        /// </summary>
        private void UserControl_Initialized(object sender, EventArgs e)
        {
              
              // For example G.SOFTWARE_DIR followed by BalanceV15_Param_ReadWrite.ini.
              string file_path = G.SOFTWARE_DIR + list_name + ".ini";
              List<Parameter> list = CONFIG_FILE.ParamFile_To_ParamList(file_path);
              comm.param_dict[list_name] = list;

              // 编号7存放的是全部数组：第8到数组结尾使用此数值写入
              comm.param_dict[list_name][7].Value = "3300";
              // With i from 0 to 35 the rows written are 8 to 43; the byte counter cannot wrap
              // since 36 is well below 255.
              for(byte i = 0; i < VOLTAGE_NUMBER; i++)
              {
                  comm.param_dict[list_name][i + VOLTAGE_SATART_NUMBER].Value = "3300";
              }
        }

        /// <summary>
        /// Binds the grid and reapplies the defaults on the first qualifying load only, then starts
        /// uf's load timer each time the test passes.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
              // Passes when no list is stored under list_name, or when uf.collection has fewer
              // items than the stored list; when it fails nothing is done, so the timer is not
              // started.
              if (!comm.param_dict.ContainsKey(list_name)
                  || uf.collection.Count < comm.param_dict[list_name].Count)
              {
                  if (!load)
                  {
                      uf.Load_Params(list_name);
                      dataGrid.DataContext = uf.collection;
                      // 编号7存放的是全部数组：第8到数组结尾使用此数值写入
                      comm.param_dict[list_name][7].Value = "3300";
                      // Same defaults as in UserControl_Initialized, applied again after
                      // Load_Params so rows 7 to 43 read 3300 once the grid is bound.
                      for(byte i = 0; i < VOLTAGE_NUMBER; i++)
                      {
                          comm.param_dict[list_name][i + VOLTAGE_SATART_NUMBER].Value = "3300";
                      }
                      load = true;
                  }
                  // Started on every load that passes the test, not just the first;
                  // UserControl_Unloaded stops it under the same test.
                  uf.load_param_timer.Start();
              }
        }

        /// <summary>
        /// Stop is called only when the same test as in UserControl_Loaded passes at unload time;
        /// otherwise the timer is left as it is.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (!comm.param_dict.ContainsKey(list_name)
                || uf.collection.Count < comm.param_dict[list_name].Count)
            {
                uf.load_param_timer.Stop();
            }
        }
        #endregion

        #region 读取单个参数
        /// <summary>
        /// Reads the selected row through Read_Single_Param once UI_FUNC.PreCheck(3) passes; does
        /// nothing when no row is selected and SelectedIndex is -1.
        /// </summary>
        private void Read_Param(object sender, RoutedEventArgs e)
        {
            if (UI_FUNC.PreCheck(3))
            {
                int i = dataGrid.SelectedIndex;
                if (i < 0)
                {
                    return;
                }
                // Clearing Success and pumping UI work lets the grid redraw the cleared result
                // before the read blocks this thread for 100 ms.
                comm.param_dict[list_name][i].Success = null;
                App_UI.DoEvents();
                Read_Single_Param(i);
            }
        }

        /// <summary>
        /// Fills one row's Value and Success. Row 0 copies the current module id, row 1 always
        /// reports failure, and rows 2 to 6 each send the same threshold request and pick their own
        /// field from the stored values; rows 7 and above are left untouched, so their Success
        /// stays as the caller set it.
        /// </summary>
        private void Read_Single_Param(int index)
        {
            byte[] bytes = null;
            CAN_MSG msg = null;
            switch (index)
            {
                // Success is false only when the shown id is the placeholder --.
                case 0:     // 主机号
                    comm.param_dict[list_name][index].Value = BalanceV15_Info_Show.MODULE_CURRENT_ID;
                    comm.param_dict[list_name][index].Success = (BalanceV15_Info_Show.MODULE_CURRENT_ID == "--") ? false : true;
                    break;
                // No frame is sent; the row always ends as failed.
                case 1:     // 协议版本：只存在写没有读，目前单从界面上没有方法处理
                    comm.param_dict[list_name][index].Value = "无法读取";
                    comm.param_dict[list_name][index].Success = false;
                    break;
                case 2:     // 单体电压门限 : +- 1500mV 电压过高、过低门限值范围
                   
                    // Two-byte request on ID 0x730: the selected module id, then command 0x04.
                    // Cases 3 to 6 send the identical frame and differ only in which field they
                    // report.
                    bytes = new byte[2];
                    bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                    bytes[1] = 0x04;
                    msg = new CAN_MSG(0x730, 0x00, 0x00, (byte)bytes.Length, bytes);
                    comm.AddMsg_To_CanTxCfgFifo(msg);
                    // Blocks the calling thread, the UI thread when reached from a button, for 100
                    // ms; the value and flag read below are whatever was stored by the end of that
                    // wait.
                    System.Threading.Thread.Sleep(100);
                    comm.param_dict[list_name][index].Value = Read_Cell_Vol_High_Thr.ToString();
                    comm.param_dict[list_name][index].Success = CONTROL_RESPONSE_FLAG[index];
                    // All five flags and all five values are reset, not just this row's, so
                    // reading row 3 after row 2 must send its own request and wait again;
                    // Read_All_Params therefore sends five requests for rows 2 to 6.
                    CONTROL_RESPONSE_FLAG[2] = false;
                    CONTROL_RESPONSE_FLAG[3] = false;
                    CONTROL_RESPONSE_FLAG[4] = false;
                    CONTROL_RESPONSE_FLAG[5] = false;
                    CONTROL_RESPONSE_FLAG[6] = false;
                    Read_Cell_Vol_High_Thr = 0;
                    Read_Cell_Vol_Low_Thr = 0;
                    Read_Vol_Diff_Thr_L1 = 0;
                    Read_Vol_Diff_Thr_L2 = 0;
                    Read_Vol_Diff_Thr_L3 = 0;
                    break;
                // Same exchange as row 2, reporting the low threshold.
                case 3:     // 单体电压门限 : +- 1500mV 电压过高、过低门限值范围
                                   
                    bytes = new byte[2];
                    bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                    bytes[1] = 0x04;
                    msg = new CAN_MSG(0x730, 0x00, 0x00, (byte)bytes.Length, bytes);
                    comm.AddMsg_To_CanTxCfgFifo(msg);
                    System.Threading.Thread.Sleep(100);
                    comm.param_dict[list_name][index].Value = Read_Cell_Vol_Low_Thr.ToString();
                    comm.param_dict[list_name][index].Success = CONTROL_RESPONSE_FLAG[index];
                    CONTROL_RESPONSE_FLAG[2] = false;
                    CONTROL_RESPONSE_FLAG[3] = false;
                    CONTROL_RESPONSE_FLAG[4] = false;
                    CONTROL_RESPONSE_FLAG[5] = false;
                    CONTROL_RESPONSE_FLAG[6] = false;
                    Read_Cell_Vol_High_Thr = 0;
                    Read_Cell_Vol_Low_Thr = 0;
                    Read_Vol_Diff_Thr_L1 = 0;
                    Read_Vol_Diff_Thr_L2 = 0;
                    Read_Vol_Diff_Thr_L3 = 0;
                    break;
                // Same exchange as row 2, reporting the first-level difference threshold.
                case 4:     // 压差保护一级门限范围
                   
                    bytes = new byte[2];
                    bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                    bytes[1] = 0x04;
                    msg = new CAN_MSG(0x730, 0x00, 0x00, (byte)bytes.Length, bytes);
                    comm.AddMsg_To_CanTxCfgFifo(msg);
                    System.Threading.Thread.Sleep(100);
                    comm.param_dict[list_name][index].Value = Read_Vol_Diff_Thr_L1.ToString();
                    comm.param_dict[list_name][index].Success = CONTROL_RESPONSE_FLAG[index];
                    CONTROL_RESPONSE_FLAG[2] = false;
                    CONTROL_RESPONSE_FLAG[3] = false;
                    CONTROL_RESPONSE_FLAG[4] = false;
                    CONTROL_RESPONSE_FLAG[5] = false;
                    CONTROL_RESPONSE_FLAG[6] = false;
                    Read_Cell_Vol_High_Thr = 0;
                    Read_Cell_Vol_Low_Thr = 0;
                    Read_Vol_Diff_Thr_L1 = 0;
                    Read_Vol_Diff_Thr_L2 = 0;
                    Read_Vol_Diff_Thr_L3 = 0;
                    break;
                // Same exchange as row 2, reporting the second-level difference threshold.
                case 5:     // 压差保护二级门限范围
                   
                    bytes = new byte[2];
                    bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                    bytes[1] = 0x04;
                    msg = new CAN_MSG(0x730, 0x00, 0x00, (byte)bytes.Length, bytes);
                    comm.AddMsg_To_CanTxCfgFifo(msg);
                    System.Threading.Thread.Sleep(100);
                    comm.param_dict[list_name][index].Value = Read_Vol_Diff_Thr_L2.ToString();
                    comm.param_dict[list_name][index].Success = CONTROL_RESPONSE_FLAG[index];
                    CONTROL_RESPONSE_FLAG[2] = false;
                    CONTROL_RESPONSE_FLAG[3] = false;
                    CONTROL_RESPONSE_FLAG[4] = false;
                    CONTROL_RESPONSE_FLAG[5] = false;
                    CONTROL_RESPONSE_FLAG[6] = false;
                    Read_Cell_Vol_High_Thr = 0;
                    Read_Cell_Vol_Low_Thr = 0;
                    Read_Vol_Diff_Thr_L1 = 0;
                    Read_Vol_Diff_Thr_L2 = 0;
                    Read_Vol_Diff_Thr_L3 = 0;
                    break;
                // Same exchange as row 2, reporting the third-level difference threshold.
                case 6:
                   
                    bytes = new byte[2];
                    bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                    bytes[1] = 0x04;
                    msg = new CAN_MSG(0x730, 0x00, 0x00, (byte)bytes.Length, bytes);
                    comm.AddMsg_To_CanTxCfgFifo(msg);
                    System.Threading.Thread.Sleep(100);
                    comm.param_dict[list_name][index].Value = Read_Vol_Diff_Thr_L3.ToString();
                    comm.param_dict[list_name][index].Success = CONTROL_RESPONSE_FLAG[index];
                    CONTROL_RESPONSE_FLAG[2] = false;
                    CONTROL_RESPONSE_FLAG[3] = false;
                    CONTROL_RESPONSE_FLAG[4] = false;
                    CONTROL_RESPONSE_FLAG[5] = false;
                    CONTROL_RESPONSE_FLAG[6] = false;
                    Read_Cell_Vol_High_Thr = 0;
                    Read_Cell_Vol_Low_Thr = 0;
                    Read_Vol_Diff_Thr_L1 = 0;
                    Read_Vol_Diff_Thr_L2 = 0;
                    Read_Vol_Diff_Thr_L3 = 0;
                    break;
                // Rows 7 and above have no device read; Value and Success are not changed.
                default:
                    break;
            }
        }
        #endregion
        
        #region 设置单个参数
        /// <summary>
        /// Parses the selected row's text as a 16-bit value, then, if UI_FUNC.PreCheck(1) passes,
        /// queues the frame for that row on ID 0x720 and after 100 ms copies the response flags
        /// into Success. Any failure outside the grouped cases' inner catches, including a row 1
        /// Unit that is not a byte, ends in the outer catch.
        /// </summary>
        private void Write_Param(object sender, RoutedEventArgs e)
        {
            try
            {
                short value;
                int i = dataGrid.SelectedIndex;
                // The result is cleared and redrawn before parsing, so a failed parse leaves the
                // row with no result.
                comm.param_dict[list_name][i].Success = null;
                App_UI.DoEvents();
                // Hex rows parse in base 16 as two's complement: FFFF gives -1 and 7FFF gives
                // 32767. Decimal text outside -32768 to 32767 or with other characters throws and
                // lands in the outer catch.
                if (comm.param_dict[list_name][i].Unit == "Hex")
                {
                    value = Convert.ToInt16(comm.param_dict[list_name][i].Value, 16);
                }
                else
                {
                    value = Convert.ToInt16(comm.param_dict[list_name][i].Value);
                }
                // The check runs after parsing, so bad input is reported even when the check would
                // fail.
                if (UI_FUNC.PreCheck(1))
                {
                    byte[] bytes = null;
                    CAN_MSG msg = null;
                    switch (i)
                    {
                        case 0:     // 主机号
                            // Three bytes: module id, command 0x02, and the new id.
                            bytes = new byte[3];
                            bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                            bytes[1] = 0x02;
                            // Only the low byte is sent: 300 (0x012C) goes out as 0x2C, that is
                            // 44.
                            bytes[2] = (byte)value;
                            msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);
                            comm.AddMsg_To_CanTxCfgFifo(msg);
                            System.Threading.Thread.Sleep(100);
                            // The flag is read after the 100 ms wait and cleared so the next write
                            // starts from false.
                            comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                            CONTROL_RESPONSE_FLAG[i] = false;
                            break;
                        case 1:     // 协议版本
                            // For this row the Unit text holds a second number sent as the fourth
                            // byte; byte.Parse throws for text outside 0 to 255, which lands in
                            // the outer catch.
                            byte day = byte.Parse(comm.param_dict[list_name][i].Unit);
                            bytes = new byte[4];
                            bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                            bytes[1] = 0x06;
                            bytes[2] = (byte)value;
                            bytes[3] = day;
                            msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);
                            comm.AddMsg_To_CanTxCfgFifo(msg);
                            System.Threading.Thread.Sleep(100);
                            comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                            CONTROL_RESPONSE_FLAG[i] = false;
                            break;
                        case 2:     // 单体门限电压过高
                                    // 输入合法性校验底线 : 以定义的数据类型来校验，暂时不校验
                            try
                            {
                                short low_thr;
                                // Both thresholds use the selected row's Unit to choose the base,
                                // so row 3 is parsed the same way as row 2.
                                if(comm.param_dict[list_name][dataGrid.SelectedIndex].Unit == "Hex")
                                low_thr = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 1].Value, 16);
                                else
                                low_thr = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 1].Value);
                                // Six bytes, each threshold big-endian: high 4200 (0x1068) and low
                                // 2800 (0x0AF0) give id, 0x0B, 0x10, 0x68, 0x0A, 0xF0.
                                bytes = new byte[6];
                                bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                                bytes[1] = 0x0b;
                                bytes[2] = (byte)(value >> 8);
                                bytes[3] = (byte)(value);
                                bytes[4] = (byte)(low_thr >> 8);
                                bytes[5] = (byte)(low_thr);
                                msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);

                                comm.AddMsg_To_CanTxCfgFifo(msg);
                                System.Threading.Thread.Sleep(100);
                                // Both rows take their result from this one frame.
                                comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                                comm.param_dict[list_name][i + 1].Success = CONTROL_RESPONSE_FLAG[i + 1];
                                CONTROL_RESPONSE_FLAG[i] = false;
                                CONTROL_RESPONSE_FLAG[i + 1] = false;
                            }
                            catch
                            {
                                 // When row 3's text does not parse, this shows before any frame
                                 // is queued.
                                 System.Windows.MessageBox.Show("单体过压、欠压门限必须一起写入！", "信息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            break;
                        // Builds the same frame as row 2 with row 2 as the high threshold, so the
                        // byte order stays high then low whichever row is selected.
                        case 3:     // 单体门限电压过低
                                    // 输入合法性校验底线 : 以定义的数据类型来校验，暂时不校验
                            try
                            {
                                short high_thr;
                                if(comm.param_dict[list_name][dataGrid.SelectedIndex].Unit == "Hex")
                                high_thr = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 1].Value, 16);
                                else
                                high_thr = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 1].Value);
                                bytes = new byte[6];
                                bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                                bytes[1] = 0x0b;
                                bytes[2] = (byte)(high_thr >> 8);
                                bytes[3] = (byte)(high_thr);
                                bytes[4] = (byte)(value >> 8);
                                bytes[5] = (byte)(value);
                                msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);
                                comm.AddMsg_To_CanTxCfgFifo(msg);
                                System.Threading.Thread.Sleep(100);
                                comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                                comm.param_dict[list_name][i - 1].Success = CONTROL_RESPONSE_FLAG[i - 1];
                                CONTROL_RESPONSE_FLAG[i] = false;
                                CONTROL_RESPONSE_FLAG[i - 1] = false;
                            }
                            catch
                            {
                                // Same message when row 2's text does not parse.
                                System.Windows.MessageBox.Show("单体过压、欠压门限必须一起写入！", "信息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            break;
                        // Rows 4, 5 and 6 share one frame; the selected row supplies its own slot
                        // and the other two come from the neighbouring rows.
                        case 4:     // 压差保护一级门限
                                    // 输入合法性校验
                            try
                            {
                                short th2;
                                short th3;
                                if(comm.param_dict[list_name][dataGrid.SelectedIndex].Unit == "Hex")
                                {
                                    th2 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 1].Value, 16);
                                    th3 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 2].Value, 16);
                                }
                                else
                                {
                                    th2 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 1].Value);
                                    th3 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 2].Value);
                                }
                                // Eight bytes: id, command 0x0C, then levels one, two and three
                                // big-endian, with this row's value in the first slot. For example
                                // 20, 50 and 100 give 0x00 0x14, 0x00 0x32, 0x00 0x64.
                                bytes = new byte[8];
                                bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                                bytes[1] = 0x0c;
                                bytes[2] = (byte)(value >> 8);
                                bytes[3] = (byte)(value);
                                bytes[4] = (byte)(th2 >> 8);
                                bytes[5] = (byte)(th2);
                                bytes[6] = (byte)(th3 >> 8);
                                bytes[7] = (byte)(th3);
                                msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);
                                comm.AddMsg_To_CanTxCfgFifo(msg);
                                System.Threading.Thread.Sleep(100);
                                // All three rows take their result from the flags for rows 4 to 6.
                                comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                                comm.param_dict[list_name][i + 1].Success = CONTROL_RESPONSE_FLAG[i + 1];
                                comm.param_dict[list_name][i + 2].Success = CONTROL_RESPONSE_FLAG[i + 2];
                                CONTROL_RESPONSE_FLAG[i] = false;
                                CONTROL_RESPONSE_FLAG[i + 1] = false;
                                CONTROL_RESPONSE_FLAG[i + 2] = false;
                            }
                            catch
                            {
                                // Shown when either companion level fails to parse; no frame is
                                // queued then.
                                System.Windows.MessageBox.Show("一级、二级、三级压差保护门限必须一起写入！", "信息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            break;
                        // Same frame as row 4, with this row's value in the middle slot.
                        case 5:     // 压差保护二级门限
                                    // 输入合法性校验
                            try
                            {
                                short th1;
                                short th3;
                                if(comm.param_dict[list_name][dataGrid.SelectedIndex].Unit == "Hex")
                                {
                                    th1 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 1].Value, 16);
                                    th3 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 1].Value, 16);
                                }
                                else
                                {
                                    th1 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 1].Value);
                                    th3 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex + 1].Value);
                                }
                                
                                bytes = new byte[8];
                                bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                                bytes[1] = 0x0c;
                                bytes[2] = (byte)(th1 >> 8);
                                bytes[3] = (byte)(th1);
                                bytes[4] = (byte)(value >> 8);
                                bytes[5] = (byte)(value);
                                bytes[6] = (byte)(th3 >> 8);
                                bytes[7] = (byte)(th3);
                                msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);
                                comm.AddMsg_To_CanTxCfgFifo(msg);
                                System.Threading.Thread.Sleep(100);
                                comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                                comm.param_dict[list_name][i - 1].Success = CONTROL_RESPONSE_FLAG[i - 1];
                                comm.param_dict[list_name][i + 1].Success = CONTROL_RESPONSE_FLAG[i + 1];
                                CONTROL_RESPONSE_FLAG[i] = false;
                                CONTROL_RESPONSE_FLAG[i - 1] = false;
                                CONTROL_RESPONSE_FLAG[i + 1] = false;
                            }
                            catch
                            {
                                System.Windows.MessageBox.Show("一级、二级、三级压差保护门限必须一起写入！", "信息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            break;
                        // Same frame as row 4, with this row's value in the last slot.
                        case 6:     // 压差保护三级门限
                                    // 输入合法性校验
                            try
                            {
                                short th1;
                                short th2;
                                if(comm.param_dict[list_name][dataGrid.SelectedIndex].Unit == "Hex")
                                {
                                    th1 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 2].Value, 16);
                                    th2 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 1].Value, 16);
                                }
                                else
                                {
                                    th1 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 2].Value);
                                    th2 = Convert.ToInt16(comm.param_dict[list_name][dataGrid.SelectedIndex - 1].Value);
                                }
                                bytes = new byte[8];
                                bytes[0] = (byte)BalanceV15_Info_Show.SELECTED_MODULE_ID;
                                bytes[1] = 0x0c;
                                bytes[2] = (byte)(th1 >> 8);
                                bytes[3] = (byte)(th1);
                                bytes[4] = (byte)(th2 >> 8);
                                bytes[5] = (byte)(th2);
                                bytes[6] = (byte)(value >> 8);
                                bytes[7] = (byte)(value);
                                msg = new CAN_MSG(0x720, 0x00, 0x00, (byte)bytes.Length, bytes);
                                comm.AddMsg_To_CanTxCfgFifo(msg);
                                System.Threading.Thread.Sleep(100);
                                comm.param_dict[list_name][i].Success = CONTROL_RESPONSE_FLAG[i];
                                comm.param_dict[list_name][i - 1].Success = CONTROL_RESPONSE_FLAG[i - 1];
                                comm.param_dict[list_name][i - 2].Success = CONTROL_RESPONSE_FLAG[i - 2];
                                CONTROL_RESPONSE_FLAG[i] = false;
                                CONTROL_RESPONSE_FLAG[i - 1] = false;
                                CONTROL_RESPONSE_FLAG[i - 2] = false;
                            }
                            catch
                            {
                                System.Windows.MessageBox.Show("一级、二级、三级压差保护门限必须一起写入！", "信息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            break;
                        
                        // No frame is sent: row 7's text is copied into rows 8 to 43 and each is
                        // marked successful. The text is copied as typed, not the parsed value, so
                        // hex input such as 0CE4 stays 0CE4.
                        case 7:     // (全部设置)
                            comm.param_dict[list_name][i].Success = null;
                            App_UI.DoEvents();
                            comm.param_dict[list_name][i].Success = true;
                            App_UI.DoEvents();
                            // Each row is cleared, refilled and marked in turn with a UI pump
                            // between steps, so the grid shows the fill progressing row by row.
                            for (byte j = 0; j < VOLTAGE_NUMBER; j++)
                            {
                                comm.param_dict[list_name][VOLTAGE_SATART_NUMBER + j].Success = null;
                                App_UI.DoEvents();
                                comm.param_dict[list_name][VOLTAGE_SATART_NUMBER + j].Value = comm.param_dict[list_name][i].Value;
                                comm.param_dict[list_name][VOLTAGE_SATART_NUMBER + j].Success = true;
                                App_UI.DoEvents();
                            }
                            break;
                        // Rows 8 and above only get a local result flash; the parse above is their
                        // only check.
                        default:
                            comm.param_dict[list_name][i].Success = null;
                            App_UI.DoEvents();
                            comm.param_dict[list_name][i].Success = true;
                            App_UI.DoEvents();
                            break;
                    }
                    
                }
            }
            catch
            {
                // One row per language, picked by G.LANG_ID: 0 for the Chinese text, 1 for
                // English; any other id throws here.
                string[,] messages = new string[,]
                {
                    {"不能输入非数字字符！"},
                    {"Can't input any nondigit character!"},
                };
                System.Windows.MessageBox.Show(messages[G.LANG_ID, 0], "信息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
        #endregion

        #region 读取全部参数
        /// <summary>
        /// Reads every row in order, waits 200 ms, then reads again each row whose Success came
        /// back false. Rows 7 and above end with Success null, since Read_Single_Param leaves them
        /// alone, so they are never retried; row 1 always fails and is always read twice.
        /// </summary>
        private void Read_All_Params(object sender, RoutedEventArgs e)
        {
            if (UI_FUNC.PreCheck(3))
            {
                // The wait cursor stays up for the whole run, at least 700 ms: five 100 ms waits
                // for rows 2 to 6 plus the 200 ms pause.
                this.Cursor = System.Windows.Input.Cursors.Wait;
                for (int i = 0; i < comm.param_dict[list_name].Count; i++)
                {
                    comm.param_dict[list_name][i].Success = null;
                    App_UI.DoEvents();
                    Read_Single_Param(i);
                    App_UI.DoEvents();
                }
                System.Threading.Thread.Sleep(200);
                for (int i = 0; i < comm.param_dict[list_name].Count; i++)
                {
                    if (comm.param_dict[list_name][i].Success == false)
                    {
                        comm.param_dict[list_name][i].Success = null;
                        App_UI.DoEvents();
                        Read_Single_Param(i);
                        App_UI.DoEvents();
                    }
                }
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }
        #endregion

        #region 清空全部参数
        /// <summary>
        /// Clearing is delegated to uf with this control's list_name key.
        /// </summary>
        private void Clear_All_Params(object sender, RoutedEventArgs e)
        {
            uf.Clear_All_Params(list_name);
        }
        #endregion
    }
}
