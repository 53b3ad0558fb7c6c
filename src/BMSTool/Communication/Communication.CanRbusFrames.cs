/*
 * Builds CAN frames for parameter writes, debug transfers and flash-log commands and queues them
 * on CanTxCfgFifo through LOCK_QUEUE. Depending on the method and R_Obj.TunnelFlag, a frame goes
 * out directly or is wrapped with its inner ID in a frame on CAN_ID.TUNNEL_TXRX. Outgoing debug
 * payloads become a header frame plus numbered data frames. Incoming ones are stored per device
 * and 12-bit slot in debugRxFrames, checked for completeness, joined, CRC-verified and
 * invalidated. Flash replies are split into header and body, CRC-checked and dispatched by body
 * tag and FlashDataClass state. Received BMU frames are routed by ID type and first data byte.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading;
using System.Windows;
using System.Runtime.InteropServices;

namespace BMSTool.Communication
{
    public partial class Communication
    {
        /// <summary>
        /// Returns a frame for writing one 16-bit value without queuing it. The address passed to
        /// CanRBus_Can_ID is the plain sum addr + cluster, unlike CANRBUS_Send_Msg_WithoutTunnel,
        /// which doubles the cluster.
        /// </summary>
        public CAN_MSG CANRBUS_Create_Msg(UInt32 deviceId, UInt32 cmdCode, UInt32 cluster, 
            UInt32 addr, Int16 value)
        {
            // In tunnel mode the real ID travels inside the payload and the frame itself goes out
            // on CAN_ID.TUNNEL_TXRX with length 6. Otherwise the real ID is the frame ID and only
            // the 2-byte value is sent.
            if (R_Obj.TunnelFlag)
            {
                UInt32 cluster_and_addr = addr + cluster;

                UInt32 can_id;

                can_id = CanRBus_Can_ID(deviceId, cmdCode, cluster_and_addr);

                UInt64 data;

                // Packs the 64-bit payload as follows: bits 63..32 hold the byte-reversed inner
                // ID, bits 31..16 the value, and bits 15..0 zero. Example: value -1 gives (value &
                // 0xFFFF) = 0xFFFF, so after the last shift the low 32 bits are 0xFFFF0000.
                data = Reverse.Reverse32(can_id);
                data <<= 16;

                // Masking after the int promotion keeps a negative value from sign-extending into
                // bits 63..32, where the inner ID sits.
                data |= (UInt32)(value & 0xFFFF);

                data <<= 16;

                CAN_MSG msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt, 6, data);

                return msg;
            }
            else
            {
                UInt32 cluster_and_addr = addr + cluster;

                UInt32 can_id;

                can_id = CanRBus_Can_ID(deviceId, cmdCode, cluster_and_addr);

                // The value is byte-swapped as a 16-bit word before serialising, so on a
                // little-endian host the 2-byte payload carries it high byte first.
                byte[] data = StructAndByteHandle.StructToBytes(Reverse.Reverse16((UInt16)value));

                CAN_MSG msg = new CAN_MSG(can_id, 0, R_Obj.StdOrExt, 2, data);

                return msg;
            }
        }
        
        
        /// <summary>
        /// Builds the same frame as the non-tunnel branch of CANRBUS_Create_Msg, whatever
        /// TunnelFlag says.
        /// </summary>
        public CAN_MSG CANRBUS_CreateWithOutTunel_Msg(UInt32 deviceId, UInt32 cmdCode, UInt32 cluster, UInt32 addr, Int16 value)
        {
            UInt32 cluster_and_addr = addr + cluster;

            UInt32 can_id;

            can_id = CanRBus_Can_ID(deviceId, cmdCode, cluster_and_addr);

            byte[] data = StructAndByteHandle.StructToBytes(Reverse.Reverse16((UInt16)value));

            CAN_MSG msg = new CAN_MSG(can_id, 0, R_Obj.StdOrExt, 2, data);

            return msg;
        }

        /// <summary>
        /// Builds a direct frame of length 8 whose payload holds the value in bits 63..48 and zeros
        /// elsewhere. Unlike CANRBUS_CreateWithOutTunel_Msg, the value is not byte-swapped here.
        /// </summary>
        public CAN_MSG CANRBUS_Create_Msg_WithoutTunnel(UInt32 deviceId, UInt32 cmdCode, UInt32 cluster, UInt32 addr, Int16 value)
        {
            UInt32 cluster_and_addr = addr + cluster;

            UInt32 can_id;

            can_id = CanRBus_Can_ID(deviceId, cmdCode, cluster_and_addr);

            // Casting through UInt16 first drops the sign. For example, -2 becomes 0xFFFE, and
            // after the shift the payload is 0xFFFE000000000000.
            UInt64 data = (UInt16)value;

            data <<= 48;

            CAN_MSG msg = new CAN_MSG(can_id, 0, R_Obj.StdOrExt, 8, data);

            return msg;
        }

        /// <summary>
        /// Queues a tunnel write frame regardless of TunnelFlag, using the parameter's Cluster +
        /// Addr. It returns that combined address, which is the same value encoded in the inner ID.
        /// </summary>
        public UInt32 CANRBUS_Send_Msg(UInt32 dev_id, UInt32 cmdCode, Parameter param, Int16 value)
        {
            UInt32 cluster_and_addr = param.Cluster + param.Addr;

            UInt32 can_id;

             can_id = CanRBus_Can_ID(dev_id, cmdCode, cluster_and_addr);

            UInt64 data;

            // Uses the same payload layout as the tunnel branch of CANRBUS_Create_Msg, with the
            // reversed inner ID in bits 63..32 and the value in bits 31..16. This frame also
            // passes 100 as a sixth constructor argument, which CANRBUS_Create_Msg does not.
            data = Reverse.Reverse32(can_id);
            data <<= 16;

            data |= (UInt16)(value & 0xFFFF);

            data <<= 16;

            CAN_MSG msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt, 6, data, 100);

            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);

            return cluster_and_addr;
        }

        /// <summary>
        /// Queues a direct write frame whose address is Cluster * 2 + Addr. For example, Cluster 3
        /// and Addr 5 give 11, where the other builders would use 8.
        /// </summary>
        public UInt32 CANRBUS_Send_Msg_WithoutTunnel(UInt32 dev_id, UInt32 cmdCode, Parameter param, Int16 value)
        {
            UInt32 cluster_and_addr = (uint)(param.Cluster * 2 + param.Addr);

            UInt32 can_id;

             can_id = CanRBus_Can_ID(dev_id, cmdCode, cluster_and_addr);

            UInt64 data;

            // A negative value sign-extends when cast to UInt64, but the 48-bit shift pushes those
            // extra bits out. For example, -2 becomes 0xFFFFFFFFFFFFFFFE and then
            // 0xFFFE000000000000.
            data = (UInt64)value;

            data <<= 48;

            CAN_MSG msg = new CAN_MSG(can_id, 0, R_Obj.StdOrExt, 2, data);

            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);

            return cluster_and_addr;
        }

        /// <summary>
        /// Queues raw bytes under CanId and returns 0, or returns -1 when R_Obj is null. Without
        /// tunneling the bytes go out as one frame, passing 1 where other builders pass
        /// R_Obj.StdOrExt. With tunneling they are wrapped and split into at most two tunnel
        /// frames.
        /// </summary>
        public Int32 CANRBUS_SendMsg(UInt32 CanId, byte[] TxData, UInt32 dataLen)
        {
            UInt32 data_len_once;

            Int32 ret = 0;

            R_TUNNEL_CANMSG tunnel = new R_TUNNEL_CANMSG();

            if (R_Obj !=null)
            {
                if (!R_Obj.TunnelFlag)
                {
                    CAN_MSG msg = new CAN_MSG(CanId, 0, 1, (byte)dataLen, TxData);

                    LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
                }
                else
                {
                    // Only the first 8 bytes of TxData are used as payload, so TxData must hold at
                    // least 8 bytes or Array.Copy throws.
                    byte[] TxData1 = new byte[8];

                    Array.Copy(TxData, 0, TxData1, 0, 8);
                    // The first tunnel frame carries at most R_Obj.DATA_LENGTH bytes, and its
                    // length is 4 plus that count.
                    data_len_once = DT.MIN(dataLen, (UInt32)R_Obj.DATA_LENGTH);

                    // tunnel is filled from TxData's bytes, then canId and the first data_len_once
                    // payload bytes are overwritten. Any other bytes keep what TxData held at
                    // those offsets.
                    tunnel = (R_TUNNEL_CANMSG)StructAndByteHandle.ByteToStruct(TxData, typeof(R_TUNNEL_CANMSG));

                    tunnel.canId = CanId;

                    Array.Copy(TxData1, 0, tunnel.data, 0, data_len_once);

                    TxData = StructAndByteHandle.StructToBytes(tunnel);

                    CAN_MSG msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt, (byte)(4 + data_len_once), TxData, TimeOut);

                    LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);

                    // Bytes beyond the first frame go into a second tunnel frame, copied from
                    // offset data_len_once. Example: DATA_LENGTH 4 and dataLen 8 give a first
                    // frame with bytes 0..3 and length 8, then a second with bytes 4..7 and length
                    // 8. The second frame gets no TimeOut argument.
                    if (data_len_once < dataLen)
                    {
                        Array.Copy(TxData1, data_len_once, tunnel.data, 0, dataLen - data_len_once);

                        TxData = StructAndByteHandle.StructToBytes(tunnel);

                        msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt, (byte)(4 + dataLen - data_len_once), TxData);
                        LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
                    }

                }
                return ret;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Queues TxData as one direct frame under CanId, with 0 as the extended-ID argument and
        /// the array length as the data length. It always returns 0.
        /// </summary>
        public Int32 CANRBUS_SendMsgWithOutTunnel(UInt32 CanId, byte[] TxData)
        {
            Int32 ret = 0;
            CAN_MSG msg = new CAN_MSG(CanId, 0, 0, (byte)(TxData.Length), TxData);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
            return ret;
        }

        /// <summary>
        /// Queues a copy of tx_msg rebuilt from its ID, extended flag, length and bytes, with the
        /// remote-frame argument forced to 0. The caller's object itself is not enqueued, and -1 is
        /// returned only for a null message.
        /// </summary>
        public Int32 TTE_SendMsg(CAN_MSG tx_msg)
        {
            Int32 ret = 0;

            if (tx_msg != null)
            {
                tx_msg = new CAN_MSG(tx_msg.ID, 0, tx_msg.ExternFlag, tx_msg.DataLen, tx_msg.ByteData);
                LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, tx_msg);

                return ret;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Sends a tunnel frame to the adjust register, taking the cluster from
        /// R_Cluster_From_DevId and the offset from the database entry "SlaveAdjust". It is always
        /// a tunnel frame of length 8, whatever TunnelFlag says.
        /// </summary>
        public void CANRBUS_Adjust(UInt32 dev_id, UInt32 cmdCode, ushort target_id, Int16 value)
        {
            UInt32 cluster = R_Cluster_From_DevId(dev_id);

            UInt32 cluster_and_addr = cluster + G.GetDbValue("SlaveAdjust");

            UInt32 can_id = CanRBus_Can_ID(dev_id, cmdCode, cluster_and_addr);

            UInt64 data;

            // Payload layout: bits 63..32 hold the reversed inner ID, bits 31..16 target_id, and
            // bits 15..0 value. Example: target_id 2 and value -5 put 0x0002FFFB in the low 32
            // bits.
            data = Reverse.Reverse32(can_id);
            data <<= 16;

            data |= (UInt16)(target_id & 0xFFFF);

            data <<= 16;

            data |= (UInt32)((UInt16)value & 0xFFFF);

            CAN_MSG msg;

                msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt, 8, data);
                LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);

        }

        /// <summary>
        /// Searches one device's stored debug frames for a header whose data frames have all
        /// arrived and returns that header's slot index, or -1 if none is complete. A device with
        /// no stored frames returns 0, not -1.
        /// </summary>
        private int R_Get_CompletedInfoIndex(UInt32 dev_id)
        {
            if (!debugRxFrames.ContainsKey(dev_id))
            {
                return 0;
            }

            Dictionary<UInt32, CAN_RBUS_DEBUS_RECV> dict = debugRxFrames[dev_id];

            int ret = -1;

            bool flag = false;

            foreach (var item in dict)
            {
                // Only header-flagged slots start a check; this loop passes over data-flagged and
                // invalidated slots.
                if (item.Value.FlagBuf == CANRBUS_DEBUG_HEADER_FLAG)
                {
                    ret = (int)item.Key;
                    UInt32 i = item.Key;
                    flag = true;

                    UInt32 count = 0;
                    bool temp_flag = true;
                    R_DEBUG_HEADER header = (R_DEBUG_HEADER)StructAndByteHandle.ByteToStruct(
                        dict[item.Key].MsgBuf, typeof(R_DEBUG_HEADER));

                    // pack_count is pack_length divided by DATA_LENGTH, rounded up. For example,
                    // pack_length 10 with DATA_LENGTH 4 gives 2 remainder 2, so 3 data frames are
                    // expected.
                    int pack_count = (int)(header.pack_length / R_Obj.DATA_LENGTH);

                    if (header.pack_length % R_Obj.DATA_LENGTH != 0)
                    {
                        pack_count += 1;
                    }

                    // Walks forward from the header slot, counting data-flagged slots. When the
                    // next slot is absent or not data-flagged, it jumps once to slot 0, so a
                    // sequence may continue from there; any further gap ends the walk with flag
                    // false. Example: a header at 5 with pack_count 3 needs slots 6, 7 and 8. A
                    // pack_length of 0 reports the header complete on the first pass.
                    do
                    {
                        i += 1;
                        if (dict.ContainsKey(i) && dict[i].FlagBuf == CANRBUS_DEBUG_DATA_FLAG)
                            count += 1;
                        else if (temp_flag && dict.ContainsKey(0x00) && dict[0x00].FlagBuf == CANRBUS_DEBUG_DATA_FLAG)
                        {
                            temp_flag = false;
                            i = 0x00;
                            count += 1;
                        }
                        else
                            flag = false;
                        //消息定长
                        if (count == pack_count)
                        {
                            flag = true;
                            break;
                        }
                        //消息变长
                        if (count > pack_count)
                        {
                            flag = true;
                            break;
                        }

                    } while (flag);
                }

                // Stops at the first complete header. An incomplete header leaves flag false, and
                // the search moves to the next entry.
                if (flag)
                {
                    break;
                }

            }
            return (flag) ? ret : -1;
        }

        /// <summary>
        /// Stores one received debug frame and returns R_Get_CompletedInfoIndex for its device.
        /// Bits 15..12 of the CAN ID give the flag and bits 11..0 the slot; for example, low ID
        /// bits 0x1005 give flag 0x1000 and slot 5.
        /// </summary>
        private int R_Store_One_Msg(CAN_MSG msg)
        {
            CAN_RBUS_DEBUS_RECV recv_msg = new CAN_RBUS_DEBUS_RECV();
            UInt32 debug_flag = (msg.ID & 0x0000F000);
            UInt32 header_index = msg.ID & 0x0FFF;
            UInt32 dev_id = Get_DevId_From_CanId(msg.ID);

            // Only the first DataLen bytes are kept, so each slot's MsgBuf length equals its
            // frame's data length.
            recv_msg.MsgBuf = new byte[msg.DataLen];
            Array.Copy(msg.ByteData, 0, recv_msg.MsgBuf, 0, msg.DataLen);
            recv_msg.FlagBuf = debug_flag;

            // A repeated slot is overwritten, so a resent frame replaces the older one instead of
            // adding a second entry.
            if (!debugRxFrames.ContainsKey(dev_id))
                debugRxFrames.Add(dev_id, new Dictionary<UInt32, CAN_RBUS_DEBUS_RECV>());
            if (!debugRxFrames[dev_id].ContainsKey(header_index))
                debugRxFrames[dev_id].Add(header_index, recv_msg);
            else
            {
                debugRxFrames[dev_id][header_index] = recv_msg;
            }

            return R_Get_CompletedInfoIndex(dev_id);
        }

        /// <summary>
        /// Joins the data frames that follow a completed header and returns them if the CRC
        /// matches, otherwise null. headerIndex must be a stored slot, as returned by
        /// R_Get_CompletedInfoIndex; slot flags are not checked again here.
        /// </summary>
        private byte[] R_Get_DebugData(UInt32 dev_id, int headerIndex)
        {
            if (!debugRxFrames.ContainsKey(dev_id))
            {
                return null;
            }

            UInt32 count , i;

            Dictionary<UInt32, CAN_RBUS_DEBUS_RECV> dict = debugRxFrames[dev_id];

            byte[] Data = new byte[0];

            R_DEBUG_HEADER header = (R_DEBUG_HEADER)StructAndByteHandle.ByteToStruct(dict[(UInt32)headerIndex].MsgBuf, typeof(R_DEBUG_HEADER));

            count = (UInt32)(header.pack_length / R_Obj.DATA_LENGTH);

            if (header.pack_length % R_Obj.DATA_LENGTH != 0)
            {
                count += 1;
            }

            i = (UInt32)(headerIndex + 1);

            // Uses the same walk and rounded-up count as R_Get_CompletedInfoIndex: it takes the
            // next slot, or slot 0 when the next one is missing.
            for (Int32 j = 0; j < count; j++)
            {
                if (dict.ContainsKey(i))
                {
                    Data = CSharpArray.MergerArray(Data, dict[i].MsgBuf);
                }
                else
                {
                    i = 0x0;
                    Data = CSharpArray.MergerArray(Data, dict[i].MsgBuf);
                }

                i += 1;
            }

            // The stored crc is byte-reversed relative to CRC.CRC_U16, the same way
            // CANRBUS_FawardDebugMsg writes it. Slots are invalidated only on a match. On a
            // mismatch they keep their flags, so the header still counts as complete.
            if (header.crc == Reverse.Reverse16(CRC.CRC_U16(Data,
                (byte)Data.Length)))
            {
                R_Clear_Dic(dev_id, (uint)headerIndex);
                return Data;
            }
            return null;
        }


        /// <summary>
        /// Marks a header slot and the data slots it covers with CANRBUS_DEBUG_INVALID_FLAG instead
        /// of removing them. R_Get_CompletedInfoIndex then no longer matches them, while
        /// R_Store_One_Msg can still overwrite those entries.
        /// </summary>
        private void R_Clear_Dic(UInt32 dev_id, UInt32 headerIndex)
        {

            if (!debugRxFrames.ContainsKey(dev_id))
            {
                return;
            }

            UInt32 count, i;

            Dictionary<UInt32, CAN_RBUS_DEBUS_RECV> dict = debugRxFrames[dev_id];

            R_DEBUG_HEADER header = (R_DEBUG_HEADER)StructAndByteHandle.ByteToStruct(
                dict[headerIndex].MsgBuf, typeof(R_DEBUG_HEADER));

            count = (UInt32)(header.pack_length / R_Obj.DATA_LENGTH);

            if (header.pack_length % R_Obj.DATA_LENGTH != 0)
            {
                count += 1;
            }

             i = headerIndex + 1;

            // Each entry is read, given the new flag and stored back into the dictionary.
            CAN_RBUS_DEBUS_RECV debug_recv = dict[headerIndex];
            debug_recv.FlagBuf = CANRBUS_DEBUG_INVALID_FLAG;
            dict[headerIndex] = debug_recv;

            // Uses the same slot walk and count as R_Get_DebugData, so the slots cleared are the
            // ones that were joined.
            for (Int32 j = 0; j < count; j++)
            {
                if (dict.ContainsKey(i))
                {
                    debug_recv = dict[i];
                    debug_recv.FlagBuf = CANRBUS_DEBUG_INVALID_FLAG;
                    dict[i] = debug_recv;

                }
                else
                {
                    i = 0x0;
                    debug_recv = dict[i];
                    debug_recv.FlagBuf = CANRBUS_DEBUG_INVALID_FLAG;
                    dict[i] = debug_recv;
                }

                i += 1;
            }

        }


        /// <summary>
        /// Sends buf as a header frame in slot 0 followed by data frames in slots 1, 2 and onward
        /// under the DEBUG command, each carrying at most DATA_LENGTH bytes. The header holds the
        /// length and the byte-reversed CRC-16 of buf, which is the layout R_Get_DebugData reads.
        /// Example: 10 bytes with DATA_LENGTH 4 give data frames 1, 2 and 3 carrying 4, 4 and 2
        /// bytes.
        /// </summary>
        public void CANRBUS_FawardDebugMsg(byte[] buf, UInt32 dev_id)
        {
            UInt32 id;
            UInt32 snd_len;
            UInt32 tunnel_addr;
            byte[] data = new byte[8];

            UInt32 buf_len = (UInt32)buf.Length;

            UInt32 i = 0;

            UInt16 indx = 0;
            tunnel_addr = dev_id;

            id = CanRBus_Can_ID(tunnel_addr, (uint)CMD_MODE.DEBUG, (UInt32)(indx | CANRBUS_DEBUG_HEADER_FLAG));

            if (!R_Obj.TunnelFlag)
            {
                // The header is built over 8 zero bytes, so fields not set below stay zero, and
                // its frame length is the marshalled header size.
                R_DEBUG_HEADER header = (R_DEBUG_HEADER)
                    StructAndByteHandle.ByteToStruct(data, typeof(R_DEBUG_HEADER));

                header.pack_length = (byte)buf_len;
                header.crc = CRC.CRC_U16(buf, (byte)buf_len);
                header.crc = Reverse.Reverse16(header.crc);

                data = StructAndByteHandle.StructToBytes(header);

                CAN_MSG msg = new CAN_MSG(id, 0, R_Obj.StdOrExt, (byte)Marshal.SizeOf(header), data);

                LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
            }
            else
            {
                // In tunnel mode the header goes inside tunnel_msg.data with reserve set to 0xcc,
                // and the frame length adds 4 to the header size.
                R_TUNNEL_CANMSG tunnel_msg = (R_TUNNEL_CANMSG)
                    StructAndByteHandle.ByteToStruct(data, typeof(R_TUNNEL_CANMSG));

                tunnel_msg.canId = id;

                CANRBUS_DEBUG_TUNEL_MSG_HEADER header = (CANRBUS_DEBUG_TUNEL_MSG_HEADER)
                                StructAndByteHandle.ByteToStruct(tunnel_msg.data, typeof(CANRBUS_DEBUG_TUNEL_MSG_HEADER));

                header.reserve = 0xcc;
                header.crc = CRC.CRC_U16(buf, (byte)buf_len);
                header.crc = Reverse.Reverse16(header.crc);
                header.pack_length = (byte)buf_len;

                tunnel_msg.data = StructAndByteHandle.StructToBytes(header);

                data = StructAndByteHandle.StructToBytes(tunnel_msg);

                CAN_MSG msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt,
                           (byte)(Marshal.SizeOf(header) + 4), data);

                LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);


            }

            // An empty buf sends only the header frame, with pack_length 0.
            while (buf_len != 0)
            {
                indx += 1;

                id = CanRBus_Can_ID(tunnel_addr, (uint)CMD_MODE.DEBUG, (UInt32)(indx | CANRBUS_DEBUG_DATA_FLAG));

                // snd_len is the smaller of DATA_LENGTH and the bytes left. Both i and buf_len
                // move by snd_len, so the loop ends exactly when every byte has been sent.
                snd_len = (UInt32)DT.MIN((int)R_Obj.DATA_LENGTH, (int)(buf_len));

                if (!R_Obj.TunnelFlag)
                {
                    data = new byte[8];
                    Array.Copy(buf, i, data, 0, snd_len);

                    CAN_MSG msg = new CAN_MSG(id, 0, R_Obj.StdOrExt, (byte)snd_len, data);

                    LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
                }
                else
                {
                    R_TUNNEL_CANMSG tunnel_msg = (R_TUNNEL_CANMSG)
                    StructAndByteHandle.ByteToStruct(data, typeof(R_TUNNEL_CANMSG));

                    tunnel_msg.canId = id;
                    // The tunnel payload buffer is 4 bytes, so in tunnel mode DATA_LENGTH must not
                    // exceed 4 or Array.Copy throws.
                    tunnel_msg.data = new byte[4];

                    Array.Copy(buf, i, tunnel_msg.data, 0, snd_len);

                    data = StructAndByteHandle.StructToBytes(tunnel_msg);

                    CAN_MSG msg = new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, R_Obj.StdOrExt,
                             (byte)(snd_len + 4), data);

                    LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);


                }

                i += snd_len;
                buf_len -= snd_len;
            }


        }

        /// <summary>
        /// Received error-code frames are only queued here; GetItem_From_ErrorCodeFifo takes them
        /// out.
        /// </summary>
        private void ERROR_CODE_Process_Msg(CAN_MSG msg)
        {
            LOCK_QUEUE.ENQUEUE(ref ErrorCodeFifo, msg);
        }

        /// <summary>
        /// Returns the oldest queued error-code frame, or null when the queue is missing or empty.
        /// Any exception during the dequeue also yields null.
        /// </summary>
        public CAN_MSG GetItem_From_ErrorCodeFifo()
        {
            CAN_MSG msg = null;
            try
            {
                if ((ErrorCodeFifo != null) && (ErrorCodeFifo.Count > 0))
                {
                    msg = LOCK_QUEUE.DEQUEUE(ref ErrorCodeFifo);
                }
            }
            catch
            {

            }
            return msg;
        }

        /// <summary>
        /// Prepends a transfer header to a flash command body and returns header plus body. As a
        /// side effect it sets the dev_id field from FlashDataClass, which the flash senders read
        /// right after this call when forwarding over CAN, so this call must come first.
        /// </summary>
        public byte[] FlashSendMsgJoint(byte[] msgbuf, ushort msgBufLen)
        {

            TRANSFER_HEADER_STRU _msgHeader = new TRANSFER_HEADER_STRU();

            _msgHeader.headId = 0xffff;
            _msgHeader.msgCrc = 0;

            _msgHeader.msgType = (UInt16)TRANSFER_TYPE.TO_FLASH_DATA;
            // msgLen counts header and body. If the header marshals to 12 bytes, as
            // ReceiveFlashInfoProcess assumes for received frames, a 10-byte body gives 22.
            _msgHeader.msgLen = (UInt16)(Marshal.SizeOf(_msgHeader) + msgBufLen);
            // When DEBUG_MODE is 0, the hardware ID comes from the cluster and slave IDs. Any
            // other value uses the three level IDs with devLevel, and dev_id becomes level2_id.
            if (G.DEBUG_MODE == 0)
            {
                _msgHeader.cmdHwId = Debug_GetHwId((uint)FlashDataClass.Data.cluster_id, (uint)FlashDataClass.Data.slave_id, false);
                dev_id = FlashDataClass.Data.dev_id;
            }
            else
            {
                _msgHeader.cmdHwId = Debug_GetHwId((int)FlashDataClass.Data.level1_id, (int)FlashDataClass.Data.level2_id, 
                    (int)FlashDataClass.Data.level3_id,this.devLevel, 7);
                dev_id = FlashDataClass.Data.level2_id;
            }
            byte[] msgHeader = StructAndByteHandle.StructToBytes(_msgHeader);
            byte[] temp = CSharpArray.MergerArray(msgHeader, msgbuf);

            // The CRC is computed over header and body with msgCrc still 0, then the header is
            // serialised again with the CRC filled in. ReceiveFlashInfoProcess mirrors this by
            // zeroing two header bytes before recomputing.
            _msgHeader.msgCrc = Reverse.BIG_ENDIAN_TO_HOST_16(CRC.CRC_XOR_U16 (temp, (byte)temp.Length));

            msgHeader = StructAndByteHandle.StructToBytes(_msgHeader);
             temp = CSharpArray.MergerArray(msgHeader, msgbuf);

            return temp;
        }



        /// <summary>
        /// Requests the log summary covering startTime to endTime. Body byte 0 is dataLogo 0, which
        /// ReceiveFlashInfoProcess expects back while the state is READ_BY_TIME.
        /// </summary>
        public void FlashTimeCommandSend(UInt32 startTime, UInt32 endTime)
        {
            SEND_READ_OF_TIME_COMMAND sendFlashReadTime = new SEND_READ_OF_TIME_COMMAND();

            sendFlashReadTime.dataLogo = 0;
            sendFlashReadTime.startTime = startTime;
            sendFlashReadTime.endTime = endTime;
            // The body CRC is computed with the CRC field at 0, then the body is serialised again
            // with the result.
            sendFlashReadTime.CRC = 0;

            byte[] sendBuf = StructAndByteHandle.StructToBytes(sendFlashReadTime);
            sendFlashReadTime.CRC = Reverse.BIG_ENDIAN_TO_HOST_16(CRC.CRC_XOR_U16(sendBuf, (uint)sendBuf.Length));

            sendBuf = StructAndByteHandle.StructToBytes(sendFlashReadTime);

            byte[] FlashMsg = FlashSendMsgJoint(sendBuf, (ushort)sendBuf.Length);

            // Over UART the reply is read synchronously and parsed at once, waiting
            // sendOneByteWaitTime for each byte of the expected header plus summary reply. Over
            // CAN the command goes out as a debug transfer to dev_id, and no reply is handled
            // here.
            if (FlashDataClass.Data.comPortType == COMM_PORT_TYPE.UART_TYPE)
            {
                int waitTime = (int)(comm.sendOneByteWaitTime * (Marshal.SizeOf(typeof(TRANSFER_HEADER_STRU)) + Marshal.SizeOf(typeof(RECEIVE_FLASH_MAIN_COMMAND))));

                byte[] buf = TxRx(FlashMsg, waitTime);
                ReceiveFlashInfoProcess(buf);
            }
            else
            {
                CANRBUS_FawardDebugMsg(FlashMsg, dev_id);
            }
        }

        /// <summary>
        /// Requests one stored record by index, tagged with dataLogo 1 to match the READ_BY_INDEX
        /// branch of ReceiveFlashInfoProcess.
        /// </summary>
        public void FlashReadCommandSend(ushort readIndex)
        {
            SEND_READ_COMMAND sendFlashInfo = new SEND_READ_COMMAND();

            sendFlashInfo.dataLogo = 1;
            sendFlashInfo.readIndex = readIndex;
            sendFlashInfo.CRC = 0;

            byte[] sendbuf = StructAndByteHandle.StructToBytes(sendFlashInfo);
            // The CRC length comes from a fresh serialisation of the same struct, which has the
            // same size as sendbuf.
            sendFlashInfo.CRC = Reverse.BIG_ENDIAN_TO_HOST_16(CRC.CRC_XOR_U16(sendbuf, (uint)StructAndByteHandle.StructToBytes(sendFlashInfo).Length));

             sendbuf = StructAndByteHandle.StructToBytes(sendFlashInfo);

            byte[] FlashMsg = FlashSendMsgJoint(sendbuf, (ushort)sendbuf .Length);
            if (FlashDataClass.Data.comPortType == COMM_PORT_TYPE.UART_TYPE)
            {
                // The UART wait allows 259 byte-times for the reply.
                int waitTime = (int)(comm.sendOneByteWaitTime * 259f);

                byte [] buf;

                buf = TxRx(FlashMsg, waitTime);

                ReceiveFlashInfoProcess(buf);
            }
            else
            {

                CANRBUS_FawardDebugMsg(FlashMsg, dev_id);

            }
        }

        /// <summary>
        /// Requests the index of the last saved record, tagged with dataLogo 2 to match the
        /// READ_CUR_INDEX branch of ReceiveFlashInfoProcess.
        /// </summary>
        public void FlashReadLastSaveIndexComndSend()
        {
            SEND_LAST_SAVE_INDEX_COMMAND sendFlashReadIndex = new SEND_LAST_SAVE_INDEX_COMMAND();

            sendFlashReadIndex.dataLogo = 2;
            sendFlashReadIndex.reserve = 0;
            sendFlashReadIndex.CRC = 0;

            byte[] sendBuf = StructAndByteHandle.StructToBytes(sendFlashReadIndex);

            sendFlashReadIndex.CRC = Reverse.BIG_ENDIAN_TO_HOST_16(CRC.CRC_XOR_U16(sendBuf, (uint)sendBuf.Length));

            sendBuf = StructAndByteHandle.StructToBytes(sendFlashReadIndex);

            byte[] FlashMsg = FlashSendMsgJoint(sendBuf, (ushort)sendBuf.Length);

            if (FlashDataClass.Data.comPortType == COMM_PORT_TYPE.UART_TYPE)
            {
                int waitTime = (int)(comm.sendOneByteWaitTime * (Marshal.SizeOf(typeof(TRANSFER_HEADER_STRU)) + Marshal.SizeOf(typeof(RECEIVE_LAST_SAVE_INDEX_COMMAND))));

                byte[] buf = TxRx(FlashMsg, waitTime);

                // An empty UART reply is filtered here as well, although ReceiveFlashInfoProcess
                // also returns on null or short input.
                if (buf != null && buf.Length > 0)
                {
                    ReceiveFlashInfoProcess(buf);
                }

            }
            else
            {
                CANRBUS_FawardDebugMsg(FlashMsg, dev_id);
            }
        }

        /// <summary>
        /// Runs on the thread that readLastSaveIndexStart creates and stores in RxUartMsgThread.
        /// After sending, it aborts that thread, so the thread ends itself.
        /// </summary>
        private void ReadLastSaveIndexProcess()
        {
            FlashReadLastSaveIndexComndSend();
            RxUartMsgThread.Abort();
        }

        /// <summary>
        /// Starts the last-index request on a new thread and keeps it in RxUartMsgThread, which
        /// ReadLastSaveIndexProcess aborts when done.
        /// </summary>
        public void readLastSaveIndexStart()
        {
            RxUartMsgThread = new Thread(ReadLastSaveIndexProcess);
            RxUartMsgThread.Start();
        }
        ////读第一条返回，获取所有缓存状态
        public void ReceiveFlashMainInfo(TRANFERS_MSG_STRU receiveMsg)
        {
            // Parses the whole body, including the tag byte at offset 0, as the summary struct. It
            // then sets receiveFlashAmountFlag to show the summary has arrived.
            if (receiveMsg.msgBuffer == null)
                return;

            FlashDataClass.Data.flashMainInfo = (RECEIVE_FLASH_MAIN_COMMAND)(StructAndByteHandle.ByteToStruct(receiveMsg.msgBuffer, typeof(RECEIVE_FLASH_MAIN_COMMAND)));

            

            FlashDataClass.Data.receiveFlashAmountFlag = true;
        }
        public void ReceiveIndexFlashInfo(TRANFERS_MSG_STRU receiveMsg)
        {
            uint indexShift;

            // The index is taken from body bytes 1..4, little-endian.
            indexShift = ((uint)receiveMsg.msgBuffer[4] << 24) | ((uint)receiveMsg.msgBuffer[3] << 16 | (uint)receiveMsg.msgBuffer[2] << 8 | (uint)receiveMsg.msgBuffer[1]);


            // The record is kept only when the index modulo FLASH_MAX_SAVE_AMOUNT equals the
            // requested readIndex. Other indexes are ignored unless they are 0xffffffff. Example:
            // body bytes 01 05 00 00 00 give index 5.
            if ((indexShift % FLASH_MAX_SAVE_AMOUNT) ==FlashDataClass.Data.readIndex)
            {
                //空白缓存补0xff
                byte[] flashReceiveBuf = new byte[256];

                // The record buffer is padded to 256 bytes with 0xff, so a short body still yields
                // a full-size record.
                for (uint i = 0; i < 256; i++)
                {
                    flashReceiveBuf[i] = 0xff;
                }

                // Everything after the tag byte is copied, including the two trailing CRC bytes,
                // so a body longer than 257 bytes makes Array.Copy throw.
                Array.Copy(receiveMsg.msgBuffer, 1, flashReceiveBuf, 0, receiveMsg.msgBuffer.Length - 1);

               

                // Records are appended to flashData in arrival order, and receiveOneFlashDataFlag
                // marks readIndex as received.
                FlashDataClass.Data.flashData = CSharpArray.MergerArray(FlashDataClass.Data.flashData, flashReceiveBuf);

                FlashDataClass.Data.receiveOneFlashDataFlag[FlashDataClass.Data.readIndex] = true;
            }

            else if (indexShift == 0xffffffff)
            {
                // This branch sets indexOverSave and shows a message to the user.
                FlashDataClass.Data.indexOverSave = true;
                ShowMessage("读取索引超过flash当前存储的最大索引");
            }
        }

        public void ReceiveLastSaveIndexInfoProcess(TRANFERS_MSG_STRU receiveMsg)
        {
            if (receiveMsg.msgBuffer == null)
                return;

            // Parses the body as the last-index struct, sets lastIndexReceiveFlag and stores the
            // index as decimal text in lastSaveIndexAdd.
            RECEIVE_LAST_SAVE_INDEX_COMMAND receive = (RECEIVE_LAST_SAVE_INDEX_COMMAND)(StructAndByteHandle.ByteToStruct(receiveMsg.msgBuffer, typeof(RECEIVE_LAST_SAVE_INDEX_COMMAND)));

            FlashDataClass.Data.lastIndexReceiveFlag = true;//收到最新index的flag

            FlashDataClass.Data.lastSaveIndexAdd = receive.lastSaveIndex.ToString();

        }

        /// <summary>
        /// Checks and dispatches one flash reply. The first 12 bytes are the transfer header; in
        /// the body that follows, byte 0 is the command tag and the last two bytes hold a body CRC.
        /// Input of 12 bytes or fewer is ignored, and the parsed result is kept in the receiveMsg
        /// field.
        /// </summary>
        public void ReceiveFlashInfoProcess(byte[] debug_data)
        {
            if(debug_data == null || debug_data.Length <= 12)
                return;

            //分离校验头和后面的数据
            byte[] head = new byte[12];
            Array.Copy(debug_data, 0, head, 0,12);

            receiveMsg.header = (TRANSFER_HEADER_STRU)StructAndByteHandle.ByteToStruct(head, typeof(TRANSFER_HEADER_STRU));
            receiveMsg.msgBuffer = new byte[debug_data.Length - 12];
            Array.Copy(debug_data, 12, receiveMsg.msgBuffer, 0,debug_data.Length- 12);

            // Zeroing bytes 2 and 3 recreates the frame as it was when its header CRC was
            // computed. The caller's array is changed in place, after the header has already been
            // parsed from it.
            debug_data[2] = 0;
            debug_data[3] = 0;

            //CRC包头校验的是整个收到的报文，crc域填0；body校验是body域中校验
            ushort crcNumber2 = (ushort)(receiveMsg.msgBuffer[receiveMsg.msgBuffer.Length - 1] << 8 |
                receiveMsg.msgBuffer[receiveMsg.msgBuffer.Length - 2]);

            // The frame is dropped only when both checks fail: the header CRC over the whole frame
            // and the body CRC over the body minus its last two bytes. The body CRC is read low
            // byte first, so trailing bytes 34 12 give 0x1234.
            if ((receiveMsg.header.msgCrc != Reverse.Reverse16(CRC.CRC_XOR_U16(debug_data, (uint)debug_data.Length))) 
                && (crcNumber2 != Reverse.Reverse16(CRC.CRC_XOR_U16(receiveMsg.msgBuffer, (byte)(receiveMsg.msgBuffer.Length - 2)))))
            {
                return;
            }

            // A reply is handled only when its tag matches the current flashReadState: 0 with
            // READ_BY_TIME, 1 with READ_BY_INDEX, or 2 with READ_CUR_INDEX. Any other pair is
            // ignored.
            if (FlashDataClass.Data.flashReadState == FLASH_STATE.READ_BY_TIME && receiveMsg.msgBuffer[0] == 0)
            {
                ReceiveFlashMainInfo(receiveMsg);
            }
            else if (FlashDataClass.Data.flashReadState == FLASH_STATE.READ_BY_INDEX && receiveMsg.msgBuffer[0] == 1)
                ReceiveIndexFlashInfo(receiveMsg);
            else if (FlashDataClass.Data.flashReadState == FLASH_STATE.READ_CUR_INDEX && receiveMsg.msgBuffer[0] == 2)
                ReceiveLastSaveIndexInfoProcess(receiveMsg);

        }

        /// <summary>
        /// Records a BMU registration from the low 32 bits of Data, which hold the BMU ID in bits
        /// 31..24, then hardware object, hardware sub-version and protocol version. Example:
        /// 0x03010205 gives BMU 3, object 1, sub 2, protocol 5. Create_Bmu_Data runs before the
        /// dictionary is indexed.
        /// </summary>
        private RETURN KD_Process_BmuReg(CAN_MSG rx_msg)
        {
            int bmu_id = (int)((rx_msg.Data >> 24) & 0xFF);
            byte VerHrdObj = (byte)((rx_msg.Data >> 16) & 0xFF);
            byte VerHrdSub = (byte)((rx_msg.Data >> 8) & 0xFF);
            byte protocol_version = (byte)(rx_msg.Data & 0xFF);
            DataApi.Create_Bmu_Data(bmu_id);
            DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareObj = VerHrdObj;
            DataApi.Dict_Bmu_Data[bmu_id].VersionHardwareSub = VerHrdSub;
            DataApi.Dict_Bmu_Data[bmu_id].Protocol_Version = protocol_version;
            //纯盖板给从机发广播 FC 01#02，给每个从机回复从机注册
            if (G.SOFTWARE != "BOOT")
            {
                // Outside BOOT the frame is echoed on ID 0x111 with the same flags and length. The
                // mask clears bits 23..8, so the addition acts as an OR, putting the BMU ID in
                // bits 23..16 and 0xFF in bits 15..8. Example: BMU 3 adds 0x03FF00.
                CAN_MSG tx_msg = new CAN_MSG(0x111, rx_msg.RemoteFlag, rx_msg.ExternFlag, rx_msg.DataLen, rx_msg.Data);
                tx_msg.Data &= 0xFFFFFFFFFF0000FF;
                tx_msg.Data += (ulong)(bmu_id << 16) + 0xFF00;
                LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, tx_msg);
            }
            return RETURN._OK;
        }


        /// <summary>
        /// Scales the raw value by 1/10 and subtracts 40, so 650 gives 25.0. A set bit 15 returns
        /// decimal.MaxValue as a marker instead.
        /// </summary>
        private decimal get_decimal_temp(UInt16 temp)
        {
            decimal value = decimal.MaxValue;

            if ((temp & 0x8000) == 0)
            {
                value = (decimal)temp / 10 - 40;
            }
            return value;
        }

        /// <summary>
        /// Scales by 1/20 and subtracts 1600, so 32000 maps to 0, 32100 to 5, 0 to -1600 and 65535
        /// to 1676.75.
        /// </summary>
        private decimal get_decimal_current(UInt16 current)
        {
            decimal value;

            value = (decimal)current / 20 - 1600;

            return value;
        }

        /// <summary>
        /// Scales by 0.1 through float and double arithmetic before converting to decimal; for
        /// example, 1234 gives 123.4.
        /// </summary>
        private decimal get_decimal_AH(UInt32 ah)
        {
            decimal value;

            value = (decimal)((float)ah * 0.1);

            return value;
        }


        /// <summary>
        /// Routes a received BMU frame by the ID bits under CANID_MASK, shifted down 8. Every type
        /// except the communication test must carry an address no greater than
        /// SLAVE_BOARD_MAX_NUMBER in the LECU_ADDRES_MASK bits, or _ERROR is returned before
        /// dispatch.
        /// </summary>
        public RETURN KD_Process_RxBmuMsg(CAN_MSG rx_msg)
        {
            UInt32 msg_type;

            msg_type = (UInt32)(((rx_msg.ID & CANID_MASK) >> 8));

            //通讯测试不要求地址是否在范围内
            if (msg_type != (uint)CAN_MSG_FROM_SERVER.BMU_COMM_TEST_RX)
            {
                UInt32 addr = (rx_msg.ID & LECU_ADDRES_MASK);

                if (addr > SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER)
                {
                    return RETURN._ERROR;
                }
            }

            switch (msg_type)
            {
                //检查通讯状态的类型
                case (uint)CAN_MSG_FROM_SERVER.BMU_COMM_TEST_RX:
                    {
                        // The communication-test type is accepted only for the exact ID 0x110,
                        // which is handled as a BMU registration.
                        if (0x110 == rx_msg.ID)
                            return (KD_Process_BmuReg(rx_msg));

                        return RETURN._ERROR;
                    }

                //获汇总信息（1型消息）
                case (UInt32)CAN_MSG_FROM_SERVER.BMU_TO_TOTAL_GENERAL_INFO_RX:
                    {
                        return (KD_Process_RxMsgGeneralInfo(rx_msg));
                    }

                //获取详细信息（1型消息）
                case (UInt32)CAN_MSG_FROM_SERVER.BMU_TO_TOTAL_DETAIL_INFO_RX:
                    {
                        return (KD_Process_RxMsgTotalDetail(rx_msg));
                    }

                //获取harvard系统配置信息（单条信息，但是为地址类型消息）：
                case (UInt32)CAN_MSG_FROM_SERVER.BMU_SYSTEM_CONFIG_RX:
                    {
                        return (KD_Process_RxMsgTotalConfig(rx_msg));
                    }
                //获取 多电压校正  充电电流 信息
                case (uint)CAN_MSG_FROM_SERVER.BMU_CHARGING_CURRENT_RX:
                    {
                        return (KD_Process_RxMsgChargingCurrent(rx_msg));
                    }
                default:
                    {
                        return RETURN._ERROR;
                    }
            }

        }

        /// <summary>
        /// Byte 0 selects the general-info handler, and an unknown sub-type gives _ERROR.
        /// </summary>
        private RETURN KD_Process_RxMsgGeneralInfo(CAN_MSG rx_msg)
        {
            UInt32 dataType = rx_msg.ByteData[0];

            switch (dataType)
            {
                case (uint)KD_BMM_ONE.SOC_VOL:
                    {
                        return (KD_Process_RxMsgGeneralInfo_SocVol(rx_msg));
                    }
                case (uint)KD_BMM_ONE.VOL_GENERAL:
                    {
                        return KD_Process_RxMsgGeneralInfo_VolGeneral(rx_msg);
                    }
                case (uint)KD_BMM_ONE.TEMP_GENERAL:
                    {
                        return KD_Process_RxMsgGeneralInfo_TempGeneral(rx_msg);
                    }
                case (uint)KD_BMM_ONE.AVERAGE_INFO:
                    {
                        return KD_Process_RxMsgGeneralInfo_AverageInfo(rx_msg);
                    }
                case (uint)KD_BMM_ONE.WARN_INFO:
                    {
                        return KD_Process_RxMsgGeneralInfo_WarnInfo(rx_msg);
                    }
                case (uint)KD_BMM_ONE.BALANCE_STATUS:
                    {
                        return KD_Process_RxMsgGeneralInfo_BalanceStatus(rx_msg);
                    }

                case (uint)KD_BMM_ONE.BALANCE_SWITCH:
                    {
                        return KD_Process_RxMsgGeneralInfo_BalanceSwitch(rx_msg);
                    }
                case (uint)KD_BMM_ONE.CURRENT_INFO:
                    {
                        return KD_Process_RxMsgGeneralInfo_CurrentInfo(rx_msg);
                    }
                case (uint)KD_BMM_ONE.PASSIVEBALANCE_INFO:
                    {
                        return KD_Process_RxMsgGeneralInfo_PassiveBalanceInfo(rx_msg);
                    }
                default:
                    {
                        return RETURN._ERROR;
                    }
            }
        }

        /// <summary>
        /// Adds bmu_id to a '#'-separated list only if it is absent, ignoring empty pieces.
        /// Example: "" with 3 becomes "#3", and "#3#7" with 7 stays the same. Matching is on exact
        /// decimal text.
        /// </summary>
        private void Insert_BmuId(int bmu_id, ref string allBmuId)
        {
            bool flag = false;
            string strbmuid = bmu_id.ToString();

            string[] split_ids = allBmuId.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < split_ids.Length; i++)
            {
                if (split_ids[i] == strbmuid)
                {
                    flag = true;
                    break;
                }
            }
            if (flag == false)
            {
                allBmuId += ("#" + strbmuid);
            }
        }

        /// <summary>
        /// The BMU ID is the low 8 bits of the CAN ID. It is added to All_Bmu_Ids before the range
        /// check, so even a frame with an unknown area records its ID.
        /// </summary>
        private RETURN KD_Process_RxMsgTotalDetail(CAN_MSG rx_msg)
        {
            int bmuId = (int)(rx_msg.ID & 0xFF);
            Insert_BmuId(bmuId, ref this.All_Bmu_Ids);

            if (G.SOFTWARE == "TTE_CAR_SLAVE_V35" || G.SOFTWARE == "TTE_CAR_SLAVE_V36")
            {
                SLAVE_GLOBAL_INFO.present_BmuId = bmuId;
            }


            // Byte 0 selects the handler: 1-100 go to _Vol, 101 to _EspTemp, 102-201 to _Temp,
            // 202/204 to PassBalanceSwitch, 203/205 to PassBalanceState and 206-215 to
            // PassBalanceTemp. A value of 0 or anything above 215 gives _ERROR.
            UInt32 dataArea = rx_msg.ByteData[0];
            if (1 <= dataArea && dataArea <= 100)
            {
                return KD_Process_RxMsgTotalDetail_Vol(rx_msg);
            }
            else if (dataArea == 101)
            {
                return KD_Process_RxMsgTotalDetail_EspTemp(rx_msg);
            }
            else if (102 <= dataArea && dataArea <= 201)
            {
                return KD_Process_RxMsgTotalDetail_Temp(rx_msg);
            }
            else if (dataArea == 202 || dataArea == 204)
            {
                return KD_Process_RcMsgTotalDetail_PassBalanceSwitch(rx_msg);
            }
            else if (dataArea == 203 || dataArea == 205)
            {
                return KD_Process_RcMsgTotalDetail_PassBalanceState(rx_msg);
            }
            else if (206 <= dataArea && dataArea <= 215)
            {
                return KD_Process_RcMsgTotalDetail_PassBalanceTemp(rx_msg);
            }
            return RETURN._ERROR;



        }

        /// <summary>
        /// Byte 0 selects the configuration handler, and an unknown sub-type gives _ERROR.
        /// </summary>
        private RETURN KD_Process_RxMsgTotalConfig(CAN_MSG rx_msg)
        {
            UInt32 dataType = rx_msg.ByteData[0];

            switch (dataType)
            {
                case (uint)KD_BMM_THREE.CONFIG_VERSIONINFO:
                    {
                        return (KD_Process_RxMsgTotalConfig_VersionInfo(rx_msg));
                    }
                case (uint)KD_BMM_THREE.CONFIG_SOC:
                    {
                        return (KD_Process_RxMsgTotalConfig_SocParameter(rx_msg));
                    }
                case (uint)KD_BMM_THREE.CONFIG_CHARGING_STRATEGY:
                    {
                        return (KD_Process_RxMsgTotalConfig_ChargingStrategy(rx_msg));
                    }
                case (uint)KD_BMM_THREE.CONFIG_CHARGING_PARA:
                    {
                        return (KD_Process_RxMsgTotalConfig_ChargeingParameter(rx_msg));
                    }
                case (uint)KD_BMM_THREE.CONFIG_VERSIONINFOMATION:
                    {
                        return (KD_Process_RxMsgTotalConfig_VersionInfomation(rx_msg));
                    }
                default:
                    {
                        return RETURN._ERROR;
                    }
            }
        }

        /// <summary>
        /// Only CHARGING_INFORMATION has a handler, and its result is discarded. This method
        /// returns _OK for every sub-type, including unknown ones.
        /// </summary>
        private RETURN KD_Process_RxMsgChargingCurrent(CAN_MSG rx_msg)
        {
            UInt32 dataType = rx_msg.ByteData[0];

            switch (dataType)
            {
                case (uint)KD_BMM_FIVE.CHARGING_INFORMATION:
                    {
                        KD_Process_RxMsgChargingCurrent_Information(rx_msg);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return RETURN._OK;
        }
    }
}
