/*
 * Drives a UDS reprogramming session for an ECU over CAN on a worker thread. Reprogram_Start runs
 * a fixed sequence of sessions, preconditions, DTC and communication control, security access,
 * downloads with CRC checks, a dependency check and a reset, and it stops at the first step that
 * times out. Requests go out as ISO-TP single frames, or as first and consecutive frames built by
 * uds_split_to_phys_mf and paced by flow control in uds_reprogram_send_mf. Replies are never
 * parsed here. Each step polls a shared flag field for an expected value and clears it on a match,
 * so other code has to set those fields while this thread sleeps. StayInBoot polls the same
 * routine flag, and GetInstance hands out one shared Communication.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;

namespace BMSTool.Communication
{
    public partial class Communication
    {

        #region  重编程线程
        /// <summary>
        /// Each step sends one request and then blocks until its flag shows the expected value. On
        /// the first timeout the method returns, after the helper has already logged, shown the
        /// error box and cleared G.UDS_REPROGRAMING. Only a fully successful run reaches the final
        /// reset, the progress at 100 and the thread abort.
        /// </summary>
        private void Reprogram_Start()
        {
            // All shared flags are reset first, so an acknowledgement left over from an earlier
            // run or a StayInBoot attempt cannot satisfy a wait in this run.
            real_pgs = 0;

            data_uds.ReprogramPgs.Value = 0;
            FC_FLAG = false;
            RESP_PENDING_FLAG = false;
            BLOCK_DOWNLOAD_FLAG = 0x00;
            RESET_FLAG = 0x00;
            SESSION_FLAG = 0x00;
            REQUSET_DOWNLOAD_FLAG = 0x00;
            // The third byte starts at 0x01 because UDS_ROUTINE_TIMEOUT_TEST only accepts a 3-byte
            // routine flag once its third byte reads 0x00.
            ROUTINE_FLAG = new byte[3] { 0x00, 0x00, 0x01 };
            DTC_FLAG = 0x00;
            COMMCTRL_FLAG = 0x00;
            SEED_FLAG = 0x00;
            END_DOWNLOAD_FLAG = 0x00;
            WRITE_DATA_FLAG = new byte[2] { 0x00, 0x00 };

            data_uds.ReprogramResult.Value = "开始预编程！\r\n";


            // DiagnosticSessionControl with sub-function 0x03 (extended session) is sent to the
            // functional ID. Session replies are matched by SESSION_FLAG equalling the requested
            // sub-function.
            byte[] change_ext_session = { 0x10, 0x03 };
            uds_send_func_sf(change_ext_session);

            if (UDS_TIMEOUT_TEST(ref SESSION_FLAG, 0x03, SESSION_TIMEOUT, "进入扩展会话")) return;

            data_uds.ReprogramResult.Value += "进入扩展会话成功！\r\n";

            //check pgm conditions
            byte[] routine_control_check_programming_preconditions = { 0x31, 0x01, 0x02, 0x02 };
            // Starts routine 0x0202 with sub-function 0x01 on the physical ID. The wait needs
            // ROUTINE_FLAG to read {0x02, 0x02, 0x00}.
            uds_send_phys_sf(routine_control_check_programming_preconditions);

            if (UDS_ROUTINE_TIMEOUT_TEST(ref ROUTINE_FLAG, new byte[2] { 0x02, 0x02 },ROUTINE_TIMEOUT )) return;

            data_uds.ReprogramResult.Value += "预编程检查通过！\r\n";

            //close dtc
            byte[] control_dtc_setting = { 0x85, 0x02 };
            // ControlDTCSetting with sub-function 0x02 switches DTC recording off, as defined by
            // UDS.
            uds_send_func_sf(control_dtc_setting);

            if (UDS_TIMEOUT_TEST(ref DTC_FLAG, 0x02, UDS_OTHER_TIMEOUT, "关闭DTC")) return;

            data_uds.ReprogramResult.Value += "关闭DTC成功！\r\n";


            // CommunicationControl with sub-function 0x03 and type 0x03 disables receiving and
            // sending of normal and network-management messages under UDS. The wait expects
            // COMMCTRL_FLAG to read 0x03.
            byte[] diag_comm_ctrl = { 0x28, 0x03, 0x03 };
            uds_send_func_sf(diag_comm_ctrl);
            if (UDS_TIMEOUT_TEST(ref COMMCTRL_FLAG, 0x03, UDS_OTHER_TIMEOUT, "禁止非诊断报文")) return;

            data_uds.ReprogramResult.Value += "禁止非诊断报文成功！\r\n";


            //进度条更新
            real_pgs += UDS_DATA.total_data_length / 50;

            // Gives a head start of about 2 percent. For example, with total_data_length 102400,
            // real_pgs becomes 2048 and 2048*100/102400 is 2. A total below 50 adds nothing, and a
            // total of zero makes this division throw.
            data_uds.ReprogramPgs.Value = real_pgs * 100 / UDS_DATA.total_data_length;



            //enter program session 
            byte[] program_session = { 0x10, 0x02 };
            // The programming session is requested on the physical ID only, unlike the other
            // session changes.
            uds_send_phys_sf(program_session);




            if (UDS_TIMEOUT_TEST(ref SESSION_FLAG, 0x02, SESSION_TIMEOUT, "进入编程会话")) return;

            data_uds.ReprogramResult.Value += "进入编程会话成功！\r\n";


            //DELAY 10s
            if (G.UDS_DELAY_10S)
            {
                // This optional wait keeps the session alive with TesterPresent 0x3E 0x80, where
                // 0x80 suppresses the positive reply. The sleeps add up to 8750 ms.
                Thread.Sleep(500);

                data_uds.ReprogramResult.Value += "诊断在线测试中，该过程大约持续10s，请等待！\r\n";
                byte[] send_keep_session_test = { 0x3E, 0x80 };
                uds_send_func_sf(send_keep_session_test);
                Thread.Sleep(4000);

                uds_send_func_sf(send_keep_session_test);
                Thread.Sleep(4000);

                uds_send_func_sf(send_keep_session_test);
                Thread.Sleep(250);

            }

            //requeset seed
            byte[] request_seed = { 0x27, 0x07 };
            // SecurityAccess requestSeed at level 0x07. SEED_FLAG must read 0x07.
            uds_send_phys_sf(request_seed);



            if (UDS_TIMEOUT_TEST(ref SEED_FLAG, 0x07, UDS_OTHER_TIMEOUT, "请求种子")) return;

            data_uds.ReprogramResult.Value += "请求种子成功！\r\n";


            //send key
            byte[] send_key = { 0x27, 0x08, uds_demo_key_bytes[0], uds_demo_key_bytes[1], uds_demo_key_bytes[2], uds_demo_key_bytes[3] };
            // The key is the four bytes of uds_demo_key_bytes, sent with sub-function 0x08. No
            // seed value is read in this method. SEED_FLAG must read 0x08.
            uds_send_phys_sf(send_key);

            if (UDS_TIMEOUT_TEST(ref SEED_FLAG, 0x08, UDS_OTHER_TIMEOUT, "发送秘钥")) return;

            data_uds.ReprogramResult.Value += "发送秘钥成功！\r\n";


            //request download


            if (UDS_DATA.boot_bytes != null && UDS_DATA.boot_bytes.Count() > 0)
            {
                // Boot branch, in this order: flash driver, driver CRC, fingerprint and erase of
                // the main region, then Bootloader, interrupt, vector and first program buffer.
                // Each part gets its own RequestDownload and uses only element [0] of its address
                // array.
                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.drive_bytes, UDS_DATA.drive_start_addr[0], UDS_DATA.drive_data_length, "驱动")) return;

                if (!PROGRAM_COMPLETENESS(UDS_DATA.drive_crc32)) return;

                if (!WRITE_FINGERPRINT_ERASE_MEMORY(UDS_DATA.erase_main_start_addr, UDS_DATA.erase_main_length)) return;

                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.boot_bytes, UDS_DATA.boot_start_addr[0], UDS_DATA.boot_data_length, "Bootloader")) return;

                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.irq_bytes, UDS_DATA.irq_start_addr[0], UDS_DATA.irq_data_length, "中断地址")) return;


                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.irq_vector_bytes, UDS_DATA.irq_vector_start_addr[0], UDS_DATA.irq_vector_data_length, "中断向量")) return;


                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.prog_bytes, UDS_DATA.prog_start_addr[0], UDS_DATA.prog_data_length, "缓存1主程序")) return;


                //从第二个快开始
                if (UDS_DATA.prog_over_fifo_bytes != null && UDS_DATA.prog_over_fifo_data_num > 0)
                {
                    // Each extra program buffer is logged with index i+2, so the first one follows
                    // buffer 1. The program CRC is checked only after all buffers are sent.
                    for (int i = 0; i < UDS_DATA.prog_over_fifo_data_num; i++)
                    {
                        if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.prog_over_fifo_bytes[i], UDS_DATA.prog_over_fifo_start_addr[i][0], UDS_DATA.prog_over_fifo_data_length[i], "缓存" + (i + 2).ToString() + "主程序")) return;
                    }
                }


                if (!PROGRAM_COMPLETENESS(UDS_DATA.prog_crc32)) return;

            }


            if (UDS_DATA.cal_bytes != null && UDS_DATA.cal_bytes.Count() > 0)
            {
                // The calibration branch downloads and checks the driver again and erases its own
                // region. When both images are present, the driver is sent once per branch.
                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.drive_bytes, UDS_DATA.drive_start_addr[0], UDS_DATA.drive_data_length, "驱动")) return;

                if (!PROGRAM_COMPLETENESS(UDS_DATA.drive_crc32)) return;

                if (!WRITE_FINGERPRINT_ERASE_MEMORY(UDS_DATA.erase_cal_start_addr, UDS_DATA.erase_cal_length)) return;

                if (!UDS_DOWNLOAD_PROCESS(UDS_DATA.cal_bytes, UDS_DATA.cal_start_addr[0], UDS_DATA.cal_data_length, "标定数据")) return;

                if (!PROGRAM_COMPLETENESS(UDS_DATA.cal_crc32)) return;

            }


            // Routine 0xFF01 is checkProgrammingDependencies in UDS. The wait needs {0xFF, 0x01,
            // 0x00}.
            byte[] check_dependence = { 0x31, 0x01, 0xff, 0x01 };
            uds_send_phys_sf(check_dependence);

            if (UDS_ROUTINE_TIMEOUT_TEST(ref ROUTINE_FLAG, new byte[2] { 0xff, 0x01 },ROUTINE_TIMEOUT)) return;

            data_uds.ReprogramResult.Value += "依赖性检查通过！\r\n";


            //reset ecu
            //ECU RESET HARD
            byte[] ecu_reset = { 0x11, 0x01 };
            // ECUReset with sub-function 0x01 is a hard reset. RESET_FLAG must read 0x01.
            uds_send_phys_sf(ecu_reset);
            if (UDS_TIMEOUT_TEST(ref RESET_FLAG, 0x01, RESET_TIMEOUT, "硬件复位")) return;

            data_uds.ReprogramResult.Value += "硬件复位成功！\r\n";


            //delay
            Thread.Sleep(RX_FIFO_MAX);

            // After the reset the thread pauses RX_FIFO_MAX milliseconds, then requests the
            // default session functionally.
            byte[] defalut_session = { 0x10, 0x01 };
            uds_send_func_sf(defalut_session);
            if (UDS_TIMEOUT_TEST(ref SESSION_FLAG, 0x01, SESSION_TIMEOUT, "进入默认会话")) return;

            data_uds.ReprogramResult.Value += "进入默认会话成功！\r\n";


            // ClearDiagnosticInformation with group 0xFFFFFF clears all DTCs. It is followed by a
            // TesterPresent. Neither request is waited on; only 30 ms gaps separate them.
            uds_send_phys_sf(new byte[] { 0x14, 0xFF, 0xFF, 0xFF });
            Thread.Sleep(30);
            uds_send_func_sf(new byte[] { 0x3E, 0x80 });

            Thread.Sleep(30);
            // Progress is set to 100 directly rather than derived from real_pgs.
            data_uds.ReprogramPgs.Value = 100;

            data_uds.ReprogramResult.Value += "重编程成功！\r\n";

            MessageBoxMultiThread.Show("重编程成功！","信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);



            // The busy flag is cleared before the worker aborts its own thread.
            G.UDS_REPROGRAMING = false;
            UDS_Reprogram_Thread.Abort();
            UDS_Reprogram_Thread.Join();



        }
        #endregion

        #region 诊断通信部分


        /// <summary>
        /// Builds a single frame: the first byte is the payload length, followed by the payload,
        /// padded with 0x55 to 8 bytes. For example, {0x10, 0x03} becomes 02 10 03 55 55 55 55 55.
        /// The payload must be at most 7 bytes; longer requests go through uds_split_to_phys_mf.
        /// The frame is queued for the functional ID.
        /// </summary>
        public void uds_send_func_sf(byte[] codes)
        {
            int index = 0;
            byte[] data = new byte[8] { 0X55, 0X55, 0X55, 0X55, 0X55, 0X55, 0X55, 0x55 };
            data[index++] = (byte)codes.Length;
            for (int i = 0; i < codes.Length; i++)
            {
                data[index++] = codes[i];
            }
            for (int i = 0; i < 7 - codes.Length; i++)
            {
                data[index++] = 0X55;
            }
            CAN_MSG my_can_msg = new CAN_MSG(CAN_ID.UDS_TX_FUNCTIONAL, 0, 0, (byte)(data.Length), data);
            AddMsg_To_CanTxCfgFifo(my_can_msg);
        }

        /// <summary>
        /// Uses the same layout as uds_send_func_sf but addresses the physical ID. It also carries
        /// short final TransferData blocks.
        /// </summary>
        public void uds_send_phys_sf(byte[] codes)
        {
            int index = 0;
            byte[] data = new byte[8] { 0X55, 0X55, 0X55, 0X55, 0X55, 0X55, 0X55, 0x55 };
            data[index++] = (byte)codes.Length;
            for (int i = 0; i < codes.Length; i++)
            {
                data[index++] = codes[i];
            }
            for (int i = 0; i < 7 - codes.Length; i++)
            {
                data[index++] = 0X55;
            }
            CAN_MSG my_can_msg = new CAN_MSG(CAN_ID.UDS_TX_PHYSICAL, 0, 0, (byte)(data.Length), data);
            AddMsg_To_CanTxCfgFifo(my_can_msg);
        }

        /// <summary>
        /// Queues the frames in order. Before frame i it calls FC_TIMEOUT_TEST(i-1): frame 0 passes
        /// -1 and never waits, and frame 1 waits for the flow control that answers the first frame.
        /// Later frames wait whenever (i-1) is a multiple of FC_BLOCK_SIZE. ST_MIN milliseconds
        /// separate frames. Returns false as soon as a flow-control wait times out.
        /// </summary>
        private bool uds_reprogram_send_mf(CAN_MSG[] multi_msg)
        {
            for (int i = 0; i < multi_msg.Length; i++)
            {
                if (FC_TIMEOUT_TEST(i-1))
                    return false;

                AddMsg_To_CanTxCfgFifo(multi_msg[i]);
                if (ST_MIN != 0)
                {
                    Thread.Sleep(ST_MIN);
                }

            }
            return true;
        }

        /// <summary>
        /// Splits a request longer than 7 bytes into one ISO-TP first frame and consecutive frames,
        /// all for the physical ID. For example, the 11-byte RequestDownload becomes 10 0B plus
        /// bytes 0–5, then 21 plus bytes 6–10 padded with 0x55.
        /// </summary>
        private CAN_MSG[] uds_split_to_phys_mf(byte[] codes)
        {
            int index = 0;
            byte SN = 0x01;

            // The first frame carries 6 payload bytes and each later frame carries 7. For example,
            // 514 bytes gives 514/7+1 = 74 frames, and 6 + 73*7 covers 514.
            CAN_MSG[] multi_msg = new CAN_MSG[codes.Length / 7 + 1];

            byte[] data = new byte[8] { 0X55, 0X55, 0X55, 0X55, 0X55, 0X55, 0X55, 0x55 };
            // The first-frame header is nibble 0x1 plus a 12-bit length. For example, 514 (0x202)
            // gives 0x12 0x02.
            data[index++] = (byte)(0x10 | ((codes.Length >> 8) & 0x0f));
            data[index++] = (byte)(codes.Length & 0xff);

            for (int i = 0; i < multi_msg.Length; i++)
            {
                int top_bound = index;
                for (int j = 0; j < data.Length - top_bound; j++)
                {
                    if (i == 0)
                    {
                        data[index++] = codes[j];
                    }
                    else
                    {
                        // Consecutive frame i starts at payload offset 7i-1. The loop breaks right
                        // after the last payload byte, and the rest of the frame is padded.
                        data[index++] = codes[i * 7 - 1 + j];
                        if (i * 7 + j == codes.Length)
                        {
                            break;
                        }
                    }
                }

                while (index < data.Length)
                {
                    data[index++] = 0x55;
                }
                multi_msg[i] = new CAN_MSG(CAN_ID.UDS_TX_PHYSICAL, 0, 0, (byte)data.Length, data);

                //init
                index = 0;
                // Prepares the next consecutive-frame header 0x20|SN. After 0x2F the counter
                // resets to 0, so the sequence continues 0x20, 0x21 and so on.
                data[index++] = (byte)(0x20 | (SN++ & 0x0f));
                if (SN > 0x0f)
                    SN = 0x00;
            }


            return multi_msg;
        }


        /// <summary>
        /// Builds RequestDownload: 0x34, data format 0x00, and 0x44 meaning a 4-byte address and a
        /// 4-byte size. A 4-character hex address is padded on the left, so "1A2B" becomes 00 00 1A
        /// 2B. Any other string is read as its first 8 hex characters. Non-hex text makes
        /// Convert.ToByte throw.
        /// </summary>
        private CAN_MSG[] request_download_multi_frame(string addr,int length)
        {
            byte[] byte_addrs = new byte[4];
            if (addr.Length == 4)
            {
                byte_addrs[0] = 0x00;
                byte_addrs[1] = 0x00;
                byte_addrs[2] = Convert.ToByte(addr.Substring(0, 2), 16);
                byte_addrs[3] = Convert.ToByte(addr.Substring(2, 2), 16);
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    byte_addrs[i] = Convert.ToByte(addr.Substring(i * 2, 2), 16);
                }
            }



            byte[] byte_lengths = new byte[4];
            // The length is written big-endian, so 1300 becomes 00 00 05 14.
            for (int i = 0; i < 4; i++)
            {
                byte_lengths[i] = (byte)((length >> (8 * (3 - i))) & 0xff);
            }
            byte[] request_download = { 0x34, 0x00, 0x44, byte_addrs[0], byte_addrs[1], byte_addrs[2], byte_addrs[3], byte_lengths[0], byte_lengths[1], byte_lengths[2], byte_lengths[3] };



            return uds_split_to_phys_mf(request_download);


        }

        /// <summary>
        /// Cuts data_bytes into TransferData requests: 0x36, a 1-based block counter, then up to
        /// 512 data bytes. For example, 1300 bytes gives blocks 1 and 2 plus a 276-byte tail with
        /// counter 3. 1024 bytes gives two blocks and no tail, and 300 bytes gives only a tail with
        /// counter 1. Empty input gives the 2-byte tail 0x36 0x01.
        /// </summary>
        private void create_multi_block_data(ref int block_num, ref byte[][] temp, ref byte[] temp_left, byte[] data_bytes)
        {
            block_num = data_bytes.Length / 512;
            if (block_num > 0 && data_bytes.Length % 512 == 0)
            {
                //buffer  temp
                temp = new byte[block_num][];
                for (int i = 0; i < block_num; i++)
                {
                    temp[i] = new byte[512 + 2];
                }
                temp_left = null;
            }
            else if (block_num == 0)
            {
                temp = null;
                //buffer  left
                temp_left = new byte[data_bytes.Length + 2];
            }

            else
            {
                //buffer  temp
                temp = new byte[block_num][];
                for (int i = 0; i < block_num; i++)
                {
                    temp[i] = new byte[512 + 2];
                }

                //buffer  left
                temp_left = new byte[data_bytes.Length % 512 + 2];

            }




            for (int i = 0; i < block_num; i++)
            {
                //command
                temp[i][0] = 0x36;
                //blocked number
                temp[i][1] = (byte)(i + 1);
                for (int j = 0; j < 512; j++)
                {
                    temp[i][j + 2] = data_bytes[i * 512 + j];
                }
            }



            if (temp_left != null)
            {
                //command
                temp_left[0] = 0x36;
                temp_left[1] = (byte)(block_num + 1);
                for (int i = 0; i < temp_left.Length - 2; i++)
                {
                    // The tail takes the bytes after the last full block, starting at offset
                    // (Length/512)*512.
                    temp_left[i + 2] = data_bytes[(data_bytes.Length / 512) * 512 + i];
                }
            }
        }



        /// <summary>
        /// Returns true when the wait fails. An index of 0, meaning the first frame was just sent,
        /// always waits for flow control. A positive index waits only when FC_BLOCK_SIZE is
        /// non-zero and divides it, and a negative index never waits. A wait polls FC_FLAG once per
        /// 1 ms sleep for up to N_Bs rounds, then clears FC_FLAG so each flow-control frame
        /// releases only one block.
        /// </summary>
        private bool FC_TIMEOUT_TEST(int i)
        {
            if (i > 0 && FC_BLOCK_SIZE > 0)
            {

                if (i % FC_BLOCK_SIZE == 0)
                {
                    if (!FC_FLAG)
                    {
                        for (int j = 0; j < N_Bs; j++)
                        {   //delay CPU brance 1ms
                            Thread.Sleep(1);
                            if (FC_FLAG)
                                break;
                        }
                        if (!FC_FLAG)
                        {
                            data_uds.ReprogramResult.Value += "流控制帧超时！\r\n";
                            MessageBoxMultiThread.Show("重编程失败！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                            G.UDS_REPROGRAMING = false;
                            return true;
                        }
                    }
                    FC_FLAG = false;

                }
            }
            else if (i == 0)
            {
                if (!FC_FLAG)
                {
                    for (int j = 0; j < N_Bs; j++)
                    {   //delay CPU brance 1ms
                        Thread.Sleep(1);
                        if (FC_FLAG)
                            break;
                    }
                    if (!FC_FLAG)
                    {
                        data_uds.ReprogramResult.Value += "流控制帧超时！\r\n";
                        MessageBoxMultiThread.Show("重编程失败！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                        G.UDS_REPROGRAMING = false;
                        return true;
                    }
                }
                FC_FLAG = false;
            }

            return false;

        }

        /// <summary>
        /// The return value is inverted: false means the value arrived, and true means it timed
        /// out. The flag is polled once per 1 ms sleep for up to timeout rounds and is zeroed
        /// through ref on a match, so the same reply cannot satisfy a later wait. On timeout the
        /// method logs timeout_msg, shows the error box and clears G.UDS_REPROGRAMING before
        /// returning true.
        /// </summary>
        private bool UDS_TIMEOUT_TEST(ref byte flag,byte compare_num,int timeout,string timeout_msg)
        {

            for (int i = 0; i < timeout; i++)
            {
                if (flag == compare_num)
                {
                    flag = 0x00;
                    return false;
                }
                Thread.Sleep(1);
            }
            data_uds.ReprogramResult.Value += timeout_msg + "超时！\r\n";
            MessageBoxMultiThread.Show("重编程失败！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
            G.UDS_REPROGRAMING = false;
            return true;
        }


        /// <summary>
        /// Has two modes, chosen by array length. The 3-byte ROUTINE_FLAG also needs status byte
        /// 0x00 and is reset to {0, 0, 0x01}. The 2-byte WRITE_DATA_FLAG compares only the
        /// identifier and is reset to {0, 0}. The failure log names both bytes in hex, for example
        /// "02，01" for routine 0x0201.
        /// </summary>
        private bool UDS_ROUTINE_TIMEOUT_TEST(ref byte[] routine_flag,byte[] compare_routine,int timeout)
        {
            if (routine_flag.Length == 3)
            {
                for (int i = 0; i < timeout; i++)
                {
                    if (routine_flag[0] == compare_routine[0] && routine_flag[1] == compare_routine[1] && routine_flag[2] == 0x00)
                    {
                        routine_flag[0] = 0x00;
                        routine_flag[1] = 0x00;
                        routine_flag[2] = 0x01;
                        return false;
                    }
                    Thread.Sleep(1);
                }
            }
            else
            {
                for (int i = 0; i < timeout; i++)
                {
                    if (routine_flag[0] == compare_routine[0] && routine_flag[1] == compare_routine[1])
                    {
                        routine_flag[0] = 0x00;
                        routine_flag[1] = 0x00;

                        return false;
                    }
                    Thread.Sleep(1);
                }
            }
            data_uds.ReprogramResult.Value += "执行例程" + compare_routine[0].ToString("X2") + "，" + compare_routine[1].ToString("X2") + "失败！\r\n";
            MessageBoxMultiThread.Show("重编程失败！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
            G.UDS_REPROGRAMING = false;
            return true;
        }

        /// <summary>
        /// Transfers one image: multi-frame RequestDownload and a wait for REQUSET_DOWNLOAD_FLAG
        /// 0x01, then every 514-byte block with a wait for BLOCK_DOWNLOAD_FLAG, then the tail, then
        /// RequestTransferExit 0x37 and a wait for END_DOWNLOAD_FLAG 0x01. Returns false on the
        /// first failure, which the helpers have already reported.
        /// </summary>
        private bool UDS_DOWNLOAD_PROCESS(byte[] data_bytes, string data_addr, int data_length,string data_type)
        {
            data_uds.ReprogramResult.Value += "开始传输" + data_type + "......\r\n";

            //block transfer
            //send request download frame
            CAN_MSG[] multi_msg = request_download_multi_frame(data_addr, data_length);
            if (!uds_reprogram_send_mf(multi_msg))
                return false;

            if (UDS_TIMEOUT_TEST(ref REQUSET_DOWNLOAD_FLAG, 0x01, REQUEST_DOWNLOAD_TIMEOUT, "请求下载")) return false;



            int block_num = 0;
            byte[][] temp = null;
            byte[] temp_left = null;

            create_multi_block_data(ref block_num, ref temp, ref temp_left, data_bytes);


            for (int i = 0; i < block_num; i++)
            {
                multi_msg = uds_split_to_phys_mf(temp[i]);


                if (!uds_reprogram_send_mf(multi_msg))
                    return false;

                // The expected block acknowledgement is the byte taken from bits 32–39 of the
                // first frame's packed Data, rather than a value read from temp[i].
                if (UDS_TIMEOUT_TEST(ref BLOCK_DOWNLOAD_FLAG, (byte)(multi_msg[0].Data >> 32), BLOCK_DOWNLOAD_TIMEOUT, "Block" + (((byte)(multi_msg[0].Data >> 32)).ToString()) + "程序下载")) return false;


                // Only full blocks advance progress. For example, with a total of 102400, 2048 +
                // 512 = 2560 gives 2 percent by integer division.
                real_pgs += 512;

                data_uds.ReprogramPgs.Value = (real_pgs) * 100 / UDS_DATA.total_data_length;
            }
            if (temp_left != null)
            {
                // Seven bytes is the single-frame limit, so a tail of up to 5 data bytes goes as
                // one frame. Its acknowledgement is compared with temp_left[1], the block counter.
                if (temp_left.Length > 7)
                {
                    multi_msg = uds_split_to_phys_mf(temp_left);


                    if (!uds_reprogram_send_mf(multi_msg))
                        return false;

                    if (UDS_TIMEOUT_TEST(ref BLOCK_DOWNLOAD_FLAG, (byte)(multi_msg[0].Data >> 32), BLOCK_DOWNLOAD_TIMEOUT, "Block" + (((byte)(multi_msg[0].Data >> 32)).ToString()) + "程序下载")) return false;
                }
                else
                {
                    uds_send_phys_sf(temp_left);

                    if (UDS_TIMEOUT_TEST(ref BLOCK_DOWNLOAD_FLAG, temp_left[1], BLOCK_DOWNLOAD_TIMEOUT, "Block" + temp_left[1].ToString() + "程序下载")) return false;
                }
            }

            byte[] request_trans_exit = { 0x37 };
            uds_send_phys_sf(request_trans_exit);

            if (UDS_TIMEOUT_TEST(ref END_DOWNLOAD_FLAG, 0x01, UDS_OTHER_TIMEOUT, "请求退出传输")) return false;

            data_uds.ReprogramResult.Value += data_type + "传输完成！\r\n";

            return true;
        }


        private bool PROGRAM_COMPLETENESS(byte[] crc32)
        {
            CAN_MSG[] multi_msg;
            // Routine 0x0201 carries the first four bytes of crc32 in the given order. The 8-byte
            // request needs two frames, and the wait needs ROUTINE_FLAG {0x02, 0x01, 0x00}.
            byte[] file_check = { 0x31, 0x01, 0x02, 0x01, crc32[0], crc32[1], crc32[2], crc32[3] };




            multi_msg = uds_split_to_phys_mf(file_check);

            if (!uds_reprogram_send_mf(multi_msg))
                return false;


            if (UDS_ROUTINE_TIMEOUT_TEST(ref ROUTINE_FLAG, new byte[2] { 0x02, 0x01 }, ROUTINE_TIMEOUT)) return false;

            data_uds.ReprogramResult.Value += "编程完整性检查通过！\r\n";
            return true;
        }


        /// <summary>
        /// Sends WriteDataByIdentifier for DID 0xF011 with a 22-byte request (four frames), and
        /// only after that is acknowledged starts the erase routine 0xFF00. Returns false if either
        /// step fails.
        /// </summary>
        private bool WRITE_FINGERPRINT_ERASE_MEMORY(byte[] erase_start_addr,byte[] erase_length)
        {
            CAN_MSG[] multi_msg;
            //WRITE FINGER PRINT
            byte[] write_data = { 0x2E, 0xF0, 0x11, 0x00, 0x00, 0x00, 0x42, 0x4D, 0x53, 0x45, 0x52, 0x21, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A };
            
            // The decimal digits of each date field are parsed as hex, which packs them BCD-style.
            // For example, month 12 becomes 0x12 and month 9 becomes 0x09. The year uses its last
            // two digits.
            write_data[3]= Convert.ToByte( DateTime.Now.Year.ToString().Substring(2),16);
            write_data[4]=Convert.ToByte(DateTime.Now.Month.ToString(),16);
            write_data[5] = Convert.ToByte(DateTime.Now.Day.ToString(), 16);
            
            multi_msg = uds_split_to_phys_mf(write_data);

            if (!uds_reprogram_send_mf(multi_msg))
                return false;



            // Because WRITE_DATA_FLAG has two bytes, only the identifier 0xF0 0x11 is compared
            // here.
            if (UDS_ROUTINE_TIMEOUT_TEST(ref WRITE_DATA_FLAG, new byte[2] { 0xF0, 0x11 }, UDS_OTHER_TIMEOUT)) return false;

            data_uds.ReprogramResult.Value += "指纹写入成功！\r\n";

            data_uds.ReprogramResult.Value += "开始擦除内存......\r\n";
            //ERASE FLASH
            byte[] erase_memory = { 0x31, 0x01, 0xFF, 0x00, 0x44, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // The first four bytes of the address and length arguments are copied to offsets 5–8
            // and 9–12, after format byte 0x44. Each argument needs at least four bytes. The
            // 13-byte request fits exactly in two frames.
            Array.Copy(erase_start_addr, 0, erase_memory, 5, 4);
            Array.Copy(erase_length, 0, erase_memory, 9, 4);
            

            multi_msg = uds_split_to_phys_mf(erase_memory);


            if (!uds_reprogram_send_mf(multi_msg))
                return false;


            if (UDS_ROUTINE_TIMEOUT_TEST(ref ROUTINE_FLAG, new byte[2] { 0xFF, 0x00 },ROUTINE_TIMEOUT)) return false;

            data_uds.ReprogramResult.Value += "内存擦除成功！\r\n";

            return true;

        }
        #endregion


        #region Stay IN BOOT
        /// <summary>
        /// Replaces UDS_Reprogram_Thread with a new thread running StayInBoot_Start.
        /// </summary>
        public void StayInBoot()
        {
            UDS_Reprogram_Thread = new Thread(StayInBoot_Start);
            UDS_Reprogram_Thread.Start();
        }


        /// <summary>
        /// Sends routine 0x0203 through the singleton comm up to 3000 times, about 1 ms apart, and
        /// checks for the reply after each send. After a 100 ms grace period it checks once more.
        /// On failure it discards the queued frames, reports the failure and clears
        /// G.UDS_STAY_IN_BOOT.
        /// </summary>
        private void StayInBoot_Start()
        {
            ROUTINE_FLAG=new byte[3] { 0x00, 0x00, 0x01 };
            byte[] stay_in_boot_routine = { 0x31, 0x01, 0x02, 0x03 };
            data_uds.ReprogramResult.Value = "尝试进入Boot模式中......\r\n";
            //send diag request

            for(int i=0;i<3000;i++)
            {
               
                comm.uds_send_phys_sf(stay_in_boot_routine);
                Thread.Sleep(1);
                if (TEST_STAY_IN_BOOT())
                    return;
            }



            //delay and send
            Thread.Sleep(100);

            if (TEST_STAY_IN_BOOT())
                return;



            Clear_CanTxCfgFifo();

            data_uds.ReprogramResult.Value += "进入Boot模式失败！\r\n";
            MessageBoxMultiThread.Show("进入Boot模式失败！", "信息", MessageBoxButton.OK, MessageBoxImage.Error);

            G.UDS_STAY_IN_BOOT = false;
            UDS_Reprogram_Thread.Abort();
            UDS_Reprogram_Thread.Join();


        }

        /// <summary>
        /// Success means ROUTINE_FLAG starts with 0xF5 0x18; the third byte is ignored. Clearing
        /// the transmit FIFO drops repeat requests that are still queued, and the flag goes back to
        /// its {0, 0, 0x01} start state.
        /// </summary>
        private bool TEST_STAY_IN_BOOT()
        {
            if (ROUTINE_FLAG[0] == 0xf5 && ROUTINE_FLAG[1] == 0x18)
            {
                Clear_CanTxCfgFifo();

                ROUTINE_FLAG[0] = 0x00;
                ROUTINE_FLAG[1] = 0x00;
                ROUTINE_FLAG[2] = 0x01;

                data_uds.ReprogramResult.Value += "进入Boot模式成功！\r\n";
                MessageBoxMultiThread.Show("进入Boot模式成功！", "信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                G.UDS_STAY_IN_BOOT = false;

                return true;
            }
            return false;

        }

        #endregion


        #region 解锁

        /// <summary>
        /// Runs 35 rounds: the seed shifts left one bit, and ECU_MASK is XORed in when the top bit
        /// was set before the shift. For example, seed 0x80000000 becomes ECU_MASK after the first
        /// round. Seed 0 returns 0 without looping.
        /// </summary>
        uint GenerateKeyEx(uint Seed, uint ECU_MASK)
        {
            uint Key = 0;
            uint msb;
            uint temp_seed = Seed;
            uint temp_ECU_MASK = ECU_MASK;
            if (temp_seed != 0)
            {
                for (uint iterations = 0; iterations < 35; iterations++)
                {
                    msb = temp_seed & 0x80000000;
                    if (msb != 0)
                    {
                        temp_seed <<= 1;
                        temp_seed ^= temp_ECU_MASK;
                    }
                    else
                    {
                        temp_seed <<= 1;
                    }
                }
                Key = temp_seed;
            }
            return Key;
        }
        #endregion

        public bool Exit { get; set; }

        public bool SendQuery { get; set; }

        public bool queryIsChecked { get; set; }

        public bool uartSendQuery { get; set; }

        public bool uartQueryIsChecked { get; set; }

        public bool WriteResPosFlag { get; set; }

        public bool ReceivingFlag { get; set; }

        public int ListIndex { get; set; }

        public bool WriteAuthority { get; set; }

        #region 双检锁单例
        /// <summary>
        /// Every call takes the lock on syncComm. The first call creates the instance, and every
        /// later call returns that same object.
        /// </summary>
        public static Communication GetInstance
        {
            get
            {
                lock (syncComm)
                {
                    if (comm == null)
                    {
                        comm = new Communication();
                    }
                    return comm;
                }
            }
        }
        #endregion


    }
}
