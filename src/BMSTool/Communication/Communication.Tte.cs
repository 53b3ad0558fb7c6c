/*
 * Handles the CAN traffic of temperature plates and of the TTE test equipment. Incoming frames are
 * decoded into the shared DataApiClass.DataApi store and TTEClass.Data. Outgoing frames are built
 * and either placed on CanTxCfgFifo or passed to CANRBUS_SendMsg. Temperature-plate frames go
 * through TempPlate_ProtocolMsg: a non-reply frame registers the plate and its sample count, then
 * reply frames fill that plate's sample slots three at a time. TTE frames are routed by
 * TTE_Process_Msg on the mode in byte 0 to per-mode decoders. The four statistic methods scan
 * per-module BMU data for the extreme cell and pole temperatures and the module that holds each
 * one.
 */
using System;
using System.Linq;
using System.Windows.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using BMSTool;

namespace BMSTool.Communication
{
    public partial class Communication
    {
        #region 电池ID

        /// <summary>
        /// Returns the key of the module with the highest MaxSingleTemp and writes that reading
        /// into maxTemp. It returns 0 when no module has a value, and 1 with "140.0" when every
        /// value present equals 140. Example: dict {5: 30, 7: 140, 9: 42} keeps {5: 30, 9: 42},
        /// finds 42 and returns 9. slaveIdArr must be in the same order as dict and at least as
        /// long.
        /// </summary>
        private int MaxTempStatistic(Dictionary<int, BMU_DATA> dict, int[] slaveIdArr, ref Variable<string> maxTemp)
        {
            // Holds only the readings that are not 140, keyed by module. Its Keys and Values
            // arrays are taken in matching order, so a maximum found in Values maps back to the
            // key at the same index.
            Dictionary<int, decimal> maxTempStatisDict = new Dictionary<int, decimal>();
            // This array is indexed by dictionary position, like slaveIdArr; a module skipped for
            // null keeps 0.
            decimal[] tempMax = null;

            // Counts dictionary positions, not stored readings, so it also advances for skipped
            // modules to stay aligned with slaveIdArr.
            int i = 0;
            foreach (var item in dict)
            {
                if (item.Value.MaxSingleTemp == null || item.Value.MaxSingleTemp.Value == null)
                {
                    i++;
                    continue;
                }
                // Allocated on the first module with a value, so it stays null exactly when no
                // module reported anything; the check after the loop relies on that.
                if (tempMax == null)
                    tempMax = new decimal[dict.Count];
                tempMax[i] = Convert.ToDecimal(item.Value.MaxSingleTemp.Value);

                if (tempMax[i] != 140)
                    maxTempStatisDict.Add(item.Key, tempMax[i]);
                i++;
            }

            if (tempMax == null)
                return 0;

            decimal[] staArr = maxTempStatisDict.Values.ToArray();
            int[] slaveIdArray = maxTempStatisDict.Keys.ToArray();
            if (staArr == null || staArr.Length <= 0)
            {
                maxTemp.Value = "140.0";
                return 1;
            }

            // Taken when at least one module read exactly 140 and every other reading is -40 or
            // lower. The result is then reported as 140.0 with an id looked up in slaveIdArr.
            if (tempMax.Contains(Convert.ToDecimal(140)) && staArr.Max() <= -40)
            {
                maxTemp.Value = "140.0";
                return slaveIdArr[Array.IndexOf(tempMax, 140)];
            }

            // Normal case: the largest kept reading, and the key stored at the same position as
            // its first occurrence.
            decimal temp = staArr.Max();
            maxTemp.Value = temp.ToString();
            return slaveIdArray[Array.IndexOf(staArr, temp)];
        }

        /// <summary>
        /// Mirror of MaxTempStatistic for MinSingleTemp. It excludes readings equal to -40 and
        /// returns the key of the module with the lowest remaining value. It returns 0 when no
        /// module has a value, and 1 with "-40.0" when all values present equal -40. Example: {2:
        /// -40, 3: 18, 4: 11} keeps {3: 18, 4: 11} and returns 4 with "11".
        /// </summary>
        private int MinTempStatistic(Dictionary<int, BMU_DATA> dict, int[] slaveIdArr, ref Variable<string> minTemp)
        {
            Dictionary<int, decimal> minTempStatisDict = new Dictionary<int, decimal>();
            decimal[] tempMin = null;
            int i = 0;

            foreach (var item in dict)
            {
                if (item.Value.MinSingleTemp == null || item.Value.MinSingleTemp.Value == null)
                {
                    i++;
                    continue;
                }
                if (tempMin == null)
                    tempMin = new decimal[dict.Count];
                tempMin[i] = Convert.ToDecimal(item.Value.MinSingleTemp.Value);

                if (tempMin[i] != -40)
                    minTempStatisDict.Add(item.Key, tempMin[i]);
                i++;
            }

            if (tempMin == null)
                return 0;

            decimal[] staArr = minTempStatisDict.Values.ToArray();
            int[] slaveIdArray = minTempStatisDict.Keys.ToArray();

            if (staArr == null || staArr.Length <= 0)
            {
                minTemp.Value = "-40.0";
                return 1;
            }

            // Taken when some module read exactly -40 and all other readings are 140 or higher.
            if (tempMin.Contains(Convert.ToDecimal(-40)) && staArr.Min() >= 140)
            {
                minTemp.Value = "-40.0";
                return slaveIdArr[Array.IndexOf(tempMin, -40)];
            }

            decimal temp = staArr.Min();
            minTemp.Value = temp.ToString();
            return slaveIdArray[Array.IndexOf(staArr, temp)];
        }

        /// <summary>
        /// For each module, takes the hotter of its two pole readings and then reports the hottest
        /// one across modules. The pole label goes into maxPole, the value into maxPoleTemp, and
        /// the module key is returned. A module is skipped unless both AnodeTemp and CathodeTemp
        /// are present. Return values 0 and 1 follow the same rules as MaxTempStatistic.
        /// </summary>
        private int MaxPoleTempStatistic(Dictionary<int, BMU_DATA> dict, int[] slaveIdArr, ref Variable<string> maxPoleTemp, ref Variable<string> maxPole)
        {
            decimal[] poleTempStatistic = new decimal[dict.Count];
            string[] polePosition = null;
            decimal[] tempMax = null;
            string[] poleMax = null;
            int[] slaveIdStatistic = null;

            int i = 0;
            decimal anodeTemp;
            decimal cathodeTemp;
            foreach (var item in dict)
            {
       
                if (item.Value.AnodeTemp == null || item.Value.AnodeTemp.Value == null ||
                    item.Value.CathodeTemp == null || item.Value.CathodeTemp.Value == null)
                {
                    i++;
                    continue;
                }

                if (polePosition == null)
                    polePosition = new string[dict.Count];
                anodeTemp = Convert.ToDecimal(item.Value.AnodeTemp.Value);
                cathodeTemp = Convert.ToDecimal(item.Value.CathodeTemp.Value);

                // On a tie the anode reading and its label are used. Example: anode 31, cathode 29
                // stores 31 with the anode label.
                if (anodeTemp >= cathodeTemp)
                {
                    poleTempStatistic[i] = anodeTemp;
                    polePosition[i] = "正极";
                }
                else
                {
                    poleTempStatistic[i] = cathodeTemp;
                    polePosition[i] = "负极";
                }

                if (poleTempStatistic[i] != 140)
                {
                    tempMax = CSharpArray.MergerArray(tempMax, poleTempStatistic[i]);
                    poleMax = CSharpArray.MergerArray(poleMax, polePosition[i]);
                    slaveIdStatistic = CSharpArray.MergerArray(slaveIdStatistic, item.Key);
                }
                i++;
            }

            if (polePosition == null)
               return 0;

            // Every module with values had a pole reading of 140; the label reported is that of
            // the first such module.
            if (tempMax == null || tempMax.Length <= 0)
            {
                maxPoleTemp.Value = "140.0";
                maxPole.Value = polePosition.First(p => p != null);
                return 1;
            }

            if (poleTempStatistic.Contains(Convert.ToDecimal(140)) && tempMax.Max() <= -40)
            {
                maxPoleTemp.Value = "140.0";
                maxPole.Value = polePosition[Array.IndexOf(poleTempStatistic, 140)];
                return slaveIdArr[Array.IndexOf(poleTempStatistic, 140)];
            }

            decimal temp = tempMax.Max();
            maxPoleTemp.Value = temp.ToString();
            maxPole.Value = poleMax[Array.IndexOf(tempMax, temp)];
            return slaveIdStatistic[Array.IndexOf(tempMax, temp)];
        }

        /// <summary>
        /// Mirror of MaxPoleTempStatistic. Each module contributes the colder of its two poles (the
        /// anode on a tie), readings of -40 are excluded, and the coldest remaining one is reported
        /// with its label. Example: anode 12, cathode 15 keeps 12 with the anode label.
        /// </summary>
        private int MinPoleTempStatistic(Dictionary<int, BMU_DATA> dict, int[] slaveIdArr, ref Variable<string> minPoleTemp, ref Variable<string> minPole)
        {
            decimal[] poleTempStatistic = new decimal[dict.Count];
            string[] polePosition = null;
            decimal[] tempMin = null;
            string[] poleMin = null;
            int[] slaveIdStatistic = null;

            int i = 0;
            decimal anodeTemp;
            decimal cathodeTemp;
            foreach (var item in dict)
            {

                if (item.Value.AnodeTemp == null || item.Value.AnodeTemp.Value == null ||
                    item.Value.CathodeTemp == null || item.Value.CathodeTemp.Value == null)
                {
                    i++;
                    continue;
                }
                if (polePosition == null)
                    polePosition = new string[dict.Count];

                anodeTemp = Convert.ToDecimal(item.Value.AnodeTemp.Value);
                cathodeTemp = Convert.ToDecimal(item.Value.CathodeTemp.Value);

                if (anodeTemp <= cathodeTemp)
                {
                    poleTempStatistic[i] = anodeTemp;
                    polePosition[i] = "正极";
                }
                else
                {
                    poleTempStatistic[i] = cathodeTemp;
                    polePosition[i] = "负极";

                }

                if (poleTempStatistic[i] != -40)
                {
                    tempMin = CSharpArray.MergerArray(tempMin, poleTempStatistic[i]);
                    poleMin = CSharpArray.MergerArray(poleMin, polePosition[i]);
                    slaveIdStatistic = CSharpArray.MergerArray(slaveIdStatistic, item.Key);
                }
                i++;
            }

            if (polePosition == null)
               return 0;

            if (tempMin == null || tempMin.Length <= 0)
            {
                minPoleTemp.Value = "-40.0";
                minPole.Value = polePosition.First(p => p != null);
                return 1;
            }

            if (poleTempStatistic.Contains(Convert.ToDecimal(-40)) && tempMin.Min() >= 140)
            {
                minPoleTemp.Value = "-40.0";
                minPole.Value = polePosition[Array.IndexOf(poleTempStatistic, -40)];
                return slaveIdArr[Array.IndexOf(poleTempStatistic, -40)];
            }

            decimal temp = tempMin.Min();
            minPoleTemp.Value = temp.ToString();
            minPole.Value = poleMin[Array.IndexOf(tempMin, temp)];
            return slaveIdStatistic[Array.IndexOf(tempMin, temp)];
        }

        #endregion

        /// <summary>
        /// Decodes a temperature-plate reply frame carrying three samples. The samples are stored
        /// as one-decimal strings in the plate's Temp_Plate_Temp slots.
        /// </summary>
        private RETURN RxMsgGeneralInfo_Temp(CAN_MSG rx_msg)
        {
            TEMP_PLATE_RXINFO temp_rx = (TEMP_PLATE_RXINFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(TEMP_PLATE_RXINFO));

            // The bus plate id is 3 higher than the local index; send_tempPlateConfig adds the
            // same 3 when sending.
            int tempPlate_id = temp_rx.plateID - 3;
            int frame_num = temp_rx.frameNum;

            DataApiClass.DataApi.Create_Temp_Plate_Data(tempPlate_id);


            // Samples arrive big-endian; the cast to short keeps negative readings. Example:
            // 0xFF9C is -100, which get_temp turns into -10.0.
            short temp_first = (short)Reverse.BIG_ENDIAN_TO_HOST_16(temp_rx.sampleFirst);
            // Each frame holds three consecutive samples, so frame 1 fills slots 0 to 2 and frame
            // 4 starts at slot 9. A frame number of 0 makes a negative product that wraps to a
            // very large uint, so no sample passes the bound checks below.
            uint temp_num = (uint)((frame_num - 1) * 3);
            // tempSampleNumber, set by the heartbeat handler, caps how many slots are written. A
            // frame that runs past the last sample stores only what fits.
            if (temp_num < DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].tempSampleNumber)
            {
                DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].Temp_Plate_Temp[temp_num++].Value = get_temp(temp_first).ToString("0.0");
            }

            short temp_second = (short)Reverse.BIG_ENDIAN_TO_HOST_16(temp_rx.sampleSecond);
            if (temp_num < DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].tempSampleNumber)
            {
                DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].Temp_Plate_Temp[temp_num++].Value = get_temp(temp_second).ToString("0.0");
            }


            short temp_third = (short)Reverse.BIG_ENDIAN_TO_HOST_16(temp_rx.sampleThird);
            if (temp_num < DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].tempSampleNumber)
            {
                DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].Temp_Plate_Temp[temp_num].Value = get_temp(temp_third).ToString("0.0");
            }

            return RETURN._OK;
        }

        /// <summary>
        /// Registers a plate from a non-reply frame. It creates the plate's data before indexing
        /// Temp_Plate_Data, adds the plate to All_Temp_Plate_Ids, stores the requested sample
        /// count, and raises both TEMP_PLATE_INFO flags.
        /// </summary>
        private RETURN RxMsgHeartFrameInfo_ID(CAN_MSG rx_msg)
        {
            HEART_FRAME_INFO heart_rx = (HEART_FRAME_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(HEART_FRAME_INFO));

            int tempPlate_id = heart_rx.plateID - 3;

            DataApiClass.DataApi.Create_Temp_Plate_Data(tempPlate_id);
            Insert_TempPlateId(tempPlate_id, ref All_Temp_Plate_Ids);

            DataApiClass.DataApi.Temp_Plate_Data[tempPlate_id].tempSampleNumber = heart_rx.requestNum;
            TEMP_PLATE_INFO.refreshFlag = true;
            TEMP_PLATE_INFO.rxHeartFlag = true;

            return RETURN._OK;
        }

        private RETURN TempPlate_ProtocolMsg(CAN_MSG rx_msg)
        {
            // Any frame whose ID is not the reply ID is treated as a heartbeat.
            if (rx_msg.ID == CAN_ID.TEMPPLATE_REPLY_RX_ID)
                return RxMsgGeneralInfo_Temp(rx_msg);//接收温度数据
            else
                return RxMsgHeartFrameInfo_ID(rx_msg);//收到回应响应
        }

        /// <summary>
        /// Converts a raw reading in tenths of a degree through double. Example: 253 gives 25.3.
        /// </summary>
        private decimal get_temp(short temp)
        {
            return (decimal)((double)temp * 0.1);
        }

        /// <summary>
        /// Appends the id to a '#'-separated list unless it is already there. Example: "" becomes
        /// "#2", adding 5 gives "#2#5", and adding 2 again leaves it unchanged.
        /// </summary>
        private void Insert_TempPlateId(int tempPlate_id, ref string allPlateId)
        {
            bool exist = false;
           
            // A pending plate-id change empties the list once and clears the flag, so the list is
            // rebuilt from the ids seen afterwards.
            if (TEMP_PLATE_INFO.plateID_ChangeFlag == true)
            {
                TEMP_PLATE_INFO.plateID_ChangeFlag = false;
                allPlateId = "";
            }

            string newPlateId = tempPlate_id.ToString();
            // RemoveEmptyEntries drops the empty piece in front of the leading '#'.
            string[] splitPlateId = allPlateId.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < splitPlateId.Length; i++)
            {
                if (splitPlateId[i] == newPlateId)
                {
                    exist = true;
                    break;
                }
            }

            if (exist == false)
            {
                allPlateId += ("#" + newPlateId);
            }
        }
  
        /// <summary>
        /// Queues an 8-byte configuration frame: byte 0 holds the current plate id, byte 1 holds
        /// 0x13, byte 2 holds the new id, and the rest are zero. Both ids get the same +3 that
        /// received plate ids lose.
        /// </summary>
        public void send_tempPlateConfig(byte presentId, byte configId)
        {

            byte[] temp_byte = new byte[8];
            temp_byte[0] = (byte)(presentId + 3);
            temp_byte[1] = 0x13;
            temp_byte[2] = (byte)(configId + 3);

            CAN_MSG temp_can = new CAN_MSG(CAN_ID.TEMPPLATE_CONFIG_TX_ID, 0, 0, (byte)temp_byte.Length, temp_byte);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);

        }

        /// <summary>
        /// Returns true when the first compareData1.Length bytes of both arrays match; an empty
        /// compareData1 returns true. compareData2 must be at least as long as compareData1.
        /// </summary>
        public bool judgeByteDataIsSame(byte[] compareData1, byte[] compareData2)
        {
            bool sameFlag = true;
            for (byte sameDataNum = 0; sameDataNum < compareData1.Length; sameDataNum++)
            {
                if (compareData1[sameDataNum] != compareData2[sameDataNum])
                {
                    sameFlag = false;
                    break;
                }
            }
            return sameFlag;
        }

        /// <summary>
        /// Checks one received frame against every expected message in TTEClass.Data.checkDict. A
        /// matching entry is marked with rxMsgFlag and keeps the received bytes in rxMsgContent.
        /// Exceptions are swallowed, so a failing frame leaves partial results and no error.
        /// </summary>
        public void TTE_testMsgReceive(CAN_MSG msg)
        {
            if (TTEClass.Data.checkDict == null)
                return;
            try
            {
                // Counted again from zero on every frame. A thread that matched adds one when the
                // loop moves on to the next thread, the last one after the loop.
                TTEClass.Data.sameMsgThreadNum = 0;
                bool sameMsgNumStatisticFlag = false;
                CHECK_MSG_CONTENT[] singleMsgCont;
                byte singleMsgNum;
                byte[] msgDataContent;
                foreach (byte singleThreadNum in TTEClass.Data.checkDict.Keys)
                {
                    try
                    {
                        singleMsgCont = TTEClass.Data.checkDict[singleThreadNum];
                    }
                    catch
                    {
                        continue;
                    } 
                    if (singleMsgCont == null)
                        continue;
                    if (sameMsgNumStatisticFlag)
                    {
                        TTEClass.Data.sameMsgThreadNum++;
                        sameMsgNumStatisticFlag = false;
                    }
                    for (singleMsgNum = 0; singleMsgNum < singleMsgCont.Length; singleMsgNum++)
                    {
                        // An entry matches on ID alone when it has no byteData. Otherwise the
                        // first byteData.Length received bytes must equal it.
                        if (msg.ID == singleMsgCont[singleMsgNum].rxMsgId)
                        {
                            if (singleMsgCont[singleMsgNum].byteData == null || singleMsgCont[singleMsgNum].byteData.Length <= 0)
                            {
                                sameMsgNumStatisticFlag = true;
                                TTEClass.Data.checkDict[singleThreadNum][singleMsgNum].rxMsgFlag = true;
                                TTEClass.Data.checkDict[singleThreadNum][singleMsgNum].rxMsgContent = msg.ByteData;
                            }
                            else
                            {
                                msgDataContent = new byte[singleMsgCont[singleMsgNum].byteData.Length];
                                // Throws when the received data is shorter than the expected
                                // pattern; the outer catch then ends processing of this frame.
                                Array.Copy(msg.ByteData, msgDataContent, msgDataContent.Length);
                                if (judgeByteDataIsSame(msgDataContent, singleMsgCont[singleMsgNum].byteData))
                                {
                                    sameMsgNumStatisticFlag = true;
                                    TTEClass.Data.checkDict[singleThreadNum][singleMsgNum].rxMsgFlag = true;
                                    TTEClass.Data.checkDict[singleThreadNum][singleMsgNum].rxMsgContent = msg.ByteData;
                                }
                            }
                        }
                    }
                }
                if (sameMsgNumStatisticFlag)
                    TTEClass.Data.sameMsgThreadNum++;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Holds the last environment temperature decoded by TTE_Process_Msg_Temp.
        /// </summary>
        public decimal TTE_Env_Temp
        {
            get { return tteEnvTemp; }
            set { tteEnvTemp = value; }
        }

        private void TTE_Process_Msg(CAN_MSG rx_msg)
        {
            // The mask drops bit 7, so a mode code and the same code with 0x80 added take the same
            // branch. Modes with an empty case, and modes not listed, are ignored.
            switch(rx_msg.ByteData[0]&0x7F)
            {
                case (byte)TTE_Diag_Mode.TEMPPLATE:
                    TTE_Process_Msg_Temp(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.UNIVERSAL:
                    TTE_Process_Msg_Universal(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.CORRESPOND:
                    TTE_Process_Msg_Correspond(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.CURRENT:
                    break;
                case (byte)TTE_Diag_Mode.RELAY_MOS:
                    TTE_Process_Msg_RelayMosSwitch(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.NOMAL_FUNCTION_TEST:
                    break;
                case (byte)TTE_Diag_Mode.OBC_CHARGER:
                    TTE_Process_Msg_ObcHighVol(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.Contactor:
                    TTE_Process_Msg_Contactor(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.HighVolSide:
                    TTE_Process_Msg_HighVolSide(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.HighLowVolSide:
                    TTE_Process_Msg_HighLowVolSide(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.GPIO_VALUE:
                    TTE_Process_Msg_GpioValue(rx_msg);
                    break;
                case (byte)TTE_Diag_Mode.FAN_POWER:
                    break;
                case (byte)TTE_Diag_Mode.SINGLECECK:
                    break;
                case (byte)TTE_Diag_Mode.ENVIRTEMP_AND_WATERTEMP:
                    break;
                case (byte)TTE_Diag_Mode.Analog_Signal:
                    break;
            }
        }

        private void TTE_Process_Msg_Temp(CAN_MSG rx_msg)
        {
            // Takes the 15 bits that start at bit 16 of the 64-bit data value.
            ushort temp15b = (ushort)((rx_msg.Data>>16) & FIFTEEN_BITS_MASK);

            TTE_Env_Temp = get_decimal_temp(temp15b);
           
        }  

        /// <summary>
        /// Only GET_RELAY_STATUS is handled; its state is byte 7 of the frame.
        /// </summary>
        private void TTE_Process_Msg_Universal(CAN_MSG rx_msg)
        {
            byte function = rx_msg.ByteData[1];
            switch(function)
            {
                case (byte)TTE_Func_Universal.GET_RELAY_STATUS:
                    TTE_Relay_State = rx_msg.ByteData[7];
                    break;
                default:                   
                    break;
            }

        }

        /// <summary>
        /// Compares the top bytes (bits 56 to 63) of the request and reply data. A reply counts
        /// only when its code is exactly 0x80 above the request's, as with request 0x02 and reply
        /// 0x82, and then both timer counters of tm are reset. The subtraction is done in int, so a
        /// reply lower than the request never matches.
        /// </summary>
        private void Check_Response_TTE(CAN_MSG tx_msg, CAN_MSG rx_msg)
        {
            byte tx_diag = (byte)((tx_msg.Data >> 56) & 0xFF);
            byte rx_diag = (byte)((rx_msg.Data >> 56) & 0xFF);
            if ((rx_diag - tx_diag) == 0x80)
            {
                tm.Tick_Count = 0;
                tm.Tick_Max = 0;
            }
        }

        /// <summary>
        /// Packs one 64-bit payload: mode 1 in bits 56 to 63, the cell id in bits 48 to 55, the
        /// voltage in bits 32 to 47, and all ones below. Example: cell 3 with value 0x0CE4 gives
        /// 0x01030CE4FFFFFFFF.
        /// </summary>
        public void TTE_Slave_CellVol(byte cell_id, ushort value)
        {
            byte diag = 1;
            ulong output_item = diag;
            output_item <<= 8;
            output_item |= cell_id; //CELL ID
            output_item <<= 16;
            output_item |= value;
            output_item <<= 32;
            output_item |= 0xFFFFFFFF;

            CAN_MSG temp_can = new CAN_MSG(CAN_ID.TTE_TXRX, 0, 0, 8, output_item);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);
        }

        /// <summary>
        /// Packs mode 2, the probe id, the encoded temperature, 0xFFFF and the module voltage into
        /// the five fields of the 64-bit payload, from top to bottom.
        /// </summary>
        public void TTE_Slave_Temp(byte temp_id, decimal temp_value, ushort temp_module_voltage)
        {
            byte diag = 2;
            // The temperature is offset by 40 and sent in tenths, truncated toward zero. Example:
            // 25.37 becomes 653. A value below -40 or above 6513.5 cannot fit a ushort, and this
            // decimal cast throws OverflowException.
            ushort temp_int_value = (ushort)((temp_value + 40) * 10);

            ulong output_item = diag;
            output_item <<= 8;
            output_item |= temp_id; //Temp values 测温探头id
            output_item <<= 16;
            output_item |= temp_int_value;
            output_item <<= 16;
            output_item |= 0xFFFF;
            output_item <<= 16;
            output_item |= temp_module_voltage;//加热模块电压值

            CAN_MSG temp_can = new CAN_MSG(CAN_ID.TTE_TXRX, 0, 0, 8, output_item);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);
        }

        /// <summary>
        /// Packs the module id, the frame id, then up to six function bytes; bytes past the sixth
        /// are dropped. Unused places are padded with 0xFF. Example: function {0x01, 0x02} gives
        /// module, frame, 01, 02, FF, FF, FF, FF.
        /// </summary>
        public void TTE_Slave_Universal(byte module_id, byte frame_id, byte[] function)
        {
            ulong output_item = module_id;
            output_item <<= 8;
            output_item |= frame_id; 
            int len = function.Length;
            if (len > 6)
                len = 6;
            int i = 0;
            while (i < len)
            {
                output_item <<= 8;
                output_item |= function[i++];
            }
            for (i = 0; i < 6 - len; i++)
            {
                output_item <<= 8;
                output_item |= 0xFF;
            }

            CAN_MSG temp_can = new CAN_MSG(CAN_ID.TTE_TXRX, 0, 0, 8, output_item);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);
        }

        public void Send_Msg(CAN_MSG msg)
        {
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
        }

        /// <summary>
        /// Byte 1 carries value, with singFlag shifted into bit 7; the sum is truncated to a byte.
        /// Example: value 50 and singFlag 1 give 178 (0xB2). The frame length is 2, so only the
        /// parameter code and this byte are declared.
        /// </summary>
        public void SendIsolationSetting(uint value, uint singFlag)
        {
            byte[] DataBuffer1 = new byte[]{
                (byte)PARAMETER.DIGNOSIS_ISOLATION,
                (byte)(value + (singFlag << 7)),
                (byte)0,
                (byte)0,
                (byte)0,
                (byte)0,
                (byte)0,
                (byte)0,
            };
            CAN_MSG temp_can = new CAN_MSG(CAN_ID.DIAGNOSISSTANDARDTXID, 0, 0, 2, DataBuffer1);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);
           
        }

        /// <summary>
        /// Each bit of Command enables one field. Bit 0 puts CC1 into byte 3, bit 1 puts 1 into
        /// byte 5, and bit 2 puts Pwm into byte 1, which otherwise holds 0x80. A disabled CC field
        /// is sent as 0. The stored CC1_Value, CC2_Value and Pwm_Value change only when their bit
        /// is set. Example: Command 0x05, Pwm 30, CC1 2 gives bytes code, 30, 0xF0, 2, 0xF0, 0
        /// within the 6-byte length.
        /// </summary>
        public void SendConFigMessage(byte Pwm, byte CC1, byte Command)
        {
           
            byte[] DataBuffer1 = new byte[]{
                 (byte)PARAMETER.DIGNOSIS_CHARGE,//用于区分特殊用法CAN帧格式，保留以后使用，使用此功能需写入此码
                   0xff,
                   0xf0,
                   0xff,
                   0xf0,
                   0x00,
                   0x00,
                   0x00,
                
            };

            if (Convert.ToBoolean(Command & 0x01))
            {
                CC1_Value = CC1;
                DataBuffer1[3] = CC1_Value;
            }
            else
                DataBuffer1[3] = 0x00;
            if (Convert.ToBoolean((Command >> 1) & 0x01))
            {
                CC2_Value = 1;
                DataBuffer1[5] = CC2_Value;
            }
            else
                DataBuffer1[5] = 0x00;
            if (Convert.ToBoolean((Command >> 2) & 0x01))
            {
                Pwm_Value = Pwm;
                DataBuffer1[1] = Pwm_Value;
            }
            else
                DataBuffer1[1] = 0x80;
                  
            CAN_MSG temp_can = new CAN_MSG(CAN_ID.DIAGNOSISSTANDARDTXID, 0, 0, 6, DataBuffer1);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);

        }

        #region CANRBUS BMU功能协议相关函数

        /// <summary>
        /// Builds an address by addition. The fields stay separate only if fuction is below 16,
        /// sub_type below 32 and obj_type below 8. Example: cluster 2 and obj_type 7 contribute
        /// 0x2E00.
        /// </summary>
        private uint FORMAT_BASE_ADDRESS(uint cluster, uint obj_type, uint sub_type, uint fuction)
        {
            return ((cluster << 12) + (obj_type << 9) + (sub_type << 4) + fuction);
        }

        public void SendFunctionData(uint brId, ushort FuncType, ushort value)
        {
            // The function type goes in the high byte and value in the low byte. A value above 255
            // spills into the type byte, and the ushort cast drops bits above 16.
            ushort functionValue = (ushort)((FuncType << 8) + value);
            uint BASE_ADDRESS = FORMAT_BASE_ADDRESS(2, 7, SUBTYPE.FUCTION_SUBTYPE, 0);

            uint destCanId = CanRBus_Can_ID(brId, FRAME_TYPE.BROADCAST_TYPE, BASE_ADDRESS);

            UInt16 sendData = Reverse.Reverse16(functionValue);

            byte[] dataBuffer = StructAndByteHandle.StructToBytes(sendData);
            byte[] sendSourceData = new byte[8];
            dataBuffer.CopyTo(sendSourceData, 0);

            // The declared length is the size of the converted value, not the 8 bytes of the
            // buffer; the remaining buffer bytes stay zero.
            CANRBUS_SendMsg(destCanId, sendSourceData, (uint)dataBuffer.Length);

        }
        #endregion

        /// <summary>
        /// Updates only the BMU entry with key 0; any other frame content is dropped when that
        /// entry is missing. Byte 4 carries eight status bits, and a set bit clears the matching
        /// fault flag. Example: byte 4 of 0xFF leaves every flag false.
        /// </summary>
        public void AnalyzeReceiveData(CAN_MSG msg)
        {
            if (DataApiClass.DataApi.Dict_Bmu_Data.ContainsKey(0))
            {
                // The cell count is the upper nibble of byte 2, so it ranges from 0 to 15.
                DataApiClass.DataApi.Dict_Bmu_Data[0].CellNum = (msg.ByteData[2] >> 4) & 0x0F;  
              
                if (((msg.ByteData[4] >> 7) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].DisConnect = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].DisConnect = true;
                if (((msg.ByteData[4] >> 6) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].DS18B20Hitch = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].DS18B20Hitch = true;
                if (((msg.ByteData[4] >> 5) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].DS18B20IdWrong = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].DS18B20IdWrong = true;
                if (((msg.ByteData[4] >> 4) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].EepromHitch = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].EepromHitch = true;
                if (((msg.ByteData[4] >> 3) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].SampleChip = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].SampleChip = true;
                if (((msg.ByteData[4] >> 2) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].NtcTempHitch = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].NtcTempHitch = true;
                if (((msg.ByteData[4] >> 1) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].TempCorrespond = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].TempCorrespond = true;
                if (((msg.ByteData[4] >> 0) & 0x01) == 1)
                    DataApiClass.DataApi.Dict_Bmu_Data[0].Balance_Hitch = false;
                else
                    DataApiClass.DataApi.Dict_Bmu_Data[0].Balance_Hitch = true;

                // Bytes 5 to 7 are stored raw.
                DataApiClass.DataApi.Dict_Bmu_Data[0].SelfInspection = msg.ByteData[5];
                DataApiClass.DataApi.Dict_Bmu_Data[0].FuctionCode = msg.ByteData[6];
                DataApiClass.DataApi.Dict_Bmu_Data[0].FuctionValue = msg.ByteData[7];

            }

        }

        private void CurrentDetect(CAN_MSG msg)
        {
            // Runs first so the raw current and fault flags are stored even when module 0 has no
            // data.
            TTE_Process_Msg_Current(msg);
            if (!DataApiClass.DataApi.Dict_Bmu_Data.ContainsKey(0))
                return;
            if (DataApiClass.DataApi.Dict_Bmu_Data[0]==null)
            {
                
            }
            else
            {
                // Bytes 0 and 1 form a big-endian value in tenths of a unit. Example: 0x01F4 (500)
                // is stored as 50. A null entry for key 0 is left unchanged.
                DataApiClass.DataApi.Dict_Bmu_Data[0].CurrentValue.Value = ((decimal)((msg.ByteData[0] << 8) + msg.ByteData[1]) / 10).ToString();
            }

        }

        /// <summary>
        /// Sends eight 0xFF bytes to the given CAN id through CANRBUS_SendMsg rather than through
        /// CanTxCfgFifo.
        /// </summary>
        public void TTE_SE_CURRENT_SendCorrespondInfo(uint CanId)
        {
            byte[] correspond_send_data = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            CANRBUS_SendMsg(CanId, correspond_send_data, 8);
        }

        public void TTE_Process_Msg_Correspond(CAN_MSG msg)
        {

            byte[] TTE_SE_CURRENT_Correspond_info = new byte[3];
            // Bytes 1 to 3 become a 24-bit BitArray. Bit 0 of the array is the lowest bit of byte
            // 1, and bit 8 is the lowest bit of byte 2.
            Array.Copy(msg.ByteData, 1, TTE_SE_CURRENT_Correspond_info, 0, 3);

            TTE_RECIEVE_DATA.CorreMsg = new BitArray(TTE_SE_CURRENT_Correspond_info);
            // The flag is set after the new bits are stored, so a reader that sees it finds the
            // current bit set.
            TTE_RECIEVE_DATA.CorreFlag = true;
        }

        public void TTE_Process_Msg_Isolation_Send(byte PositiveIsolation, byte NegativeIsolation)
        {
           
            byte[] InitData = new byte[8];
            InitData[0] = (byte)TTE_Diag_Mode.FULL_FUNC;
            InitData[1] = PositiveIsolation;
            InitData[2] = NegativeIsolation;

            // The length is 3, covering the mode byte and the two isolation values.
            CAN_MSG temp_can = new CAN_MSG(CAN_ID.TTE_TXRX, 0, 0, 3, InitData);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, temp_can);

        }

        public void TTE_Process_Msg_RelayMosSwitch(CAN_MSG msg)
        {
            // Byte 1 selects which values the frame carries. Page 1 holds relays 0 to 2, page 2
            // holds relay 3 and MOS 0 to 1, and page 3 holds MOS 2. Other page numbers change
            // nothing. Each value is a big-endian pair of bytes.
            if (msg.ByteData[1] == 1)
            {
                DataApiClass.DataApi.TTE_RelayValue[0] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_RelayValue[1] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);
                DataApiClass.DataApi.TTE_RelayValue[2] = (uint)((msg.ByteData[6] << 8) + msg.ByteData[7]);
            }
            if (msg.ByteData[1] == 2)
            {
                DataApiClass.DataApi.TTE_RelayValue[3] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_MosValue[0] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);
                DataApiClass.DataApi.TTE_MosValue[1] = (uint)((msg.ByteData[6] << 8) + msg.ByteData[7]);
            }
            if (msg.ByteData[1] == 3)
            {
                DataApiClass.DataApi.TTE_MosValue[2] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
            }

        }

        public void TTE_Process_Msg_ObcHighVol(CAN_MSG msg)
        {
            // Each high byte is shifted and masked with FIFTEEN_BITS_MASK before its low byte is
            // added. Byte 7 is not used.
            DataApiClass.DataApi.ObcValue = (((uint)(msg.ByteData[1] << 8) & FIFTEEN_BITS_MASK) + msg.ByteData[2]);                
            DataApiClass.DataApi.HighVolInput = (((uint)(msg.ByteData[3] << 8) & FIFTEEN_BITS_MASK) + msg.ByteData[4]);
            DataApiClass.DataApi.HighVolOutput = (((uint)(msg.ByteData[5] << 8) & FIFTEEN_BITS_MASK) + msg.ByteData[6]);

        }
        public void TTE_Process_Msg_Contactor(CAN_MSG msg)
        {
            // Page 1 fills contactor values 0 to 2 and page 2 fills value 3; other pages are
            // ignored.
            if (msg.ByteData[1] == 1)
            {
                DataApiClass.DataApi.TTE_Contactor[0] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_Contactor[1] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);
                DataApiClass.DataApi.TTE_Contactor[2] = (uint)((msg.ByteData[6] << 8) + msg.ByteData[7]);

            }
            if (msg.ByteData[1] == 2)
            {
                DataApiClass.DataApi.TTE_Contactor[3] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);

            }
        }
        public void TTE_Process_Msg_HighVolSide(CAN_MSG msg)
        {
            // Three pages of two big-endian values each fill slots 0 to 5. Bytes 6 and 7 are not
            // read.
            if (msg.ByteData[1] == 1)
            {
                DataApiClass.DataApi.TTE_HighVolSide[0] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_HighVolSide[1] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);
            }
            if (msg.ByteData[1] == 2)
            {
                DataApiClass.DataApi.TTE_HighVolSide[2] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_HighVolSide[3] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);

            }
            if (msg.ByteData[1] == 3)
            {
                DataApiClass.DataApi.TTE_HighVolSide[4] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_HighVolSide[5] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);

            }
        }
        public void TTE_Process_Msg_HighLowVolSide(CAN_MSG msg)
        {

            // Same paging as the high-voltage side: page n fills slots 2n-2 and 2n-1.
            if (msg.ByteData[1] == 1)
            {
                DataApiClass.DataApi.TTE_HighLowSide[0] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_HighLowSide[1] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);

            }
            if (msg.ByteData[1] == 2)
            {
                DataApiClass.DataApi.TTE_HighLowSide[2] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_HighLowSide[3] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);

            }
            if (msg.ByteData[1] == 3)
            {
                DataApiClass.DataApi.TTE_HighLowSide[4] = (uint)((msg.ByteData[2] << 8) + msg.ByteData[3]);
                DataApiClass.DataApi.TTE_HighLowSide[5] = (uint)((msg.ByteData[4] << 8) + msg.ByteData[5]);

            }
        }
        public void TTE_Process_Msg_GpioValue(CAN_MSG msg)
        {
            // Byte 1 is a starting index from 1 to 99, and two consecutive entries are written.
            // Example: index 5 fills slots 5 and 6. TTE_GpioInput therefore needs at least 101
            // slots.
            if(msg.ByteData[1] <100 && msg.ByteData[1] > 0)
            {
                DataApiClass.DataApi.TTE_GpioInput[msg.ByteData[1]] = (msg.ByteData[2] << 8) + msg.ByteData[3];
                DataApiClass.DataApi.TTE_GpioInput[msg.ByteData[1] + 1] = (msg.ByteData[4] << 8) + msg.ByteData[5];
            }
        }
        public void TTE_Process_Msg_Current(CAN_MSG msg)
        {
            // The raw current is the big-endian value in bytes 0 and 1. Bits 0 to 2 of byte 3 are
            // inverted into fault flags, so a clear bit means a fault.
            DataApiClass.DataApi.TTE_SeCurrent = (msg.ByteData[0] << 8) + msg.ByteData[1];
            DataApiClass.DataApi.TTE_SeEepromHitch = ((msg.ByteData[3] >> 0) & 0x01) == 0;
            DataApiClass.DataApi.TTE_SeCalibrationHitch = ((msg.ByteData[3] >> 1) & 0x01) == 0;
            DataApiClass.DataApi.TTE_SeSampleHitch = ((msg.ByteData[3] >> 2) & 0x01) == 0;

        }

    }
}
