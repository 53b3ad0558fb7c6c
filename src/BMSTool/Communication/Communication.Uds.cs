/*
 * Decodes diagnostic (UDS) responses that arrive on CAN and shows them as text. Single, first and
 * consecutive frames are reassembled into the shared this.data buffer, turned into text by
 * process_data and appended to data_uds.SessionResult. The same frames also set flag fields
 * (session, seed, download, flow control and others) that other code can poll. Decoding of DID and
 * snapshot records is driven by did.ini and snapshot.ini, which load_config_ini loads once on
 * first use into dictionaries keyed by id. The same partial class also decodes status frames from
 * the DRS device, starts the reprogramming thread, wraps the serial port with send and receive
 * helpers that track a link status, and builds Modbus requests with a CRC16 suffix. Multi-frame
 * decoding relies on g_data_length, data_type and this.data keeping their values between calls, so
 * a first frame must come before its consecutive frames.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SharpConfig;
using System.IO;
using System.IO.Ports;
using BMSTool.Driver;
namespace BMSTool.Communication
{
    public partial class Communication
    {
        #region UDS功能函数

        /// <summary>
        /// Handles one received UDS CAN frame in two passes. The first pass is skipped while
        /// G.UDS_REPROGRAMING or G.UDS_STAY_IN_BOOT is set; it reassembles and prints the response.
        /// The second pass always runs and updates the handshake flags. The high nibble of byte 0
        /// is the frame type, compared against SF, FF, CF and FC.
        /// </summary>
        private void UDS_Process_Msg(CAN_MSG rx_msg)
        {
            byte[] data = rx_msg.ByteData;

            // During reprogramming, or while staying in boot, nothing is decoded to text and only
            // the flag pass below sees the frame.
            if (!G.UDS_REPROGRAMING && !G.UDS_STAY_IN_BOOT)
            {
                #region 七层数据组合
                int i;
                switch (data[0] >> 4)
                {
                    // 单帧
                    case SF:
                        // A negative response carries 0x7F, then the rejected service id, then the
                        // reason code. It is printed directly and never reaches process_data.
                        if (data[1] == 0x7F)
                        {
                            data_uds.SessionResult.Value += "否定响应，功能码=0x" + data[2].ToString("X2") + ", 错误码=0x" + data[3].ToString("X2") +"\r\n";
                        }
                        else
                        {
                            // The whole first byte is taken as the payload length used by the
                            // decoders.
                            g_data_length = data[0];
                            // Positive responses echo the request service id plus 0x40, so
                            // subtracting 0x40 recovers the id that process_data switches on. For
                            // example, 0x50 becomes 0x10 and selects the session decoder, and 0x51
                            // becomes 0x11 for reset.
                            data_type = (byte)(data[1] - 0x40);

                            // 为了方便后续格式统一，单帧也复制到data域
                            for (i = 0; i < g_data_length && (1 + i) < data.Length && i < this.data.Length; i++)
                            {
                                // The copy starts at the service id, so this.data[0] is the
                                // response id and this.data[1] the sub-function, the same layout a
                                // first frame produces. The loop bounds stop the copy at the end
                                // of either buffer.
                                this.data[i] = data[1 + i];
                            }
                            // process_data picks the decoder from data_type. An unknown type
                            // yields an empty string, so only a line break is added.
                            data_uds.SessionResult.Value += process_data() + "\r\n";
                        }
                        break;
                    // 多帧
                    case FF:


                        // 0x59 is the positive response to read-DTC-information. Its sub-function
                        // in byte 3 becomes data_type, matching the 0x04, 0x06 and 0x0A cases in
                        // process_data.
                        if (data[2] == 0x59)
                        {
                            // Byte 1 gives the total payload length that the consecutive frames
                            // must fill.
                            g_data_length = data[1];
                            data_type = data[3];                          // 6.3是snapshot

                            if (data_type == 0x0A || data_type == 0x04)
                            {
                                // For these two sub-functions, byte 4 holds the status
                                // availability mask.
                                dtc_status_avail_msk = data[4];
                            }
                        }
                        else if (data[2] == 0x62)
                        {
                            // 0x62 answers read-data-by-identifier, and data_type is forced to
                            // 0x22 so that process_data routes it to process_data_of_did. A first
                            // frame matching neither branch keeps the previous data_type and
                            // length.
                            g_data_length = data[1];
                            data_type = 0x22;                             // 6.22是read_did

                        }
                        // A first frame carries six payload bytes, stored in this.data[0..5];
                        // consecutive frames continue from index 6.
                        for (i = 0; i < 6; i++)
                        {
                            this.data[i] = data[i + 2];
                        }

                        //发送流控帧
                        byte[] FC_msg_data = new byte[] { 0x30, 0xFF, 0x32, 0x55, 0x55, 0x55, 0x55, 0x55 };
                        // The flow control reply goes to the physical tx id. Byte 0 marks flow
                        // control with continue-to-send, byte 1 is the block size, byte 2 is the
                        // separation time, and the remaining bytes are fill.
                        CAN_MSG FC_msg = new CAN_MSG(BMSTool.CAN_ID.UDS_TX_PHYSICAL, 0, 0, (byte)FC_msg_data.Length, FC_msg_data);
                        // The frame is handed to AddMsg_To_CanTxCfgFifo rather than being sent in
                        // place.
                        AddMsg_To_CanTxCfgFifo(FC_msg);

                        break;
                    // 连续帧
                    case CF:
                        // The low nibble is the sequence number, 1 for the first consecutive
                        // frame.
                        int index = data[0] & 0x0F;
                        // Each consecutive frame holds seven bytes. Sequence 1 gives j = 6 and
                        // fills this.data[6..12]; sequence 2 gives j = 13.
                        int j = index * 7 - 1;      // 连续帧的数据索引应该是从data[6]开始，第二帧开始就是data[13]

                        // Frames with sequence 0 (j = -1), frames whose slot would run past
                        // this.data, and frames shorter than eight bytes are dropped without
                        // output.
                        if (j < 0 || j + 7 > this.data.Length || data.Length < 8)
                        {
                            break;
                        }

                        for (i = 0; i < 7; i++)
                        {
                            this.data[i + j] = data[i + 1];
                        }

                        // Decoding runs on the frame that covers the last byte, because the bytes
                        // filled so far reach index*7+6. Example: a length of 20 completes at
                        // sequence 2, since 2*7+6 = 20. Earlier frames add no text.
                        if (g_data_length <= (index * 7 + 6))
                        {

                            data_uds.SessionResult.Value += process_data() + "\r\n";
                        }
                        break;
                    // zhenkong
                    case FC:
                        break;
                    default:
                        break;
                }
                #endregion 七层数据组合
            }


            // This pass runs whether or not reprogramming is active, so the request side always
            // sees response flags and flow control.
            switch (data[0] >> 4)
            {
                // 单帧
                case SF:
                    process_sf_data(rx_msg); // 更新变量，指示接收到的响应是正响应还是负响应
                    break;
                // 多帧
                case FF:
                    break;
                case CF:
                    break;
                // 流控帧
                case FC:
                    // The block size and minimum separation time from the ECU's flow control are
                    // kept for the multi-frame sender.
                    FC_BLOCK_SIZE = data[1];
                    ST_MIN = (data[2]);

                    FC_FLAG = true; // 收到流控帧后，用于告诉多帧发送函数，可以继续发送

                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Records the outcome of a single-frame response in a flag field chosen by the response
        /// service id (request id plus 0x40). Most cases store the byte after the id, usually the
        /// echoed sub-function. Of the negative responses, only the pending case matters here.
        /// </summary>
        private void process_sf_data(CAN_MSG sf_msg)
        {
            int i;
            byte sid = sf_msg.ByteData[1];

            switch (sid)
            {
                // session控制
                case 0x50:
                    SESSION_FLAG = sf_msg.ByteData[2];
                    break;
                // reset
                case 0x51:
                    RESET_FLAG = sf_msg.ByteData[2];
                    break;

                // demo安全登录申请种子
                case 0x67:
                    // The seed is bytes 3..6, most significant first; for example 12 34 56 78
                    // gives 0x12345678.
                    uds_demo_seed = (uint)((sf_msg.ByteData[3] << 24) + (sf_msg.ByteData[4] << 16) + (sf_msg.ByteData[5] << 8) + sf_msg.ByteData[6]);

                    try
                    {
                        // If GenerateKeyEx throws, an XOR-and-add with the same mask is used
                        // instead, so a key is always produced.
                        uds_demo_key = GenerateKeyEx(uds_demo_seed, ACC_UDSDEMO_KEY_MASK);
                    }
                    catch
                    {
                        uds_demo_key = (uds_demo_seed ^ ACC_UDSDEMO_KEY_MASK) + ACC_UDSDEMO_KEY_MASK;
                    }

                    for (i = 0; i < 4; i++)
                    {
                        // The key is split big-endian into four bytes: 0x12345678 yields 0x12,
                        // 0x34, 0x56, 0x78.
                        uds_demo_key_bytes[i] = (byte)(uds_demo_key >> ((3 - i) * 8) & 0xFF);
                    }
                    // The flag is set only after the key bytes are filled, so code that reacts to
                    // it finds the key already in place.
                    SEED_FLAG = sf_msg.ByteData[2];
                    break;
                // 通信控制
                case 0x68:
                    COMMCTRL_FLAG = sf_msg.ByteData[2];
                    break;
                // DTC控制
                case 0xC5:
                    DTC_FLAG = sf_msg.ByteData[2];
                    break;

                // 写入数据
                case 0x6E:
                    WRITE_DATA_FLAG[0] = sf_msg.ByteData[2];
                    WRITE_DATA_FLAG[1] = sf_msg.ByteData[3];
                    break;

                // request download
                case 0x74:
                    // This case and transfer exit store 1 rather than a response byte, so they
                    // only mark that the response arrived.
                    REQUSET_DOWNLOAD_FLAG = 1;
                    break;
                // transfer data
                case 0x76:
                    this.BLOCK_DOWNLOAD_FLAG = sf_msg.ByteData[2];
                    break;
                // transfer exit
                case 0x77:
                    END_DOWNLOAD_FLAG = 1;
                    break;
                // routine control
                case 0x71:
                    // Only sub-function 0x01 responses record the three bytes that follow; other
                    // routine control responses leave ROUTINE_FLAG unchanged.
                    if (sf_msg.ByteData[2] == 0x01)
                    {
                        ROUTINE_FLAG[0] = sf_msg.ByteData[3];
                        ROUTINE_FLAG[1] = sf_msg.ByteData[4];
                        ROUTINE_FLAG[2] = sf_msg.ByteData[5];
                    }
                    break;
                // 否定响应
                case 0x7F:
                    // Byte 2 of a negative response is the rejected service. Only transfer data
                    // (0x36) answered with 0x78, the response-pending code, sets
                    // RESP_PENDING_FLAG; every other negative response is ignored here.
                    sid = sf_msg.ByteData[2];
                    if (sid == 0x36)
                    {
                        if (sf_msg.ByteData[3] == 0x78)
                        {
                            RESP_PENDING_FLAG = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 处理多帧数据
        /// </summary>
        private string process_data()
        {
            string str = "";
            // data_type is the request service id, or the sub-function for read-DTC responses;
            // unmatched values return an empty string.
            switch (this.data_type)
            {
                // snapshot
                case 0x04:
                    str = this.process_data_of_snapshot();
                    break;
                case 0x06:
                    str = this.process_data_of_extdata();
                    break;
                case 0x0A:
                    str = this.process_data_of_dtc();
                    break;
                case 0x10:
                    str = this.process_data_of_session();
                    break;
                case 0x11:
                    str = this.process_data_of_reset();
                    break;
                case 0x14:
                    str = this.process_data_of_delete_dtc();
                    break;
                case 0x22:
                    str = this.process_data_of_did();
                    break;
                case 0x2F:
                    str = this.process_data_of_io();
                    break;
                default:
                    break;
            }

            return str;
        }

        // io config process
        private string process_data_of_io()
        {
            string str = "";
            string[] title = { "总负", "总正", "交流充电", "直流充电", "预充电", "制冷", "制热" };

            // Only a response for identifier 0x4E00 with control byte 0x03 is decoded; anything
            // else returns an empty string.
            if (this.data[1] == 0x4E && this.data[2] == 0x00)
            {
                if (this.data[3] == 0x03)
                {
                    // Bit i of data[4] gives the state of title[i]. Bits 0..6 are used and bit 7
                    // is ignored. Example: 0x05 reports 总负 and 交流充电 closed and the other five
                    // open.
                    for (int i = 0; i < 7; i++)
                    {
                        if ((this.data[4] >> i & 0x01) == 0)
                        {
                            str += title[i] + "接触器断开\r\n";
                        }
                        else
                        {
                            str += title[i] + "接触器闭合\r\n";
                        }
                    }
                }
            }

            return str;
        }

        //session
        private string process_data_of_session()
        {
            string str = "";

            // data[1] is the echoed session type. data[2..5] are printed raw as two pairs of
            // timing bytes and are not combined into values.
            switch (this.data[1])
            {
                // 1：正响应,默认会话
                case 0x01:
                    str = "会话肯定响应\r\n";
                    str += "子功能码: 0x" + data[1].ToString("X2") + ", 默认会话\r\n";
                    str += "P2Server3: B1=0x" + this.data[2].ToString("X2")
                           + ", B2=0x" + this.data[3].ToString("X2") + "\r\n";
                    str += "P2Server4: B1=0x" + this.data[4].ToString("X2")
                           + ", B2=0x" + this.data[5].ToString("X2");
                    break;
                case 0x02:
                    str = "会话肯定响应\r\n";
                    str += "子功能码: 0x" + data[1].ToString("X2") + ", 编程会话\r\n";
                    str += "P2Server3: B1=0x" + this.data[2].ToString("X2")
                           + ", B2=0x" + this.data[3].ToString("X2") + "\r\n";
                    str += "P2Server4: B1=0x" + this.data[4].ToString("X2")
                           + ", B2=0x" + this.data[5].ToString("X2");
                    break;
                case 0x03:
                    str = "会话肯定响应\r\n";
                    str += "子功能码: 0x" + data[1].ToString("X2") + ", 扩展会话\r\n";
                    str += "P2Server3: B1=0x" + this.data[2].ToString("X2")
                           + ", B2=0x" + this.data[3].ToString("X2") + "\r\n";
                    str += "P2Server4: B1=0x" + this.data[4].ToString("X2")
                           + ", B2=0x" + this.data[5].ToString("X2");
                    break;
                default:
                    str = "无效子功能码,0x=" + data[1].ToString("X2");
                    break;
            }

            return str;
        }

        private string process_data_of_reset()
        {
            string str = "";
            // Sub-functions 0x01 to 0x03 get a name; any other is reported as invalid.
            switch (this.data[1])
            {
                case 0x01:
                    str = "复位肯定响应\r\n子功能码: 0x" + data[1].ToString("X2") + ", 硬件复位";
                    break;
                case 0x02:
                    str = "复位肯定响应\r\n子功能码: 0x" + data[1].ToString("X2") + ", 钥匙复位";
                    break;
                case 0x03:
                    str = "复位肯定响应\r\n子功能码: 0x" + data[1].ToString("X2") + ", 软件复位";
                    break;
                default:
                    str = "无效子功能码,0x=" + data[1].ToString("X2");
                    break;
            }

            return str;
        }

        //dtc
        private string process_data_of_delete_dtc()
        {
            // This text is returned for any clear-DTC positive response; the payload is not
            // checked.
            string str = "删除dtc成功";
            return str;
        }

        private string process_data_of_dtc()
        {
            string str = "";
            int count;

            // A valid reply is three header bytes (response id, sub-function, availability mask)
            // plus four bytes per DTC, so the length mod 4 must be 3. Example: a length of 11
            // gives (11-3)/4 = 2 records, at data[3..6] and data[7..10]. A length of 3 gives zero
            // records and an empty string.
            if ((this.g_data_length % 4) != 3)
            {
                str = "查询dtc失败，连续帧的长度不对";
            }
            else
            {
                count = (this.g_data_length - 3) / 4;
                for (int i = 0; i < count; i++)
                {
                    // The three DTC bytes are printed as one six-digit hex number, followed by the
                    // status byte.
                    str += "DTC ID=0x" + this.data[i * 4 + 3].ToString("X2")
                               + this.data[i * 4 + 4].ToString("X2")
                               + this.data[i * 4 + 5].ToString("X2")
                               + "   status=0x" + this.data[i * 4 + 6].ToString("X2") + "\r\n";
                }
            }

            return str;
        }

        //extdata
        private string process_data_of_extdata()
        {
            string str = "";
            bool flag = true;

            // Parsing starts at index 2, after the response id and sub-function.
            int iter = 2;                   // 数据迭代器


            // 第一段
            if (flag && ((iter + 4) <= this.g_data_length))
            {
                // The first block is the 3-byte DTC number and its status. If fewer than four
                // bytes remain, nothing is decoded.
                str = "ExtData id=0x" + this.data[iter].ToString("X2")
                          + this.data[iter + 1].ToString("X2")
                          + this.data[iter + 2].ToString("X2")
                          + "   状态=0x" + this.data[iter + 3].ToString("X2") + "\r\n";
                iter += 4;
            }
            else
            {
                flag = false;
                str = "该段ExtData内容不齐全，全部无法解析";
            }

            // 后续数据均已组号的形式显示
            while (flag && (iter < this.g_data_length))
            {
                // Each further record is three bytes printed in decimal. Example: with a length of
                // 12, the header is at 2..5, records are at 6..8 and 9..11, and iter ends at 12.
                // With a length of 10, the one-byte tail triggers the incomplete message.
                if (flag && ((iter + 3) <= this.g_data_length))
                {
                    str = str + "ExtData "
                                + "ID=" + this.data[iter].ToString()
                                + "   异常次数：" + this.data[iter + 1].ToString()
                                + "   持续时间：" + this.data[iter + 2].ToString() + "\r\n";
                    iter += 3;
                }
                else
                {
                    flag = false;
                    str += "该ExtData内容不齐全，下面内容无法解析";
                }
            }

            return str;
        }

        //snapshot
        private string process_data_of_snapshot()
        {
            string str = "";
            bool flag = true;

            // snapshot.ini is loaded on first use. On failure, the error text from load_config_ini
            // is returned and the load is tried again on the next snapshot response.
            if (!this.flag_load_snapshot_ini)
            {
                this.flag_load_snapshot_ini = this.load_config_ini("snapshot.ini",ref ssdict,ref ssnum);
                if (!this.flag_load_snapshot_ini)
                {
                    flag = this.flag_load_snapshot_ini;
                    str = this.err_rr_string;
                }
            }

            if (flag == true)
            {
                // After the response id and sub-function come a 3-byte DTC and status, then groups
                // of record number, record count k and k entries. Each entry is a 2-byte DataId
                // followed by a 1- or 2-byte value, as its snapshot.ini line states.
                int iter = 2;                   // 数据迭代器
                byte j = 0;
                byte k = 0;
                ushort id = 0;
                string id_str = "";


                // 第一段
                if (flag && ((iter + 4) <= this.g_data_length))
                {
                    str = "快照id=0x" + this.data[iter].ToString("X2")
                              + this.data[iter + 1].ToString("X2")
                              + this.data[iter + 2].ToString("X2")
                              + "   状态=0x" + this.data[iter + 3].ToString("X2") + "\r\n";
                    iter += 4;
                }
                else
                {
                    flag = false;
                    str = "该段快照内容不齐全，全部无法解析";
                }

                // 后续数据均已组号的形式显示
                while (flag && (iter < this.g_data_length))
                {
                    j = 0;

                    // A group header needs two bytes; k is the number of DataId entries that
                    // follow.
                    if (flag && ((iter + 2) <= this.g_data_length))
                    {
                        k = this.data[iter + 1];
                        str = str + "快照组号=" + this.data[iter].ToString()
                                    + "   记录数量=" + k.ToString() + "\r\n";
                        iter += 2;
                    }
                    else
                    {
                        flag = false;
                        str += "该段快照内容不齐全，下面内容无法解析";
                    }

                    // j counts decoded entries and only advances after a value is read. Any
                    // shortage or unknown id clears flag, which ends both loops.
                    while (flag && (j < k))
                    {
                        if (!((iter + 2) > this.g_data_length))
                        {
                            // The DataId is big-endian and is the key into ssdict; for example,
                            // bytes 0x01 0x02 give 0x0102.
                            id = (ushort)(this.data[iter] * 0x100 + this.data[iter + 1]);
                            id_str = this.data[iter].ToString("X2") + this.data[iter + 1].ToString("X2");
                            iter += 2;
                        }
                        else
                        {
                            flag = false;
                            str += "该段快照内容不齐全，下面内容无法解析";
                        }

                        if (flag)
                        {
                            str = str + "DataId=0x" + id_str;

                            if (this.ssdict.ContainsKey(id))
                            {
                                // ssdict是一个config的字典数据，存储的是比如snapshot.ini的结构，
                                // 通过解析读取到ID，进而对应的fret结构，包括对应的偏移量，转换比例等，最终显示到信息框
                                Communication.CONFIG cfg = this.ssdict[id];
                                str = str + "   " + cfg.title;

                                // 1字节 DataId
                                if (cfg.data_length == 1)
                                {
                                    // load_config_ini rejects snapshot.ini lengths other than 1 or
                                    // 2, so the two branches cover every entry.
                                    if (!((iter + 1) > this.g_data_length))
                                    {
                                        str = str + ", 原始值=0x" + this.data[iter].ToString("X2");
                                        if (cfg.factor != 0)
                                        {
                                            // The converted value is raw * factor + offset,
                                            // computed in decimal. For example, raw 0x64 with
                                            // factor 0.1 and offset -40 gives 10 - 40 = -30,
                                            // printed with cfg.format and cfg.unit. A factor of 0
                                            // means only the raw value is shown.
                                            decimal convertedValue = (decimal)this.data[iter] * (decimal)cfg.factor + (decimal)cfg.offset;
                                            str = str + ",  转换值=" + convertedValue.ToString(cfg.format) + cfg.unit + "\r\n";
                                        }
                                        else
                                        {
                                            str += "\r\n";
                                        }
                                        j++;
                                        iter++;
                                    }
                                    else
                                    {
                                        flag = false;
                                        str = str + "\r\n记录代码" + id_str + "，该段快照内容不齐全，下面内容无法解析";
                                    }
                                }
                                // 2字节 DataId
                                else if (cfg.data_length == 2)
                                {
                                    if (!((iter + 2) > this.g_data_length))
                                    {
                                        str = str + ", 原始值=0x" + this.data[iter].ToString("X2")
                                                      + this.data[iter + 1].ToString("X2");
                                        if (cfg.factor != 0)
                                        {
                                            // The two value bytes are combined big-endian before
                                            // scaling: 0x01 0x2C is 300, so factor 0.1 and offset
                                            // 0 give 30.
                                            decimal convertedValue = (decimal)((this.data[iter] * 0x100) + this.data[iter + 1]) * (decimal)cfg.factor + (decimal)cfg.offset;
                                            str = str + ",  转换值=" + convertedValue.ToString(cfg.format) + cfg.unit + "\r\n";
                                        }
                                        else
                                        {
                                            str += "\r\n";
                                        }
                                        j++;
                                        iter += 2;
                                    }
                                    else
                                    {
                                        flag = false;
                                        str = str + "\r\n记录代码" + id_str + "，该段快照内容不齐全，下面内容无法解析";
                                    }
                                }
                            }
                            else
                            {
                                // An id missing from snapshot.ini stops decoding, because its
                                // value length is unknown and later bytes cannot be located.
                                flag = false;
                                str = str + "记录规则中无法找到记录代码=" + id_str;
                            }
                        }
                    }
                }
            }

            return str;
        }

        //did  data process
        private string process_data_of_did()
        {
            string str = "";
            bool flag = true;

            // 解析did.ini通过this.load_config 读取ini文件，并且生成可配置自己格式化的did对象，key是did，value是ini的数值
            
            if (!this.flag_load_did_ini)
            {
                // did.ini uses the same once-only load as snapshot.ini and is tried again on the
                // next call if it fails.
                this.flag_load_did_ini = this.load_config_ini("did.ini", ref diddict,ref didnum);
                if (!this.flag_load_did_ini)
                {
                    flag = this.flag_load_did_ini;
                    str = this.err_rr_string;
                }
            }

            if (flag)
            {
                // data[0] is the response id, so the 2-byte DID starts at index 1 and its value at
                // index 3.
                int iter = 1;

                // ID
                ushort dataId = (ushort)((this.data[iter] * 0x100) + this.data[iter + 1]);
                if (this.diddict.ContainsKey(dataId))
                {
                    Communication.CONFIG cfg = this.diddict[dataId];

                    str = "did=0x" + this.data[iter].ToString("X2")
                              + this.data[iter + 1].ToString("X2")
                              + "  " + this.diddict[dataId].title + "\r\n原始值=0x";
                    iter += 2;

                    // 数据
                    for (int i = 0; i < this.diddict[dataId].data_length; i++)
                    {
                        // All data_length raw bytes are listed, each followed by a dot.
                        str = str + this.data[iter + i].ToString("X2") + ".";
                    }

                    // 转换值
                    if (cfg.factor != 0)
                    {
                        // The converted value always combines the first two value bytes
                        // big-endian, whatever data_length is.
                        decimal convertedValue = (decimal)((this.data[iter] * 0x100) + this.data[iter + 1]) * (decimal)cfg.factor + (decimal)cfg.offset;
                        str = str + ",  转换值=" + convertedValue.ToString(cfg.format) + cfg.unit + "\r\n";
                    }
                    else
                    {
                        str += "\r\n";
                    }
                }
                else
                {
                    str = "未找到这个did";
                }
            }

            return str;
        }

        /// <summary>
        /// Reads G.SOFTWARE_DIR + config_file and fills dict_id (id to CONFIG) and dict_num
        /// (running index to id, in file order). A usable line has seven '#'-separated fields: hex
        /// id, title, length, factor, integer offset, format and unit. It returns false and sets
        /// err_rr_string on a read failure, a field that will not parse, a snapshot length other
        /// than 1 or 2, or a repeated id. Parsing stops at the first such line.
        /// </summary>
        public bool load_config_ini(string config_file,ref Dictionary<UInt16, Communication.CONFIG> dict_id, ref Dictionary <int,UInt16> dict_num)
        {
            bool res = true;

            string line_str;
            string bin_file_name = G.SOFTWARE_DIR + config_file;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(bin_file_name);
            }
            catch (Exception ex)
            {
                // On a read failure the dictionaries keep their old contents, because they are
                // cleared only after the file has been read.
                this.err_rr_string = "配置文件读取失败\r\n:" + bin_file_name + "\r\n" + ex.Message;
                return false;
            }
            // From here on, a failing line leaves the dictionaries holding only the entries read
            // before it.
            dict_id.Clear();
            dict_num.Clear();
            for (int i = 0,index = 0; res && i < lines.Length; i++)
            {
                // 去除行首，行尾的空格，分割
                line_str = lines[i].Trim();
                // Empty fields are dropped by the split, so a line with an empty field has fewer
                // than seven items and is skipped without error. Lines beginning with // are
                // skipped even when they have seven fields.
                string[] items = line_str.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

                // 没有注释的有效行进入
                if ((items.Length == 7) && (line_str.Substring(0, 2) != "//"))
                {
                    UInt16 id = 0;
                    byte len = 0;
                    double factor = 0;
                    int offset = 0;

                    try
                    {
                        // Only the id is hex; length, factor and offset are parsed as decimal. For
                        // example, '0102' becomes id 0x0102.
                        id = Convert.ToUInt16(items[0].Trim(), 16);
                        len = Convert.ToByte(items[2].Trim());
                        factor = Convert.ToDouble(items[3].Trim());
                        offset = Convert.ToInt32(items[4].Trim());
                    }
                    catch
                    {
                        this.err_rr_string = "配置文件中第" + (i + 1).ToString() + "行解析失败\r\n:" + line_str;
                        res = false;
                    }

                    if (res)
                    {
                        Communication.CONFIG cfg = new CONFIG();
                        cfg.title = items[1].Trim();
                        cfg.data_length = len;
                        cfg.factor = factor;
                        cfg.offset = offset;
                        // format and unit are stored untrimmed, so any spaces around them reach
                        // the output.
                        cfg.format = items[5];
                        cfg.unit = items[6];

                        // The 1-or-2 byte rule applies only to snapshot.ini; did.ini entries may
                        // give any length.
                        if ((cfg.data_length < 1 || cfg.data_length > 2) && config_file == "snapshot.ini")
                        {
                            this.err_rr_string = "配置文件中第" + (i + 1).ToString() + "行, 数据长度只能为1或者2\r\n:" + line_str;
                            res = false;
                        }
                        if (res && !dict_id.ContainsKey(id))
                        {
                            dict_id.Add(id, cfg);

                            // dict_num is only extended for new ids, so its indexes run
                            // consecutively from 0.
                            if (!dict_num.ContainsValue(id))
                            {
                                dict_num.Add(index, id);
                                index++;
                            }
                        }
                        else if (res)
                        {
                            this.err_rr_string = "配置文件中第" + (i + 1).ToString() + "行, ID冲突\r\n:" + line_str;
                            res = false;
                        }
                    }
                }
            }

            return res;
        }

        #endregion UDS功能函数

        #region UDS REPROGRAM Function

        /// <summary>
        /// Each call starts a new thread at the highest priority running Reprogram_Start, and
        /// returns without waiting for it.
        /// </summary>
        public void Reprogram()
        {
            //Start Reprogram
            this.UDS_Reprogram_Thread = new System.Threading.Thread(this.Reprogram_Start);
            this.UDS_Reprogram_Thread.Priority = System.Threading.ThreadPriority.Highest;

            this.UDS_Reprogram_Thread.Start();
        }

        #endregion UDS REPROGRAM Function

        #region Communication

        /// <summary>
        /// Decodes information replies from the DRS device. Only frames whose byte 0 is 0x03 are
        /// used, byte 1 selects the item, and multi-byte values are read little-endian from bytes
        /// 4..7 into the matching drs_info field.
        /// </summary>
        private void DRS_Process_Msg(CAN_MSG rx_msg)
        {
            if (rx_msg.ByteData[0] == 0x03)
            {
                switch (rx_msg.ByteData[1])
                {
                    case 0:
                        // The version is bytes 4 and 5 printed as four hex digits, in that order.
                        drs_info.SoftwareVersion.Value = rx_msg.ByteData[4].ToString("X2") + rx_msg.ByteData[5].ToString("X2");
                        break;
                    case 1:
                        drs_info.HardwareVersion.Value = rx_msg.ByteData[4].ToString("X2") + rx_msg.ByteData[5].ToString("X2");
                        break;
                    case 2:
                        {
                            Int64 st;
                            DateTime dt;
                            st = rx_msg.ByteData[4] + (rx_msg.ByteData[5] << 8) + (rx_msg.ByteData[6] << 16) + (rx_msg.ByteData[7] << 24);
                            // Eight hours (28800 s) are subtracted from the second count and the
                            // result is scaled to milliseconds before DATE_TIME.getDateTime turns
                            // it into a date. A count of 28800 therefore passes 0.
                            st -= 8 * 60 * 60;
                            st *= 1000;
                            dt = DATE_TIME.getDateTime(st);
                            drs_info.SystemTime.Value = dt.ToString();
                        }
                        break;
                    case 3:
                        {
                            UInt32 si;
                            // Bytes 4..7 form a little-endian unsigned count, shown in decimal;
                            // for example 10 27 00 00 is 10000.
                            si = (UInt32)rx_msg.ByteData[4] + ((UInt32)rx_msg.ByteData[5] << 8) + ((UInt32)rx_msg.ByteData[6] << 16) + ((UInt32)rx_msg.ByteData[7] << 24);
                            drs_info.StorageInterval.Value = si.ToString();
                        }
                        break;
                    case 5:
                        drs_info.DeviceId.Value = rx_msg.ByteData[4].ToString();
                        break;
                    case 7:
                        {
                            UInt32 sc;
                            sc = (UInt32)rx_msg.ByteData[4] + ((UInt32)rx_msg.ByteData[5] << 8) + ((UInt32)rx_msg.ByteData[6] << 16) + ((UInt32)rx_msg.ByteData[7] << 24);
                            drs_info.SdCapacity.Value = sc.ToString();
                        }
                        break;
                    case 6:
                        {
                            string st = "";
                            // Each set bit in byte 4 names a failing part. For example, 0x05
                            // builds 'CAN1/EEPROM/', which becomes 'CAN1/EEPROM ERROR' once the
                            // trailing slash is cut. With no bits set, 正常 is shown.
                            if ((rx_msg.ByteData[4] & 0x01) > 0)
                            {
                                st += "CAN1/";
                            }
                            if ((rx_msg.ByteData[4] & 0x02) > 0)
                            {
                                st += "CAN2/";
                            }
                            if ((rx_msg.ByteData[4] & 0x04) > 0)
                            {
                                st += "EEPROM/";
                            }
                            if ((rx_msg.ByteData[4] & 0x08) > 0)
                            {
                                st += "SD/";
                            }

                            if (st.Length > 0)
                            {
                                st = st.Substring(0, st.Length - 1) + " ERROR";
                            }
                            else
                            {
                                st = "正常";
                            }

                            drs_info.DeviceStatus.Value = st;
                        }
                        break;
                    case 10:
                        {
                            UInt32 si;
                            si = (UInt32)rx_msg.ByteData[4] + ((UInt32)rx_msg.ByteData[5] << 8) + ((UInt32)rx_msg.ByteData[6] << 16) + ((UInt32)rx_msg.ByteData[7] << 24);
                            drs_info.InCanNumber.Value = si.ToString();
                        }
                        break;
                    case 11:
                        {
                            UInt32 si;
                            si = (UInt32)rx_msg.ByteData[4] + ((UInt32)rx_msg.ByteData[5] << 8) + ((UInt32)rx_msg.ByteData[6] << 16) + ((UInt32)rx_msg.ByteData[7] << 24);
                            drs_info.OutCanNumber.Value = si.ToString();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion



        #region PortOperation

        /// <summary>
        /// Opens the port with 8 data bits, one stop bit and no parity. UartFlag mirrors the
        /// result, and the receive loop starts only when opening succeeds.
        /// </summary>
        public bool OpenCom(string port_name, int baud_rate)
        {
            Boolean ret = false;
            // 这个UartApi是封装serail port的方法
            UartApi = BMSTool.Driver.UartApi.GetInstance;
            ret = UartApi.DriverOpenCom(port_name, baud_rate, 8, System.IO.Ports.StopBits.One, Parity.None);

            UartFlag = ret;
            if (ret) UartRx_Start();




            return ret;
        }




        public void CloseCom()
        {
            // 这个就是serail port的关闭串口通信
            UartApi.DriverCloseCom();

            // 对应的uart flag记为false
            UartFlag = false;
        }


        /// <summary>
        /// Sends a request and waits for the reply. Success resets the failure count and sets
        /// uartConnetStatus to 2. Failure returns null and counts up, and from the second
        /// consecutive failure a status of 2 drops to 1. Example: fail, fail gives 1, and the next
        /// success restores 2.
        /// </summary>
        public byte[] TxRx(byte[] buf)
        {
            bool flag = true;
            byte[] buf1;
            buf1 = UartApi.TxRx(buf, out flag);

            if (flag)
            {
                this.iUartTxFailCount = 0;
                this.uartConnetStatus.Data = 2;

            }
            else
            {
                buf1 = null;
                this.iUartTxFailCount++;
            }

            if (this.iUartTxFailCount >= 2)
            {
                if (uartConnetStatus.Data == 2) uartConnetStatus.Data = 1;
            }

            return buf1;
        }

        /// <summary>
        /// Same bookkeeping as the overload above, with an int timeout passed to UartApi.TxRx.
        /// </summary>
        public byte[] TxRx(byte[] buf, int time_out)
        {
            bool flag = true;
            byte[] buf1;
            buf1 = UartApi.TxRx(buf, time_out, out flag);

            if (flag)
            {
                this.iUartTxFailCount = 0;
                this.uartConnetStatus.Data = 2;
            }
            else
            {
                buf1 = null;
                this.iUartTxFailCount++;
            }

            if (this.iUartTxFailCount >= 2)
            {
                if (uartConnetStatus.Data == 2) uartConnetStatus.Data = 1;
            }

            return buf1;
        }

        /// <summary>
        /// This overload passes a uint wait_time; a plain integer literal argument selects the int
        /// overload instead.
        /// </summary>
        public byte[] TxRx(byte[] buf, uint wait_time)
        {
            bool flag = true;
            byte[] buf1;
            buf1 = UartApi.TxRx(buf, wait_time, out flag);

            if (flag)
            {
                this.iUartTxFailCount = 0;
                this.uartConnetStatus.Data = 2;
            }
            else
            {
                buf1 = null;
                this.iUartTxFailCount++;
            }

            if (this.iUartTxFailCount >= 2)
            {
                if (uartConnetStatus.Data == 2) uartConnetStatus.Data = 1;
            }

            return buf1;
        }

        /// <summary>
        /// Send-only path with the same failure counting as TxRx. With no UartApi it returns false
        /// and leaves the counters unchanged.
        /// </summary>
        public bool UartTx(byte[] buf)
        {
            bool flag = true;
            if(UartApi != null) 
            {
                flag = UartApi.UartTx(buf);
                if (flag)
                {
                    this.iUartTxFailCount = 0;
                    this.uartConnetStatus.Data = 2;
                }
                else
                {
                    this.iUartTxFailCount++;
                }

                if (this.iUartTxFailCount >= 2)
                {
                    if (uartConnetStatus.Data == 2) uartConnetStatus.Data = 1;
                }

                return flag;
            }
            return false;

        }
        #endregion


        #region Boms_Modbus

        // uart 监控数据

        public bool UartMonitor
        {
            get
            {
                return this.uartMonitor;
            }
            set
            {
                this.uartMonitor = value;
            }
        }

        public bool UartMonitorRealTimeSaver
        {
            get
            {
                return this.uartMonitorRealTimeSaver;
            }
            set
            {
                this.uartMonitorRealTimeSaver = value;
            }
        }

        /// <summary>
        /// buf[1] is the Modbus function code. Only read and single-write replies are handled; any
        /// other code is ignored.
        /// </summary>
        public void Modbus_ProcessOneMsg(byte[] buf)
        {

            switch (buf[1])
            {
                case MODBUS_READ_CMD_CODE:
                    this.Modbus_HvBoardReadRespMsgProcess(buf);
                    break;

                case MODBUS_SINGLE_WRITE_CMD_CODE:
                    this.Modbus_HvBoardWriteSingleRespMsgProcess(buf);
                    break;
            }
        }

        /// <summary>
        /// Builds a read of one register at startAddr, with multi-byte fields byte-swapped to
        /// big-endian and the CRC16 appended after the struct bytes.
        /// </summary>
        public void Modbus_SingleReadMsgProcess(byte addr,ushort startAddr)
        {
            var sendmsg = new MODBUS_MSG_READ_MSG_STRU();
            sendmsg.addr = addr;
            sendmsg.cmdCode = MODBUS_READ_CMD_CODE;
            sendmsg.startAddr = Reverse.Reverse16(startAddr);   // Modbus fields are big-endian

            // The requested address is remembered so the next read reply is stored under it. A
            // reply is matched to the most recent request, not to a field in the reply.
            this.TTE_HvModbusAddr = startAddr;

            // A register count of 1 asks for a single register, so the reply carries one value.
            sendmsg.regNum = Reverse.Reverse16(1);

            byte[] arr = StructAndByteHandle.StructToBytes(sendmsg);
            byte[] crc16 = StructAndByteHandle.StructToBytes(this.BmsMsg_Crc16(arr));
            arr = CSharpArray.MergerArray(arr, crc16);
            this.UartTx(arr);
        }
    
        /// <summary>
        /// Builds a write-single-register request the same way: address, function code, big-endian
        /// register and value, then CRC16.
        /// </summary>
        public void Modbus_SingleWriteProcess(byte addr,ushort regAddr, ushort regValue)
        {
            var msg = new MODBUS_MSG_SINGlE_WRITE_MSG_STRU();
            msg.addr = addr;
            msg.cmdCode = MODBUS_SINGLE_WRITE_CMD_CODE;     // 写单个寄存器功能码
            msg.regAddr = Reverse.Reverse16(regAddr);
            msg.regValue = Reverse.Reverse16(regValue); // 要写入的值

            byte[] arr = StructAndByteHandle.StructToBytes(msg);
            byte[] crc16 = StructAndByteHandle.StructToBytes(this.BmsMsg_Crc16(arr));
            arr = CSharpArray.MergerArray(arr, crc16);
            this.UartTx(arr);
        }

        /// <summary>
        /// Maps the reply bytes onto the read-response struct, swaps the register value back to
        /// host order, and stores it under TTE_HvModbusAddr, the address of the last read sent.
        /// </summary>
        public void Modbus_HvBoardReadRespMsgProcess(byte[] buf)
        {
            // 将数组的数据转化为MODBUS_MSG_READ_RESP_MSG_STRU数据结果
            MODBUS_MSG_READ_RESP_MSG_STRU readResp = (MODBUS_MSG_READ_RESP_MSG_STRU)
                StructAndByteHandle.ByteToStruct(buf, typeof(MODBUS_MSG_READ_RESP_MSG_STRU));

            // 读取modbus的数值
            this.TTE_HvBoardData[this.TTE_HvModbusAddr] = Reverse.Reverse16(readResp.regValue);
        }

        public void Modbus_HvBoardWriteSingleRespMsgProcess(byte[] buf)
        {
        }

        /// <summary>
        /// Modbus CRC-16: start at 0xFFFF and XOR each byte into the low bits. Then, for eight
        /// right shifts per byte, XOR with 0xA001 whenever the bit shifted out was 1. It is
        /// computed over the frame bytes before the CRC is appended.
        /// </summary>
        private ushort BmsMsg_Crc16(byte[] arr_buff)
        {
            ushort crc16 = 0xFFFF, i, j;
            int len = arr_buff.Length;

            for (i = 0; i < len; i++)
            {
                crc16 ^= arr_buff[i];//crc_16异或上数组的值

                for (j = 0; j < 8; j++)
                {
                    if ((crc16 & 0x0001) > 0)
                    {
                        crc16 = (ushort)(crc16 >> 1);
                        crc16 ^= 0xA001;
                    }
                    else
                        crc16 = (ushort)(crc16 >> 1);
                }
            }
            return crc16;
        }

        #endregion Boms_Modbus
    }
}
