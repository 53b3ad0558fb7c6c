/*
 * Encodes outgoing slave-control CAN frames and decodes incoming BMU frames into the shared
 * DataApi model. The send methods pack a payload, wrap it in a CAN_MSG and enqueue it on
 * CanTxCfgFifo through LOCK_QUEUE. Each KD_Process_* handler takes the slave index from the low
 * byte of the CAN ID and calls DataApi.Create_Bmu_Data(index) before writing into
 * Dict_Bmu_Data[index]. Most 16-bit fields are big-endian and converted with Reverse; many use bit
 * 15 (0x8000) as a validity flag, with the reading masked by FIFTEEN_BITS_MASK.
 * MaxMinValueStatistic then scans every slave entry to publish box-wide extremes and the slave
 * that holds each one.
 */
using BMSTool;
using System.Collections.Generic;
using System.Linq;

namespace BMSTool.Communication
{
    public partial class Communication
    {
        public void KD_Slave_Relay(byte state)
        {
            // Builds the 64-bit payload one byte at a time with the first byte in the top bits:
            // 0x5A, then the state byte, then six 0xFF bytes. State 0x01 gives 0x5A01FFFFFFFFFFFF
            // before the CRC step.
            ulong data = 0x5A;
            data <<= 8;
            data |= state;
            for (int i = 0; i < 6; i++)
            {
                data <<= 8;
                data |= 0xFF;
            }

            // The value returned by CRC.CanCheck replaces data, and that result is what goes into
            // the frame.
            data = CRC.CanCheck(data);

            CAN_MSG msg;
            // The ulong overload of CAN_MSG is used with a length of 8, matching the eight bytes
            // packed above.
            msg = new CAN_MSG(CAN_ID.KD_TX_RELAY, 0, 0, 8, data);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
        }
        /// <summary>
        /// Same layout as KD_Slave_Relay, but with 0x00 as the first byte and zero filler. State
        /// 0x03 gives 0x0003000000000000 before CanCheck. The frame is sent on the same
        /// CAN_ID.KD_TX_RELAY ID.
        /// </summary>
        public void KD_Slave_GPIO_LOW_SIDE(byte state)
        {
            ulong data = 0x00;
            data <<= 8;
            data |= state;
            for (int i = 0; i < 6; i++)
            {
                data <<= 8;
            }

            data = CRC.CanCheck(data);

            CAN_MSG msg;
            msg = new CAN_MSG(CAN_ID.KD_TX_RELAY, 0, 0, 8, data);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
        }

        /// <summary>
        /// Sends a three-byte payload: slave id, switch number and the enum value cast to a byte.
        /// The length passed to CAN_MSG comes from the array, so the frame length is 3.
        /// </summary>
        public void CtrlSlaveLowSideSwitch(byte slaveId, byte switchNum, LOW_SIDE_SWITCH_STATE lowSideSwitchState)
        {
            byte[] temp = new byte[3];
            temp[0] = slaveId;
            temp[1] = switchNum;
            temp[2] = (byte)lowSideSwitchState;
            CAN_MSG msg = new CAN_MSG(CAN_ID.TX_SLAVE_LOW_SIDE_SWITCH_CTRL, 0, 0, (byte)temp.Length, temp);
            LOCK_QUEUE.ENQUEUE(ref CanTxCfgFifo, msg);
        }

        /// <summary>
        /// The slave index is the low byte of the ID; ID 0x18FF0103 gives index 3. These three
        /// fields are masked without checking bit 15, so a cleared flag still yields the masked
        /// value instead of 0.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_SocVol(CAN_MSG rx_msg)
        {
            BATTERY_BOX_MODULE_SUMMARY str_tmp = (BATTERY_BOX_MODULE_SUMMARY)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(BATTERY_BOX_MODULE_SUMMARY));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].ModuleTotalVol.Value = ((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.moduleTotalVoltageValue) & FIFTEEN_BITS_MASK)).ToString();
            DataApi.Dict_Bmu_Data[index].ModuleSocValue.Value = ((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.moduleSocValue) & FIFTEEN_BITS_MASK)).ToString();
            DataApi.Dict_Bmu_Data[index].ModuleSohValue.Value = ((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.moduleSohValue) & FIFTEEN_BITS_MASK)).ToString();
            return RETURN._OK;
        }
        /// <summary>
        /// Each extreme is stored only when its flag bit is set (0x8000 for the 16-bit values, 0x80
        /// for the cell numbers); otherwise it stays 0.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_VolGeneral(CAN_MSG rx_msg)
        {
            VOLTAGE_TEMP_SUMMARY_INFO str_tmp = (VOLTAGE_TEMP_SUMMARY_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(VOLTAGE_TEMP_SUMMARY_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            ushort maxVol = 0;
            ushort minVol = 0;
            byte maxVolNum = 0;
            byte minVolNum = 0;
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMaxValue) & (0x8000)) > 0)
                maxVol = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMaxValue) & FIFTEEN_BITS_MASK);
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMinValue) & (0x8000)) > 0)
                minVol = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMinValue) & FIFTEEN_BITS_MASK);
            if ((str_tmp.maxSingleValueNumber & (0x80)) > 0)
                maxVolNum = (byte)(str_tmp.maxSingleValueNumber & SEVENTH_BITS_MASK);
            if ((str_tmp.minSingleValueNumber & (0x80)) > 0)
                minVolNum = (byte)(str_tmp.minSingleValueNumber & SEVENTH_BITS_MASK);
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].MaxSingleVoltage.Value = maxVol.ToString();
            DataApi.Dict_Bmu_Data[index].MaxSingleVolNum.Value = maxVolNum.ToString();
            DataApi.Dict_Bmu_Data[index].MinSingleVoltage.Value = minVol.ToString();
            DataApi.Dict_Bmu_Data[index].MinSingleVolNum.Value = minVolNum.ToString();
            // The difference is computed in int and cast back to ushort. Max 3350 and min 3300
            // store "50".
            DataApi.Dict_Bmu_Data[index].ExtremeVoltage.Value = ((ushort)(maxVol - minVol)).ToString();
            return RETURN._OK;
        }
        /// <summary>
        /// Unlike the voltage handler, the whole frame is dropped if the max-temperature value
        /// lacks bit 15. In that case no BMU entry is created or updated.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_TempGeneral(CAN_MSG rx_msg)
        {
            VOLTAGE_TEMP_SUMMARY_INFO str_tmp = (VOLTAGE_TEMP_SUMMARY_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(VOLTAGE_TEMP_SUMMARY_INFO));
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMaxValue) & (0x8000)) < (0x8000))
                return RETURN._OK;
            int index = (int)rx_msg.ID & 0xFF;
            ushort maxTemp = 0;
            ushort minTemp = 0;
            byte maxTempNum = 0;
            byte minTempNum = 0;
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMaxValue) & (0x8000)) > 0)
                maxTemp = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMaxValue) & FIFTEEN_BITS_MASK);
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMinValue) & (0x8000)) > 0)
                minTemp = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleMinValue) & FIFTEEN_BITS_MASK);
            if ((str_tmp.maxSingleValueNumber & (0x80)) > 0)
                maxTempNum = (byte)(str_tmp.maxSingleValueNumber & SEVENTH_BITS_MASK);
            if ((str_tmp.minSingleValueNumber & (0x80)) > 0)
                minTempNum = (byte)(str_tmp.minSingleValueNumber & SEVENTH_BITS_MASK);
            DataApi.Create_Bmu_Data(index);
            // Raw masked temperatures go through get_decimal_temp before being turned into
            // strings. The cell numbers are stored as plain integers.
            DataApi.Dict_Bmu_Data[index].MaxSingleTemp.Value = get_decimal_temp(maxTemp).ToString();
            DataApi.Dict_Bmu_Data[index].MaxSingleTempNum.Value = maxTempNum.ToString();
            DataApi.Dict_Bmu_Data[index].MinSingleTemp.Value = get_decimal_temp(minTemp).ToString();
            DataApi.Dict_Bmu_Data[index].MinSingleTempNum.Value = minTempNum.ToString();
            return RETURN._OK;
        }
        /// <summary>
        /// The three averages are gated on their own bit 15 independently. An invalid field feeds 0
        /// into get_decimal_temp rather than skipping the write.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_AverageInfo(CAN_MSG rx_msg)
        {
            BMU_TEMPERATURE_VOLTAGE_AVERAGE_VALUE str_tmp = (BMU_TEMPERATURE_VOLTAGE_AVERAGE_VALUE)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(BMU_TEMPERATURE_VOLTAGE_AVERAGE_VALUE));
            int index = (int)rx_msg.ID & 0xFF;
            ushort averageTemp = 0;
            ushort averageVol = 0;
            ushort lecuInTemp = 0;
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.batteryTemperatureAverageValue) & (0x8000)) > 0)
                averageTemp = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.batteryTemperatureAverageValue) & FIFTEEN_BITS_MASK);
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleBatteryVoltageAverageValue) & (0x8000)) > 0)
                averageVol = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.singleBatteryVoltageAverageValue) & FIFTEEN_BITS_MASK);
            if ((Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.lecuInteriorTemperatureValue) & (0x8000)) > 0)
                lecuInTemp = (ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.lecuInteriorTemperatureValue) & FIFTEEN_BITS_MASK);
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].TempAverageValue.Value = get_decimal_temp(averageTemp).ToString();
            DataApi.Dict_Bmu_Data[index].VolAverageValue.Value = averageVol.ToString();
            DataApi.Dict_Bmu_Data[index].LecuInteriorTemp.Value = get_decimal_temp(lecuInTemp).ToString();
            return RETURN._OK;
        }
        /// <summary>
        /// The payload is read directly by byte position, without struct mapping; byte 0 is not
        /// used here. Some fields keep the raw byte and others are stored as strings.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_WarnInfo(CAN_MSG rx_msg)
        {
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].ModuleState.Value = rx_msg.ByteData[1];
            DataApi.Dict_Bmu_Data[index].HitchInfo.Value = rx_msg.ByteData[2];
            DataApi.Dict_Bmu_Data[index].HitchByte3Info.Value = rx_msg.ByteData[3];
            DataApi.Dict_Bmu_Data[index].FirstLevelAlarm.Value = rx_msg.ByteData[4].ToString();
            DataApi.Dict_Bmu_Data[index].FourSecondsAlarm.Value = rx_msg.ByteData[5];
            DataApi.Dict_Bmu_Data[index].SecondLevelAlarm.Value = rx_msg.ByteData[6].ToString();
            DataApi.Dict_Bmu_Data[index].ThirdLevelAlarm.Value = rx_msg.ByteData[7].ToString();
            // On the SLAVE_V40 build only, bit 7 of byte 5 adds this slave's index to the
            // balance-fault list. Shifting the byte right by 7 leaves exactly that bit. The list
            // is touched only when balanceV20_Class.Data exists.
            if (G.SOFTWARE == "SLAVE_V40")
            {
                if ((rx_msg.ByteData[5] >> 7) == 1)
                {
                    if (balanceV20_Class.Data != null)
                    {
                        Insert_BmuId(index, ref balanceV20_Class.Data.balanceFaultId);
                    }
                }
            }
            return RETURN._OK;
        }
        /// <summary>
        /// Stores the board count as received and converts the 32-bit status word from big-endian.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_BalanceStatus(CAN_MSG rx_msg)
        {
            BALANCED_COUNT_STATUS_SUMMARY_INFO str_tmp = (BALANCED_COUNT_STATUS_SUMMARY_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(BALANCED_COUNT_STATUS_SUMMARY_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].BalanceModuleNum = str_tmp.balancedBoardCount;
            DataApi.Dict_Bmu_Data[index].BalanceModuleStatus = (Reverse.BIG_ENDIAN_TO_HOST_32(str_tmp.balancedBoardStatus));
            return RETURN._OK;
        }
        /// <summary>
        /// Reuses the BALANCED_COUNT_STATUS_SUMMARY_INFO layout. Its balancedBoardStatus word fills
        /// BalanceModuleSwitch, and the count field is ignored.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_BalanceSwitch(CAN_MSG rx_msg)
        {
            BALANCED_COUNT_STATUS_SUMMARY_INFO str_tmp = (BALANCED_COUNT_STATUS_SUMMARY_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(BALANCED_COUNT_STATUS_SUMMARY_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].BalanceModuleSwitch = (Reverse.BIG_ENDIAN_TO_HOST_32(str_tmp.balancedBoardStatus));
            return RETURN._OK;
        }
        RETURN KD_Process_RxMsgGeneralInfo_CurrentInfo(CAN_MSG rx_msg)
        {
            CURRENT_SUMMARY_INFO str_tmp = (CURRENT_SUMMARY_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(CURRENT_SUMMARY_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            // The current is decoded only when the effective mark equals 1; any other mark shows
            // "0". The discharge AH total below is written either way.
            if (str_tmp.currentCollectEffectiveMark == 1)
                DataApi.Dict_Bmu_Data[index].CurrentValue.Value = get_decimal_current(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.currentValue)).ToString();
            else
                DataApi.Dict_Bmu_Data[index].CurrentValue.Value = "0";
            DataApi.Dict_Bmu_Data[index].DischargeCurrentAH = get_decimal_AH(Reverse.BIG_ENDIAN_TO_HOST_32(str_tmp.dischargeTotalAHCount));
            return RETURN._OK;
        }
        /// <summary>
        /// Both temperatures and both point numbers are masked without checking the validity flags
        /// first.
        /// </summary>
        RETURN KD_Process_RxMsgGeneralInfo_PassiveBalanceInfo(CAN_MSG rx_msg)
        {
            PASSIVE_BALANCE_INFO str_tmp = (PASSIVE_BALANCE_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(PASSIVE_BALANCE_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].PassiveBalanceMaxTem = get_decimal_temp((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.PassiveBalanceMaxTemp) & FIFTEEN_BITS_MASK));
            DataApi.Dict_Bmu_Data[index].PassiveBalanceMaxTemNum = (byte)(str_tmp.PassiveBalanceMaxTemNum & SEVENTH_BITS_MASK);
            DataApi.Dict_Bmu_Data[index].PassiveBalanceMinTem = get_decimal_temp((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.PassiveBalanceMinTemp) & FIFTEEN_BITS_MASK));
            DataApi.Dict_Bmu_Data[index].PassiveBalanceMinTemNum = (byte)(str_tmp.PassiveBalanceMinTempNum & SEVENTH_BITS_MASK);
            return RETURN._OK;
        }
        /// <summary>
        /// Handles cell-voltage frames that carry three cells each, with frameNumber starting at 1.
        /// Frame 1 covers Cell_Vol[0..2] and frame 4 covers Cell_Vol[9..11].
        /// </summary>
        RETURN KD_Process_RxMsgTotalDetail_Vol(CAN_MSG rx_msg)
        {
            TOTAL_DETAIL_INFO str_tmp = (TOTAL_DETAIL_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(TOTAL_DETAIL_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            ushort dat = 0;
            try
            {
                uint volNum = (uint)((str_tmp.frameNumber - 1) * 3);
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.firstU16value);
                // volNum advances only when a value is written. So if the first value of frame 2
                // is invalid, the second lands in Cell_Vol[3] and the third in Cell_Vol[4]. Values
                // past BMU_CELL_VOL_NUMBER_MAX are dropped.
                if (volNum < DATA_CONST_INFO.BMU_CELL_VOL_NUMBER_MAX && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].Cell_Vol[volNum].Value = (ushort)(dat & FIFTEEN_BITS_MASK);
                    volNum++;
                }
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.secondU16value);
                if (volNum < DATA_CONST_INFO.BMU_CELL_VOL_NUMBER_MAX && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].Cell_Vol[volNum].Value = (ushort)(dat & FIFTEEN_BITS_MASK);
                    volNum++;
                }
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.thirdU16value);
                if (volNum < DATA_CONST_INFO.BMU_CELL_VOL_NUMBER_MAX && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].Cell_Vol[volNum].Value = (ushort)(dat & FIFTEEN_BITS_MASK);
                    volNum++;
                }
                // slaveBoard is indexed by index - 1, so slave index 1 maps to element 0. When the
                // highest cell seen so far (volNum, one past the last written slot) exceeds the
                // known cellNumber, ReinitialFactor is called with type 1 to grow it.
                if ((SLAVE_GLOBAL_INFO.slaveBoard[index - 1].cellNumber < volNum))
                {
                    SLAVE_GLOBAL_INFO.ReinitialFactor(1, index, (short)volNum);
                }
            }
            catch (System.Exception)
            {
            }
            return RETURN._OK;
        }
        /// <summary>
        /// The first two values are masked but the third (PtcTemp) is passed to get_decimal_temp
        /// unmasked. No bit-15 check is made for any of them.
        /// </summary>
        RETURN KD_Process_RxMsgTotalDetail_EspTemp(CAN_MSG rx_msg)
        {
            TOTAL_DETAIL_INFO str_tmp = (TOTAL_DETAIL_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(TOTAL_DETAIL_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].AnodeTemp.Value = get_decimal_temp((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.firstU16value) & FIFTEEN_BITS_MASK)).ToString();
            DataApi.Dict_Bmu_Data[index].CathodeTemp.Value = get_decimal_temp((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.secondU16value) & FIFTEEN_BITS_MASK)).ToString();
            DataApi.Dict_Bmu_Data[index].PtcTemp = get_decimal_temp((ushort)(Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.thirdU16value)));
            return RETURN._OK;
        }
        RETURN KD_Process_RxMsgTotalDetail_Temp(CAN_MSG rx_msg)
        {
            TOTAL_DETAIL_INFO str_tmp = (TOTAL_DETAIL_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(TOTAL_DETAIL_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            ushort dat = 0;
            DataApi.Create_Bmu_Data(index);
            // Temperature frames start at frameNumber 102, three points per frame. Frame 102
            // covers Cell_Temp[0..2] and frame 103 covers Cell_Temp[3..5]. This offset is computed
            // outside the try block.
            uint TempNum = (uint)((str_tmp.frameNumber - 102) * 3);
            try
            {
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.firstU16value);
                if (TempNum < DATA_CONST_INFO.BMU_TEMP_NUMBER_MAX && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].Cell_Temp[TempNum].Value = get_decimal_temp((ushort)(dat & FIFTEEN_BITS_MASK)).ToString();
                    TempNum++;
                }
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.secondU16value);
                if (TempNum < DATA_CONST_INFO.BMU_TEMP_NUMBER_MAX && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].Cell_Temp[TempNum].Value = get_decimal_temp((ushort)(dat & FIFTEEN_BITS_MASK)).ToString();
                    TempNum++;
                }
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.thirdU16value);
                if (TempNum < DATA_CONST_INFO.BMU_TEMP_NUMBER_MAX && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].Cell_Temp[TempNum].Value = get_decimal_temp((ushort)(dat & FIFTEEN_BITS_MASK)).ToString();
                    TempNum++;
                }
                // Same growth rule as the voltage handler, but against tempNumber and with
                // ReinitialFactor type 0.
                if ((SLAVE_GLOBAL_INFO.slaveBoard[index - 1].tempNumber < TempNum))
                {
                    SLAVE_GLOBAL_INFO.ReinitialFactor(0, index, (short)TempNum);
                }
            }
            catch (System.Exception)
            {
            }
            return RETURN._OK;
        }

        /// <summary>
        /// Byte 0 selects the frame. 0xCA fills switches 0..55 from bits 0..55 of rx_msg.Data, and
        /// 0xCC fills switches 56..59 from bits 0..3. That makes 60 entries in total. Any other id
        /// is ignored.
        /// </summary>
        RETURN KD_Process_RcMsgTotalDetail_PassBalanceSwitch(CAN_MSG rx_msg)
        {
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            byte frameId = rx_msg.ByteData[0];
            if (frameId == 0xCA)
            {
                for (int i = 0; i < 56; i++)
                {
                    DataApi.Dict_Bmu_Data[index].slavePassiveBalanceSwitch[i].Data = (byte)((rx_msg.Data >> (byte)i) & 0x01);
                }
            }
            else if (frameId == 0xCC)
            {
                for (int i = 0; i < 4; i++)
                {
                    DataApi.Dict_Bmu_Data[index].slavePassiveBalanceSwitch[i + 56].Data = (byte)((rx_msg.Data >> (byte)i) & 0x01);
                }
            }
            return RETURN._OK;
        }
        /// <summary>
        /// Mirrors the switch handler for the state flags: 0xCB fills entries 0..55 and 0xCD fills
        /// entries 56..59.
        /// </summary>
        RETURN KD_Process_RcMsgTotalDetail_PassBalanceState(CAN_MSG rx_msg)
        {
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            byte frameId = rx_msg.ByteData[0];
            if (frameId == 0xCB)
            {
                for (int i = 0; i < 56; i++)
                {
                    DataApi.Dict_Bmu_Data[index].slavePassiveBalanceState[i].Data = (byte)((rx_msg.Data >> (byte)i) & 0x01);
                }
            }
            else if (frameId == 0xCD)
            {
                for (int i = 0; i < 4; i++)
                {
                    DataApi.Dict_Bmu_Data[index].slavePassiveBalanceState[i + 56].Data = (byte)((rx_msg.Data >> (byte)i) & 0x01);
                }
            }
            return RETURN._OK;
        }
        /// <summary>
        /// Passive-balance temperature frames start at frameNumber 0xCE, three points per frame.
        /// 0xCE covers PassiveBalanceTemp[0..2] and 0xCF covers [3..5]. As with the cell handlers,
        /// invalid values do not advance the slot. No ReinitialFactor call follows.
        /// </summary>
        RETURN KD_Process_RcMsgTotalDetail_PassBalanceTemp(CAN_MSG rx_msg)
        {
            TOTAL_DETAIL_INFO str_tmp = (TOTAL_DETAIL_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(TOTAL_DETAIL_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            ushort dat = 0;
            try
            {
                uint BalanceTempNum = (uint)((str_tmp.frameNumber - 0xCE) * 3);
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.firstU16value);
                if (BalanceTempNum < DATA_CONST_INFO.BMU_PASSIVE_BALANCE_TEMP_NUM && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].PassiveBalanceTemp[BalanceTempNum].Value = get_decimal_temp((ushort)(dat & FIFTEEN_BITS_MASK)).ToString();
                    BalanceTempNum++;
                }
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.secondU16value);
                if (BalanceTempNum < DATA_CONST_INFO.BMU_PASSIVE_BALANCE_TEMP_NUM && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].PassiveBalanceTemp[BalanceTempNum].Value = get_decimal_temp((ushort)(dat & FIFTEEN_BITS_MASK)).ToString();
                    BalanceTempNum++;
                }
                dat = Reverse.BIG_ENDIAN_TO_HOST_16(str_tmp.thirdU16value);
                if (BalanceTempNum < DATA_CONST_INFO.BMU_PASSIVE_BALANCE_TEMP_NUM && (dat & (0x8000)) > 0)
                {
                    DataApi.Dict_Bmu_Data[index].PassiveBalanceTemp[BalanceTempNum].Value = get_decimal_temp((ushort)(dat & FIFTEEN_BITS_MASK)).ToString();
                    BalanceTempNum++;
                }
            }
            catch (System.Exception)
            {
            }
            return RETURN._OK;
        }

        RETURN KD_Process_RxMsgTotalConfig_VersionInfo(CAN_MSG rx_msg)
        {
            NEGOTIATE_VERSTION_INFO info = (NEGOTIATE_VERSTION_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(NEGOTIATE_VERSTION_INFO));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            // & binds tighter than |, so only the low four bits of the high byte reach bits
            // 16..19, and the converted low word is ORed in below them. High 0x12 and low 0x3456
            // give 0x23456.
            DataApi.Dict_Bmu_Data[index].ModuleIdentifier = ((uint)info.moduleHighIdentifier << 16) & 0xF0000 | Reverse.BIG_ENDIAN_TO_HOST_16(info.moduleLowIdentifier);
            DataApi.Dict_Bmu_Data[index].ModuleSingleNum = info.singleModuleCount & SEVENTH_BITS_MASK;
            DataApi.Dict_Bmu_Data[index].ModuleTempNum = info.moduleTempPoint & SEVENTH_BITS_MASK;
            DataApi.Dict_Bmu_Data[index].LecuVersion = info.lecuVersion;
            // Both counts come from this frame and are pushed into SLAVE_GLOBAL_INFO: type 1 for
            // cells and type 0 for temperatures, the same codes the detail handlers use.
            SLAVE_GLOBAL_INFO.ReinitialFactor(1, index, (short)DataApi.Dict_Bmu_Data[index].ModuleSingleNum);
            SLAVE_GLOBAL_INFO.ReinitialFactor(0, index, (short)DataApi.Dict_Bmu_Data[index].ModuleTempNum);
            return RETURN._OK;
        }
        /// <summary>
        /// The three fields are in 0.1 units: raw 512 becomes 51.2. They are scaled in floating
        /// point before conversion to decimal.
        /// </summary>
        RETURN KD_Process_RxMsgTotalConfig_SocParameter(CAN_MSG rx_msg)
        {
            SOC_CALCULATE_PARAMETER_CONFIG info = (SOC_CALCULATE_PARAMETER_CONFIG)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(SOC_CALCULATE_PARAMETER_CONFIG));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].StandardVol = (decimal)((float)(Reverse.BIG_ENDIAN_TO_HOST_16(info.nominalVoltage)) * 0.1);
            DataApi.Dict_Bmu_Data[index].StandardCapacity = (decimal)((float)(Reverse.BIG_ENDIAN_TO_HOST_16(info.nominalCapacity)) * 0.1);
            DataApi.Dict_Bmu_Data[index].SumVolProtectValue = (decimal)((float)(Reverse.BIG_ENDIAN_TO_HOST_16(info.sumVolProtectValue)) * 0.1);
            return RETURN._OK;
        }
        /// <summary>
        /// ConfigTypeMask accumulates one bit per serial number received. Serial 1 sets bit 0 and
        /// serial 3 sets bit 2 (0x4). The bits are only ORed in here and are never cleared.
        /// </summary>
        RETURN KD_Process_RxMsgTotalConfig_ChargingStrategy(CAN_MSG rx_msg)
        {
            CHARGING_TACTICS_PARAMETER_CONFIG info = (CHARGING_TACTICS_PARAMETER_CONFIG)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(CHARGING_TACTICS_PARAMETER_CONFIG));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].ProtectedOverVol = Reverse.BIG_ENDIAN_TO_HOST_16(info.singleVoltageExceedProtectedValue);
            DataApi.Dict_Bmu_Data[index].ProtectedOverTemp = get_decimal_temp(Reverse.BIG_ENDIAN_TO_HOST_16(info.temperatureExceedProtectedValue));
            DataApi.Dict_Bmu_Data[index].ProtectedOverDropCurrent = Reverse.BIG_ENDIAN_TO_HOST_16(info.singleExceedDownCurrentProtectedValue);
            DataApi.Dict_Bmu_Data[index].ConfigTypeMask |= (1 << (info.serialNumber - 1));
            return RETURN._OK;
        }
        /// <summary>
        /// The two current fields go through get_decimal_current, while the delay time is stored as
        /// the raw converted value.
        /// </summary>
        RETURN KD_Process_RxMsgTotalConfig_ChargeingParameter(CAN_MSG rx_msg)
        {
            CHARGING_CONTROL_CONFIG info = (CHARGING_CONTROL_CONFIG)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(CHARGING_CONTROL_CONFIG));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].ChargeStopCurrent = get_decimal_current((Reverse.BIG_ENDIAN_TO_HOST_16(info.chargingStopCurrentValue)));
            DataApi.Dict_Bmu_Data[index].CurrentDelayTime = Reverse.BIG_ENDIAN_TO_HOST_16(info.currentOpenDelayedTime);
            DataApi.Dict_Bmu_Data[index].CurrentStepDownValue = get_decimal_current(Reverse.BIG_ENDIAN_TO_HOST_16(info.currentStepDownValue));
            return RETURN._OK;
        }
        /// <summary>
        /// The single-byte version fields and the passive-balance point count are copied without
        /// any byte-order conversion.
        /// </summary>
        RETURN KD_Process_RxMsgTotalConfig_VersionInfomation(CAN_MSG rx_msg)
        {
            SOFTWARE_VERSION_CONFIG info = (SOFTWARE_VERSION_CONFIG)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(SOFTWARE_VERSION_CONFIG));
            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].VersionsoftwareIdentifier = info.softwareProjectNum;
            DataApi.Dict_Bmu_Data[index].VersionsoftwareMain = info.softwareMainVersion;
            DataApi.Dict_Bmu_Data[index].VersionsoftwareSub = info.softwareSubVersion;
            DataApi.Dict_Bmu_Data[index].VersionsoftwareCorrect = info.softwareCorrectVersion;
            DataApi.Dict_Bmu_Data[index].PassiveBalanceTemNum = info.passiveBalanceTemNum;
            return RETURN._OK;
        }
        /// <summary>
        /// The demand current uses get_decimal_current, while the demand voltage is a raw 0.1-unit
        /// value: raw 5120 gives 512.
        /// </summary>
        RETURN KD_Process_RxMsgChargingCurrent_Information(CAN_MSG rx_msg)
        {
            BMU_RESPOND_CHARGING_CURRENT_INFO info = (BMU_RESPOND_CHARGING_CURRENT_INFO)StructAndByteHandle.ByteToStruct(rx_msg.ByteData, typeof(BMU_RESPOND_CHARGING_CURRENT_INFO));

            int index = (int)rx_msg.ID & 0xFF;
            DataApi.Create_Bmu_Data(index);
            DataApi.Dict_Bmu_Data[index].RequireChargeCurrent = get_decimal_current(Reverse.BIG_ENDIAN_TO_HOST_16(info.chargingDemandCurrent));
            DataApi.Dict_Bmu_Data[index].RequireChargeVoltage = (decimal)((float)(Reverse.BIG_ENDIAN_TO_HOST_16(info.chargingDemandVoltage)) * 0.1);
            return RETURN._OK;
        }
        /// <summary>
        /// Takes one snapshot of the keys, then runs each statistic over the same unchanged
        /// dictionary. Position n in each helper's array therefore lines up with slaveIdArr[n].
        /// Each helper returns 0 when it finds no readings; the ContainsKey checks skip publishing
        /// unless a real slave id comes back.
        /// </summary>
        void MaxMinValueStatistic()
        {
            int[] slaveIdArr = DataApi.Dict_Bmu_Data.Keys.ToArray();
            int maxVolSlaveId = MaxVolStatistic(DataApi.Dict_Bmu_Data, slaveIdArr, ref DataApi.MaxVolOfBox);
            if (DataApi.Dict_Bmu_Data.ContainsKey(maxVolSlaveId))
            {
                DataApi.MaxVolSlave.Value = maxVolSlaveId.ToString();
                DataApi.MaxVolNum.Value = DataApi.Dict_Bmu_Data[maxVolSlaveId].MaxSingleVolNum.Value;
            }
            int minVolSlaveId = MinVolStatistic(DataApi.Dict_Bmu_Data, slaveIdArr, ref DataApi.MinVolOfBox);
            if (DataApi.Dict_Bmu_Data.ContainsKey(minVolSlaveId))
            {
                DataApi.MinVolSlave.Value = minVolSlaveId.ToString();
                DataApi.MinVolNum.Value = DataApi.Dict_Bmu_Data[minVolSlaveId].MinSingleVolNum.Value;
            }
            int maxTempSlaveId = MaxTempStatistic(DataApi.Dict_Bmu_Data, slaveIdArr, ref DataApi.MaxTempOfBox);
            if (DataApi.Dict_Bmu_Data.ContainsKey(maxTempSlaveId))
            {
                DataApi.MaxTempSlave.Value = maxTempSlaveId.ToString();
                DataApi.MaxTempNum.Value = DataApi.Dict_Bmu_Data[maxTempSlaveId].MaxSingleTempNum.Value;
            }
            int minTempSlaveId = MinTempStatistic(DataApi.Dict_Bmu_Data, slaveIdArr, ref DataApi.MinTempOfBox);
            if (DataApi.Dict_Bmu_Data.ContainsKey(minTempSlaveId))
            {
                DataApi.MinTempSlave.Value = minTempSlaveId.ToString();
                DataApi.MinTempNum.Value = DataApi.Dict_Bmu_Data[minTempSlaveId].MinSingleTempNum.Value;
            }
            // The pole-temperature helpers also return the point number through a second ref
            // argument. Only the slave id is published here.
            int maxPoleTempSlaveId = MaxPoleTempStatistic(DataApi.Dict_Bmu_Data, slaveIdArr, ref DataApi.MaxPoleTempOfBox, ref DataApi.MaxPoleTempNum);
            if (DataApi.Dict_Bmu_Data.ContainsKey(maxPoleTempSlaveId))
            {
                DataApi.MaxPoleTempSlave.Value = maxPoleTempSlaveId.ToString();
            }
            int minPoleTempSlaveId = MinPoleTempStatistic(DataApi.Dict_Bmu_Data, slaveIdArr, ref DataApi.MinPoleTempOfBox, ref DataApi.MinPoleTempNum);
            if (DataApi.Dict_Bmu_Data.ContainsKey(minPoleTempSlaveId))
            {
                DataApi.MinPoleTempSlave.Value = minPoleTempSlaveId.ToString();
            }
        }
        /// <summary>
        /// index tracks the position in the enumeration and is advanced for skipped entries too, so
        /// each slot stays aligned with slaveIdArr. Convert.ToUInt16 throws on a non-numeric
        /// string.
        /// </summary>
        int MaxVolStatistic(Dictionary<int, BMU_DATA> dict, int[] slaveIdArr, ref Variable<string> maxVol)
        {
            ushort[] tempMaxVolArr = null;
            int index = 0;
            foreach (var item in dict)
            {
                if (item.Value.MaxSingleVoltage == null || item.Value.MaxSingleVoltage.Value == null)
                {
                    index++;
                    continue;
                }
                if (tempMaxVolArr == null)
                {
                    // Sized for all slaves, one position per dictionary entry; a slave with no reading keeps 0.
                    tempMaxVolArr = new ushort[dict.Count];
                }
                tempMaxVolArr[index] = System.Convert.ToUInt16(item.Value.MaxSingleVoltage.Value);
                index++;
            }
            // Returns 0 when no slave has a maximum-voltage reading, and then leaves maxVol
            // unchanged.
            if (tempMaxVolArr == null)
            {
                return 0;
            }
            else
            {
                // Array.IndexOf takes the first position holding the maximum, so ties go to the
                // earlier slave. Keys [1,2,3] with readings 3300, none and 3350 give [3300,0,3350]
                // and return slave 3.
                var value = tempMaxVolArr.Max();
                maxVol.Value = value.ToString();
                return slaveIdArr[System.Array.IndexOf(tempMaxVolArr, value)];
            }
        }
        /// <summary>
        /// Same position-aligned scan as MaxVolStatistic, but it looks for the smallest
        /// minimum-voltage reading.
        /// </summary>
        int MinVolStatistic(Dictionary<int, BMU_DATA> dict, int[] slaveIdArr, ref Variable<string> minVol)
        {
            ushort[] tempMinVolArr = null;
            int index = 0;
            foreach (var item in dict)
            {
                if (item.Value.MinSingleVoltage == null || item.Value.MinSingleVoltage.Value == null)
                {
                    index++;
                    continue;
                }
                if (tempMinVolArr == null)
                {
                    // Prefilled with ushort.MaxValue so that slaves without a reading cannot win
                    // the minimum. A zero fill would let them win.
                    tempMinVolArr = Enumerable.Repeat(ushort.MaxValue, dict.Count).ToArray();
                }
                tempMinVolArr[index] = System.Convert.ToUInt16(item.Value.MinSingleVoltage.Value);
                index++;
            }
            if (tempMinVolArr == null)
            {
                return 0;
            }
            else
            {
                // Ties go to the first matching position. Keys [1,2,3] with readings 3210, none
                // and 3190 give [3210,65535,3190] and return slave 3, and minVol is set to "3190".
                var value = tempMinVolArr.Min();
                minVol.Value = value.ToString();
                return slaveIdArr[System.Array.IndexOf(tempMinVolArr, value)];
            }
        }
    }
}
