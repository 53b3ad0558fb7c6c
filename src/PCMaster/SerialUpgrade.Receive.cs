/*
 * Handles each reply frame that arrives over the serial link, then sends the next pending Modbus
 * request if any work is queued. ProcessRcvMsg first looks at m_UpgradeStep. During a firmware
 * upgrade it passes the frame to the checker for the current upgrade step. Only when that step is
 * UPGRADE_STEP_NULL does m_RealSearchStep choose a read checker or a write-acknowledgement
 * checker. After dispatch, at most one entry leaves three queues, checked in a fixed order:
 * single-register writes (0x06), multi-register writes (0x10), then reads (0x03). Queued work is
 * paced by incoming replies, so each received frame lets at most one new request go out.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// readBuf goes unchanged to whichever checker is chosen, and this method reads none of its
        /// bytes. Any length or content checks therefore belong to the checkers. The checker is
        /// chosen only from m_UpgradeStep and m_RealSearchStep, never from the frame itself. Both
        /// fields must already name the expected reply when the frame arrives, or the wrong parser
        /// runs. A frame that arrives under a step not listed below runs no checker, but it still
        /// reaches the queue handling at the end.
        /// </summary>
        public void ProcessRcvMsg( byte[] readBuf)
        {
            // Pause in milliseconds before the next queued request goes out. Every queue sets it
            // to 45. The two write queues raise it to 100 when FrmMain.CommBtStus is 1.
            int delay = 0;

            //升级文件
            switch (m_UpgradeStep)
            {
                // Upgrade phase: while m_UpgradeStep holds any value other than UPGRADE_STEP_NULL,
                // the queue handling below clears every queue instead of sending from it. Settings
                // or reads queued during an upgrade are dropped, not deferred.
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK:
                    CheckModbusUpgradeSet0x06Data(readBuf);
                    break;

                // Each upgrade checker gets only the raw frame. Which reply is expected is known
                // from m_UpgradeStep alone, so the step has to be set before the matching command
                // is sent, not after its reply arrives.
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK:
                    CheckModbusUpgrade0x05Data(readBuf);
                    break;

                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK:
                    CheckModbusUpgrade0x01Data(readBuf);
                    break;

                // Unlike the other four upgrade steps, this one has no _ACK suffix. The frame is
                // checked while m_UpgradeStep still reads BIN_SEND_FILE_CMD, and no separate
                // acknowledgement value appears in this switch for it.
                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD:
                    CheckModbusUpgrade0x02Data(readBuf);
                    break;

                // Last upgrade acknowledgement handled here. An upgrade step not listed in this
                // switch falls out with no checker run for the frame.
                case E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK:
                    CheckModbusUpgrade0x03Data(readBuf);
                    break;

                //一般地址读取
                case E_UPGRADE_STEP.UPGRADE_STEP_NULL:
                    // Normal operation: the nested step names which register read or write reply
                    // is awaited. The six READ cases at the top each hand a whole register block
                    // to its own parser. The remaining cases check acknowledgements of single or
                    // multi-register writes, or read-back responses.
                    switch (m_RealSearchStep)
                    {
                        // Each block read has a dedicated parser, so a reply is decoded correctly
                        // only if m_RealSearchStep names the same block that the outgoing read
                        // requested.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK:
                            CheckModbusRead0x00to0x7EData(readBuf);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK:
                            CheckModbusRead0x80to0xFEData(readBuf);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK:
                            CheckModbusRead0x100to0x177Data( readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK:
                            CheckModbusRead0x178to0x1DFData( readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK:
                            CheckModbusRead0x1E0to0x1FFData( readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK:
                            CheckModbusRead0x200to0x250Data( readBuf);
                            break;
                        // Write acknowledgements follow one pattern. The first argument repeats
                        // the register address from the step name, readBuf is passed through, and
                        // two numbers follow. The 0x06 or 0x10 in the checker name matches the
                        // Modbus function codes for writing one register or several. This case is
                        // the only one that takes its fourth argument from
                        // UpgradeProtrol.ModbusWriteMultiBaseAry[7] instead of a literal.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK:
                            CheckModbusResult0x10(0xF2, readBuf, 1202, UpgradeProtrol.ModbusWriteMultiBaseAry[7]);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK:
                            // 254 and 255 are the decimal forms of 0xFE and 0xFF, so here the
                            // third argument repeats the register address. Most later cases pass
                            // an unrelated value in the 1100s to 1500s instead.
                            CheckModbusResult0x06(0xFE, readBuf, 254, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK:
                            CheckModbusResult0x06(0xFF, readBuf, 255, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK:     //清空电压电流脉冲
                            CheckModbusResult0x06(0x100, readBuf, 1142, 0);
                            break;
                        // 0x102 and 0x103 both pass 1144 as the third argument, so only the first
                        // argument tells these two acknowledgements apart.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x102_ACK:
                            CheckModbusResult0x10(0x102, readBuf, 1144, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x103_ACK:
                            CheckModbusResult0x10(0x103, readBuf, 1144, 0);
                            break;
                        // 0x106, 0x109, 0x10B, 0x10D and 0x10F use the multi-register checker with
                        // third arguments 1146 to 1154, rising by 2 each time.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x106_ACK:    //设置1RM系数
                            CheckModbusResult0x10(0x106, readBuf, 1146, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x109_ACK:   //设置V模式扭矩系数
                            CheckModbusResult0x10(0x109, readBuf, 1148, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10B_ACK:   //设置U模式扭矩系数
                            CheckModbusResult0x10(0x10B, readBuf, 1150, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10D_ACK:     //设置阻尼挡位数          
                            CheckModbusResult0x10(0x10D, readBuf, 1152, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10F_ACK:   //设置Slow Max阻尼挡位
                            CheckModbusResult0x10(0x10F, readBuf, 1154, 0);
                            break;
                        // 0x111 and 0x112 go back to the single-register checker, with 1156 and
                        // 1158.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x111_ACK:   //设置恢复默认数值
                            CheckModbusResult0x06(0x111, readBuf, 1156, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x112_ACK:
                            CheckModbusResult0x06(0x112, readBuf, 1158, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x113_ACK:   //建议阻尼范围
                            CheckModbusResult0x06(0x113, readBuf, 1170, 0);  //SUGGEST FAN DAMPER LOW LIMIT
                            break;
                        // 0x114 passes 0 as its third argument, as do 0x173, 0x174 and 0x175
                        // further down. Every other single-register acknowledgement in this switch
                        // passes a non-zero value.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x114_ACK:   //获取版本代码
                            CheckModbusResult0x06(0x114, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK:   //速比
                            CheckModbusResult0x06(0x115, readBuf, 1164, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x116_ACK:    //扭矩错误处理
                            CheckModbusResult0x06(0x116, readBuf, 1172, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x117_ACK:    //扭矩错误计次
                            CheckModbusResult0x06(0x117, readBuf, 1173, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x118_ACK:    //电磁阻尼1M挡位
                            CheckModbusResult0x06(0x118, readBuf, 1180, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x119_ACK:    //电机加速压缩命令
                            CheckModbusResult0x06(0x119, readBuf, 1211, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK:    //CHAIN SMOOTH FILTER
                            CheckModbusResult0x06(0x11A, readBuf, 1300, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK:
                            CheckModbusResult0x06(0x11B, readBuf, 1301, 0);
                            break;
                        // The third argument is a per-register number written out here by hand,
                        // not computed from the address. For example, 0x11C, 0x11D and 0x11E map
                        // to 1160, 1182 and 1162. A new register therefore needs its own value
                        // entered explicitly.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11C_ACK:   //电磁阻尼最大电流
                            CheckModbusResult0x06(0x11C, readBuf, 1160, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11D_ACK:   //电机最大速度限制
                            CheckModbusResult0x06(0x11D, readBuf, 1182, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11E_ACK:    //电磁阻尼常规电流步进
                            CheckModbusResult0x06(0x11E, readBuf, 1162, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11F_ACK:    //電磁阻尼碎步步进
                            CheckModbusResult0x06(0x11F, readBuf, 1166, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x120_ACK:   //设置划坐同步错误超限值
                            CheckModbusResult0x06(0x120, readBuf, 1174, 0);
                            break;
                        // 0x121 and 0x122 carry the same trailing comment but pass different third
                        // arguments, 1184 and 1185.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK:   //电池开关键时间
                            CheckModbusResult0x06(0x121, readBuf, 1184, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK:   //电池开关键时间
                            CheckModbusResult0x06(0x122, readBuf, 1185, 0);
                            break;
                        // 0x123, 0x126 and 0x129 use the multi-register checker. No step in this
                        // switch covers 0x124, 0x125, 0x127 or 0x128.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK:   //设置换挡时的衰减
                            CheckModbusResult0x10(0x123, readBuf, 1168, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x126_ACK:   //压缩限位DM最小值选择
                            CheckModbusResult0x10(0x126, readBuf, 1473, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x129_ACK:     //设置风噪和链条噪音减少强度
                            CheckModbusResult0x10(0x129, readBuf, 1232, 0);
                            break;
                        // 0x12B to 0x12F are single-register writes. The third argument jumps
                        // around: 1178, 1176, 1475, 1476, 1477.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12B_ACK:    //快速区减速+升速比所加
                            CheckModbusResult0x06(0x12B, readBuf, 1178, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12C_ACK:    //划坐比
                            CheckModbusResult0x06(0x12C, readBuf, 1176, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12D_ACK:    //低功耗
                            CheckModbusResult0x06(0x12D, readBuf, 1475, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12E_ACK:    //传输方式
                            CheckModbusResult0x06(0x12E, readBuf, 1476, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12F_ACK:    //计算风扇阻尼系数
                            CheckModbusResult0x06(0x12F, readBuf, 1477, 0);
                            break;
                        // 0x130 to 0x14D use third arguments 1238 to 1267, but not in address
                        // order. 0x134 to 0x137 take 1246 to 1249, while 0x138 to 0x13B take the
                        // lower 1242 to 1245. From 0x13C on the values rise by one per register up
                        // to 1267 at 0x14D.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK:    //g数据传输时间
                            CheckModbusResult0x06(0x130, readBuf, 1238, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK:    //g数据传输节点
                            CheckModbusResult0x06(0x131, readBuf, 1239, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK:    //g数据传输条件
                            CheckModbusResult0x06(0x132, readBuf, 1240, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK:    //l数据传输时间
                            CheckModbusResult0x06(0x133, readBuf, 1241, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK:    //l数据传输节点
                            CheckModbusResult0x06(0x134, readBuf, 1246, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK:    //左划
                            CheckModbusResult0x06(0x135, readBuf, 1247, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK:    //r数据传输时间
                            CheckModbusResult0x06(0x136, readBuf, 1248, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK:    //r数据传输节点
                            CheckModbusResult0x06(0x137, readBuf, 1249, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK:    //v数据传输时间
                            CheckModbusResult0x06(0x138, readBuf, 1242, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK:    //v数据传输时间
                            CheckModbusResult0x06(0x139, readBuf, 1243, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK:    //v数据传输节点
                            CheckModbusResult0x06(0x13A, readBuf, 1244, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK:    //v数据传输节点
                            CheckModbusResult0x06(0x13B, readBuf, 1245, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK:    //pace数据传输条件
                            CheckModbusResult0x06(0x13C, readBuf, 1250, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK:    //pace数据传输条件
                            CheckModbusResult0x06(0x13D, readBuf, 1251, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK:    //cal数据传输条件
                            CheckModbusResult0x06(0x13E, readBuf, 1252, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK:    //cal数据传输条件
                            CheckModbusResult0x06(0x13F, readBuf, 1253, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK:    //瓦特数据传输条件
                            CheckModbusResult0x06(0x140, readBuf, 1254, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK:    //瓦特数据传输条件
                            CheckModbusResult0x06(0x141, readBuf, 1255, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK:    //左划数据传输条件
                            CheckModbusResult0x06(0x142, readBuf, 1256, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK:    //左划数据传输条件
                            CheckModbusResult0x06(0x143, readBuf, 1257, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK:    //satrt 数据传输条件
                            CheckModbusResult0x06(0x144, readBuf, 1258, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK:    //satrt 数据传输条件
                            CheckModbusResult0x06(0x145, readBuf, 1259, 0);
                            break;
                        // Neighbouring registers often share one trailing comment, as 0x146 and
                        // 0x147 do here. Each still has its own step and its own third argument.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK:    //cycle days 数据传输条件
                            CheckModbusResult0x06(0x146, readBuf, 1260, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK:    //cycle days 数据传输条件
                            CheckModbusResult0x06(0x147, readBuf, 1261, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK:    //rppm数据传输条件
                            CheckModbusResult0x06(0x148, readBuf, 1262, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK:    //rppm数据传输条件
                            CheckModbusResult0x06(0x149, readBuf, 1263, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK:    //vppm数据传输条件
                            CheckModbusResult0x06(0x14A, readBuf, 1264, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK:    //vppm数据传输条件
                            CheckModbusResult0x06(0x14B, readBuf, 1265, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK:    //distance数据传输条件
                            CheckModbusResult0x06(0x14C, readBuf, 1266, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK:    //distance数据传输条件
                            CheckModbusResult0x06(0x14D, readBuf, 1267, 0);
                            break;
                        // From 0x14E to 0x161, except 0x152 and 0x153, the arguments depend on
                        // FrmMain.m_bmsType. With BMS_TYPE_01 each register has its own third
                        // argument and 0 as the fourth, e.g. 0x14E → (1272, 0). With BMS_TYPE_02
                        // four registers share one third argument and are told apart by the
                        // fourth: 0x14E → (1278, 17), 0x14F → (1278, 33), 0x150 → (1278, 35),
                        // 0x151 → (1278, 34). If m_bmsType matches neither constant, no checker
                        // runs.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK:    //P1数据传输时间 (计次)
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x14E, readBuf, 1272, 0);              
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x14E, readBuf, 1278, 17);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK:    //P1数据传输时间(距離)
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x14F, readBuf, 1273, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x14F, readBuf, 1278, 33);
                            break;
                        // The same third number means different registers under the two types.
                        // Under BMS_TYPE_01 this register 0x150 passes 1274, while 1278 belongs to
                        // 0x158. Under BMS_TYPE_02, 1278 is shared by 0x14E to 0x151.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK:    //P1数据传输时间(时间)
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x150, readBuf, 1274, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x150, readBuf, 1278, 35);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK:    //P1数据传输时间(卡路里)
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x151, readBuf, 1275, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x151, readBuf, 1278, 34);
                            break;
                        // 0x152 and 0x153 do not branch on m_bmsType, so both types pass (1268, 0)
                        // and (1269, 0).
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK:    //P2数据传输时间
                            CheckModbusResult0x06(0x152, readBuf, 1268, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK:    //P3数据传输时间
                            CheckModbusResult0x06(0x153, readBuf, 1269, 0);
                            break;
                        // Under BMS_TYPE_02, 0x154 and 0x155 use only two slots of the scheme:
                        // (1277, 35) and (1277, 34). There is no 17 or 33 entry for 1277 in this
                        // group.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK:    //TM数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x154, readBuf, 1270, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x154, readBuf, 1277, 35);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK:    //TM数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x155, readBuf, 1271, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x155, readBuf, 1277, 34);
                            break;
                        // Under BMS_TYPE_02 the fourth-argument order 17, 33, 35, 34 repeats for
                        // each group of four. 0x156 to 0x159 all pass 1279, 0x15A to 0x15D pass
                        // 1280, and 0x15E to 0x161 pass 1281.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK:    //DM数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x156, readBuf, 1276, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x156, readBuf, 1279, 17);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK:    //DM数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x157, readBuf, 1277, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x157, readBuf, 1279, 33);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK:    //FORCE数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x158, readBuf, 1278, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x158, readBuf, 1279, 35);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK:    //FORCE数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x159, readBuf, 1279, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x159, readBuf, 1279, 34);
                            break;
                        // Under BMS_TYPE_01, 0x15A to 0x161 continue one per register from 1280 to
                        // 1287, all with fourth argument 0.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK:    //COMPRESS FORCE 数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x15A, readBuf, 1280, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x15A, readBuf, 1280, 17);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK:    //COMPRESS FORCE 数据传输时间
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x15B, readBuf, 1281, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x15B, readBuf, 1280, 33);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK:    //coach flag 数据传输条件
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x15C, readBuf, 1282, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x15C, readBuf, 1280, 35);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK:    //coach flag 数据传输条件
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x15D, readBuf, 1283, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x15D, readBuf, 1280, 34);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK:    //1RM	 数据传输条件
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x15E, readBuf, 1284, 0);
                            else if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x15E, readBuf, 1281, 17);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK:    //1RM 数据传输条件
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x15F, readBuf, 1285, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x15F, readBuf, 1281, 33);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK:    //1RM 数据传输条件
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x160, readBuf, 1286, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x160, readBuf, 1281, 35);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK:    //1RM 数据传输条件
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                CheckModbusResult0x06(0x161, readBuf, 1287, 0);
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                CheckModbusResult0x06(0x161, readBuf, 1281, 34);
                            break;
                        // From 0x162 on, the cases no longer depend on m_bmsType. 0x162 to 0x16D
                        // use consecutive third arguments 1288 to 1299.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK:    //DPS 数据传输条件
                            CheckModbusResult0x06(0x162, readBuf, 1288, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK:    //DPS 数据传输条件
                            CheckModbusResult0x06(0x163, readBuf, 1289, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK:    //DPM 数据传输条件
                            CheckModbusResult0x06(0x164, readBuf, 1290, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK:
                            CheckModbusResult0x06(0x165, readBuf, 1291, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK:
                            CheckModbusResult0x06(0x166, readBuf, 1292, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK:
                            CheckModbusResult0x06(0x167, readBuf, 1293, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK:
                            CheckModbusResult0x06(0x168, readBuf, 1294, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK:
                            CheckModbusResult0x06(0x169, readBuf, 1295, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK:
                            CheckModbusResult0x06(0x16A, readBuf, 1296, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK:
                            CheckModbusResult0x06(0x16B, readBuf, 1297, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK:
                            CheckModbusResult0x06(0x16C, readBuf, 1298, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK:
                            CheckModbusResult0x06(0x16D, readBuf, 1299, 0);
                            break;
                        // 0x16E and 0x16F continue at 1302 and 1303, skipping 1300 and 1301, which
                        // 0x11A and 0x11B already use.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK:
                            CheckModbusResult0x06(0x16E, readBuf, 1302, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK:
                            CheckModbusResult0x06(0x16F, readBuf, 1303, 0);
                            break;
                        // 0x170 to 0x172 step by two: 1205, 1207, 1209.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x170_ACK:
                            CheckModbusResult0x06(0x170, readBuf, 1205, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x171_ACK:
                            CheckModbusResult0x06(0x171, readBuf, 1207, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x172_ACK:
                            CheckModbusResult0x06(0x172, readBuf, 1209, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x173_ACK:
                            CheckModbusResult0x06(0x173, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x174_ACK:
                            CheckModbusResult0x06(0x174, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x175_ACK:
                            CheckModbusResult0x06(0x175, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x176_ACK:
                            CheckModbusResult0x06(0x176, readBuf, 1216, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x177_ACK:
                            CheckModbusResult0x06(0x177, readBuf, 1220, 0);
                            break;
                        // 0x17F, 0x18D, 0x19B and 0x1AB use the multi-register checker, with third
                        // arguments 1188, 1192, 1194 and 1196.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17F_ACK:
                            CheckModbusResult0x10(0x17F, readBuf, 1188, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18D_ACK:
                            CheckModbusResult0x10(0x18D, readBuf, 1192, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19B_ACK:
                            CheckModbusResult0x10(0x19B, readBuf, 1194, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AB_ACK:
                            CheckModbusResult0x10(0x1AB, readBuf, 1196, 0);
                            break;
                        // Registers 0x1C3 to 0x1E9 form thirteen runs of three. Each run shares a
                        // third argument and cycles the fourth through 49, 51, 50. 0x1C3–0x1C5 use
                        // 1270, 0x1C6–0x1C8 use 1272, 0x1C9–0x1CB use 1271, and so on through
                        // 0x1E7–0x1E9 with 1284. These third values are the same numbers the
                        // m_bmsType branches pass. The fourth argument is what separates, for
                        // example, 0x1C3 (1270, 49) from 0x154 under BMS_TYPE_01 (1270, 0).
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C3_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C3, readBuf, 1270, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C4_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C4, readBuf, 1270, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C5_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C5, readBuf, 1270, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C6_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C6, readBuf, 1272, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C7_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C7, readBuf, 1272, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C8_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C8, readBuf, 1272, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C9_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1C9, readBuf, 1271, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CA_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1CA, readBuf, 1271, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CB_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1CB, readBuf, 1271, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CC_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1CC, readBuf, 1273, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CD_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1CD, readBuf, 1273, 51); 
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CE_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1CE, readBuf, 1273, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CF_ACK:    //阻尼显示模式
                            // After 0x1CC–0x1CE with 1273, the run 0x1CF–0x1D1 jumps to 1276.
                            // 0x1D2–0x1D4 then take 1278 and 0x1D5–0x1D7 take 1277, so the order
                            // of third values does not follow the addresses.
                            CheckModbusResult0x06(0x1CF, readBuf, 1276, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D0_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D0, readBuf, 1276, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D1_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D1, readBuf, 1276, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D2_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D2, readBuf, 1278, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D3_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D3, readBuf, 1278, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D4_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D4, readBuf, 1278, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D5_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D5, readBuf, 1277, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D6_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D6, readBuf, 1277, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D7_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D7, readBuf, 1277, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D8_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D8, readBuf, 1279, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D9_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1D9, readBuf, 1279, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DA_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1DA, readBuf, 1279, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DB_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1DB, readBuf, 1280, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DC_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1DC, readBuf, 1280, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DD_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1DD, readBuf, 1280, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DE_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1DE, readBuf, 1281, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DF_ACK:    //阻尼显示模式
                            CheckModbusResult0x06(0x1DF, readBuf, 1281, 51);
                            break;
                        // 0x1E0 has no trailing comment, but it completes the run that began at
                        // 0x1DE, with (1281, 50).
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E0_ACK:
                            CheckModbusResult0x06(0x1E0, readBuf, 1281, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E1_ACK:
                            CheckModbusResult0x06(0x1E1, readBuf, 1282, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E2_ACK:
                            CheckModbusResult0x06(0x1E2, readBuf, 1282, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E3_ACK:
                            CheckModbusResult0x06(0x1E3, readBuf, 1282, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E4_ACK:
                            CheckModbusResult0x06(0x1E4, readBuf, 1283, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E5_ACK:
                            CheckModbusResult0x06(0x1E5, readBuf, 1283, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E6_ACK:
                            CheckModbusResult0x06(0x1E6, readBuf, 1283, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E7_ACK:
                            CheckModbusResult0x06(0x1E7, readBuf, 1284, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E8_ACK:
                            CheckModbusResult0x06(0x1E8, readBuf, 1284, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E9_ACK:
                            CheckModbusResult0x06(0x1E9, readBuf, 1284, 50);
                            break;
                        // 0x1F1 is the only multi-register write among the 0x1Fx registers, with
                        // third argument 1227.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F1_ACK:
                            CheckModbusResult0x10(0x1F1, readBuf, 1227, 0);
                            break;
                        // 0x1F5, 0x1F6 and 0x1F7 share one trailing comment and pass 1228, 1234
                        // and 1236.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F5_ACK:    //背景音乐名称
                            CheckModbusResult0x06(0x1F5, readBuf, 1228, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F6_ACK:    //背景音乐名称
                            CheckModbusResult0x06(0x1F6, readBuf, 1234, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F7_ACK:    //背景音乐名称
                            CheckModbusResult0x06(0x1F7, readBuf, 1236, 0);
                            break;

                        // 0x1F8 to 0x1FA pass 1540, 1542 and 1544.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F8_ACK:    //coach comment and voice dealy
                            CheckModbusResult0x06(0x1F8, readBuf, 1540, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F9_ACK:    //coach comment and voice dealy
                            CheckModbusResult0x06(0x1F9, readBuf, 1542, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FA_ACK:    //coach comment and voice dealy
                            CheckModbusResult0x06(0x1FA, readBuf, 1544, 0);
                            break;
                        // 0x1FB takes 1310, well away from its neighbours' values. No case covers
                        // 0x1FC.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FB_ACK:    //P3背景音乐播放
                            CheckModbusResult0x06(0x1FB, readBuf, 1310, 0);
                            break;
                        // 0x1FD, 0x1FE and 0x1FF pass 1548, 1550 and 1554.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FD_ACK:    //coach comment and voice dealy
                            CheckModbusResult0x06(0x1FD, readBuf, 1548, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FE_ACK:    //coach comment and voice dealy
                            CheckModbusResult0x06(0x1FE, readBuf, 1550, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FF_ACK:    //coach comment and voice dealy
                            CheckModbusResult0x06(0x1FF, readBuf, 1554, 0);
                            break;
                        // 0x203 is a multi-register write with 1537.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x203_ACK:    //max rppm /second to 0x203
                            CheckModbusResult0x10(0x203, readBuf, 1537, 0);
                            break;
                        // 0x220 and 0x226 pass 1556 and 1562.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x220_ACK:    //背景音乐名称
                            CheckModbusResult0x06(0x220, readBuf, 1556, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x226_ACK:    //4.3英寸
                            CheckModbusResult0x06(0x226, readBuf, 1562, 0);
                            break;
                        // 0x227 to 0x22A share third argument 1564 and are told apart by fourth
                        // arguments 1 to 4. 0x22B keeps 4 as the fourth but switches the third to
                        // 1457.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x227_ACK:
                            CheckModbusResult0x06(0x227, readBuf, 1564, 1);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x228_ACK:
                            CheckModbusResult0x06(0x228, readBuf, 1564, 2);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x229_ACK:
                            CheckModbusResult0x06(0x229, readBuf, 1564, 3);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22A_ACK:
                            CheckModbusResult0x06(0x22A, readBuf, 1564, 4);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22B_ACK:
                            CheckModbusResult0x06(0x22B, readBuf, 1457, 4);
                            break;

                        // 0x3000 and 0xF000 have dedicated read and write checkers instead of
                        // going through CheckModbusResult0x06 or CheckModbusResult0x10.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x3000_ACK:
                            CheckModbusRead0x3000Data( readBuf);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK:
                            CheckModbusWrite0x3000Data( readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0xF000_ACK:
                            CheckModbusRead0xF000Data( readBuf);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF000_ACK:
                            CheckModbusWrite0xF000Data( readBuf);
                            break;

                        // A 0x20E acknowledgement runs no checker. The frame only leads on to the
                        // queue handling below.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20E_ACK:
                            break;

                        // 0x20F, 0x244, 0x24B and 0x24C pass values in the 5700s and 5900s: 5730,
                        // 5918, 5732, 5735. Most other registers use numbers in the 1100s to
                        // 1500s.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20F_ACK:
                            CheckModbusResult0x06(0x20F, readBuf, 5730, 0);
                            break;
                        // 0x210 to 0x212 pass 1399 to 1401, then 0x213 to 0x215 jump to 1408 to
                        // 1410.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x210_ACK:   //阻尼挡位以及阻尼比例输出
                            CheckModbusResult0x06(0x210, readBuf, 1399, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x211_ACK:
                            CheckModbusResult0x06(0x211, readBuf, 1400, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x212_ACK:
                            CheckModbusResult0x06(0x212, readBuf, 1401, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x213_ACK:
                            CheckModbusResult0x06(0x213, readBuf, 1408, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x214_ACK:
                            CheckModbusResult0x06(0x214, readBuf, 1409, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x215_ACK:
                            CheckModbusResult0x06(0x215, readBuf, 1410, 0);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x244_ACK:   //智能手机用户名
                            CheckModbusResult0x06(0x244, readBuf, 5918, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24B_ACK:   //語音寫入1
                            CheckModbusResult0x06(0x24B, readBuf, 5732, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24C_ACK:   //語音寫入1
                            CheckModbusResult0x06(0x24C, readBuf, 5735, 0);
                            break;
                        // 0x24F takes 1304, next to the 1302 and 1303 used by 0x16E and 0x16F.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24F_ACK:
                            CheckModbusResult0x06(0x24F, readBuf, 1304, 0);
                            break;

                        // From here on, replies go to CheckModbusReadResponseData, whose fifth
                        // argument is a search step. Each WRITE_..._ACK case passes its matching
                        // READ_..._ACK step. Each READ case passes SEARCH_ID_NULL with a non-zero
                        // third argument. A write case and its read case therefore form a pair,
                        // and renaming or adding one step means updating the other. This 0x22C
                        // write case is the only write that passes a non-zero third argument,
                        // 5728.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22C_ACK:  //请求阻尼挡位的EEPROM地址
                            CheckModbusReadResponseData(0x22C, readBuf, 5728, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK);        //请求阻尼挡位
                            break;
                        // This READ case passes the register address itself, 0x22C (556), as its
                        // third argument. The other READ cases pass values from 1458 upward.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK:
                            CheckModbusReadResponseData(0x22C, readBuf, 0x22C, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        // This block read shares its first argument 0x251 with the single-register
                        // WRITE/READ pair below. It differs only in its third argument, 1458
                        // against 1459.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251to0x2C3_ACK:  //设置阻尼挡位的EEPROM值(251-2C3)
                            CheckModbusReadResponseData(0x251, readBuf, 1458, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);


                            break;

                        // Write acknowledgement for 0x251 with 0 as third and fourth arguments.
                        // Its fifth argument names READ_0x251_ACK, the case just below.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK:   //设置阻尼挡位
                            CheckModbusReadResponseData(0x251, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK:
                            CheckModbusReadResponseData(0x251, readBuf, 1459, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        // The write/read pairs for 0x283, 0x293, 0x2B3 and 0x2C3 follow the same
                        // shape. Their read cases pass 1460 to 1463 in order.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x283_ACK:   //设置阻尼比率（0-100）
                            CheckModbusReadResponseData(0x283, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK:
                            CheckModbusReadResponseData(0x283, readBuf, 1460, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x293_ACK:   //设置阻尼比率（101-200）
                            CheckModbusReadResponseData(0x293, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK:
                            CheckModbusReadResponseData(0x293, readBuf, 1461, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2B3_ACK:   //设置阻尼比率（201-300）
                            CheckModbusReadResponseData(0x2B3, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK:
                            CheckModbusReadResponseData(0x2B3, readBuf, 1462, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2C3_ACK:   //设置阻尼比率（301-400）
                            CheckModbusReadResponseData(0x2C3, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK:
                            CheckModbusReadResponseData(0x2C3, readBuf, 1463, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        // Registers 0x380 to 0x385 have one block read with 1496, then six
                        // write/read pairs whose read cases count up from 1497 to 1502.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380to0x385_ACK:
                            CheckModbusReadResponseData(0x380, readBuf, 1496, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x380_ACK:
                            CheckModbusReadResponseData(0x380, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380_ACK:
                            CheckModbusReadResponseData(0x380, readBuf, 1497, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x381_ACK:
                            CheckModbusReadResponseData(0x381, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x381_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x381_ACK:
                            CheckModbusReadResponseData(0x381, readBuf, 1498, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x382_ACK:
                            CheckModbusReadResponseData(0x382, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x382_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x382_ACK:
                            CheckModbusReadResponseData(0x382, readBuf, 1499, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x383_ACK:
                            CheckModbusReadResponseData(0x383, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x383_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x383_ACK:
                            CheckModbusReadResponseData(0x383, readBuf, 1500, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x384_ACK:
                            CheckModbusReadResponseData(0x384, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x384_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x384_ACK:
                            CheckModbusReadResponseData(0x384, readBuf, 1501, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x385_ACK:
                            CheckModbusReadResponseData(0x385, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x385_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x385_ACK:
                            CheckModbusReadResponseData(0x385, readBuf, 1502, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                    }
                    // Leaves the normal-operation branch. Queue handling below runs after every
                    // frame, whichever checker ran or if none did.
                    break;
            }

            //添加功能指令
            if (queueSet0x06.Count > 0)
            {
                // Logs the time of day and the queue length each time a reply finds the 0x06 queue
                // non-empty. A second identical line is printed just before the dequeue, so a send
                // produces two log lines.
                System.Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " QUEUE NUMBER " + queueSet0x06.Count.ToString());
                // Queued 0x06 writes are sent only when no upgrade step is active. Otherwise the
                // else branch discards the whole queue.
                if (m_UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                {
                    // CommStus must be 1 for a send. Otherwise execution reaches the Clear call,
                    // empties this queue, and goes on to the 0x10 and 0x03 queues. Those fail the
                    // same tests and are cleared too. For example, with 3 writes in queueSet0x06
                    // and 1 in queueSet0x10 while CommStus is 0, one call sends nothing and leaves
                    // all queues empty.
                    if (FrmMain.CommStus == 1)
                    {
                        // serialAutoInquireFlag is held false from before the pause until after
                        // the send. It is then set to true on the way out, whatever value it had
                        // on entry.
                        serialAutoInquireFlag = false;
                        // Wait 45 ms, or 100 ms when CommBtStus is 1, before the next request goes
                        // out. Thread.Sleep blocks whichever thread is running ProcessRcvMsg for
                        // that time.
                        delay = 45;
                        if (FrmMain.CommBtStus == 1) delay = 100;
                        Thread.Sleep(delay);
                        // Count is checked again after the sleep, so Dequeue is called only when
                        // an entry is still there, even if the queue emptied during the pause.
                        if (queueSet0x06.Count > 0)
                        {
                            System.Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " QUEUE NUMBER " + queueSet0x06.Count.ToString());
                            // paraOut0x06 is a field, so the last request sent stays readable
                            // after this method returns. Its RegAddr, u16Val and step go to the
                            // 0x06 sender.
                            paraOut0x06 = queueSet0x06.Dequeue();
                            SendModbusData_Func0x06(paraOut0x06.RegAddr, paraOut0x06.u16Val, paraOut0x06.step);
                        }
                        serialAutoInquireFlag = true;
                        // Returning here limits each received frame to one outgoing request and
                        // gives the 0x06 queue priority. For example, with two 0x06 entries and
                        // one 0x10 entry, the first two calls send the 0x06 writes and only the
                        // third reaches the 0x10 queue.
                        return;
                    }
                    // Reached only when CommStus is not 1. The queue is emptied rather than kept
                    // for a later connection.
                    queueSet0x06.Clear();
                }
                else
                {
                    // An upgrade step is active, so pending single-register writes are discarded.
                    queueSet0x06.Clear();
                }
            }


            // Same gating as the 0x06 queue, for multi-register writes. This block is reached only
            // when no 0x06 request was sent during this call.
            if (queueSet0x10.Count > 0)
            {
                if (m_UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                {
                    if (FrmMain.CommStus == 1)
                    {
                        // As above, serialAutoInquireFlag is cleared for the pause and send, and
                        // then set to true whatever it was before.
                        serialAutoInquireFlag = false;
                        // The same 45 or 100 ms choice as the 0x06 queue, based on CommBtStus.
                        delay = 45;
                        if (FrmMain.CommBtStus == 1) delay = 100;
                        Thread.Sleep(delay);
                        // Re-checked after the sleep so Dequeue is never called on an empty queue.
                        if (queueSet0x10.Count > 0)
                        {
                            // paraOut0x10 keeps the last multi-register request. Its RegAddr, data
                            // buffer, len and step go to the 0x10 sender together.
                            paraOut0x10 = queueSet0x10.Dequeue();
                            SendModbusData_Func0x10(paraOut0x10.RegAddr, paraOut0x10.data, paraOut0x10.len, paraOut0x10.step);
                        }
                        serialAutoInquireFlag = true;
                        // One 0x10 send per frame. The 0x03 queue is not looked at until this
                        // queue is empty.
                        return;
                    }
                    // CommStus is not 1, so pending multi-register writes are dropped.
                    queueSet0x10.Clear();
                }
                else
                {
                    // An upgrade step is active, so pending multi-register writes are dropped.
                    queueSet0x10.Clear();
                }

            }

            // Queued reads come last and go out only when both write queues were empty at the
            // start of the queue handling. Unlike the write queues, this block prints no console
            // log. Its pause is always 45 ms, even when CommBtStus is 1.
            if (queueGet0x03.Count > 0)
            {
                if (m_UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                {
                    if (FrmMain.CommStus == 1)
                    {
                        // serialAutoInquireFlag is held false only for the pause and the read
                        // request, then restored to true.
                        serialAutoInquireFlag = false;
                        delay = 45;
                        Thread.Sleep(delay);
                        // Re-checked after the sleep so Dequeue runs only on a non-empty queue.
                        if (queueGet0x03.Count > 0)
                        {
                            // paraGet0x03 keeps the last read request. Its RegAddr, register count
                            // len and step go to the 0x03 sender.
                            paraGet0x03 = queueGet0x03.Dequeue();
                            SendModbusData_Func0x03(paraGet0x03.RegAddr, paraGet0x03.len, paraGet0x03.step);
                        }
                        serialAutoInquireFlag = true;
                        // One read per received frame, so a queue of N reads needs N further
                        // replies to drain.
                        return;
                    }
                    // CommStus is not 1, so all pending reads are discarded.
                    queueGet0x03.Clear();
                }
                else
                {
                    // An upgrade step is active, so all pending reads are discarded.
                    queueGet0x03.Clear();
                }

            }
        }

 
        


    }
}
