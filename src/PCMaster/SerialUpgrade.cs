/*
 * Holds the serial link settings, the firmware-upgrade progress counters and a large set of static
 * BMS parameter fields, and decodes one Modbus read reply into shared telemetry. BandSerialPort
 * supplies the SerialPort and the window handle. InitPortProperty and OpenPort, or OpenSerialPort
 * and SwitchBaudRate, then configure and open that port, and ResetParagram clears the receive
 * buffer and upgrade counters. CheckModbusRead0x00to0x7EData takes a function-03 reply of 127
 * registers and turns big-endian byte pairs into scaled values. It stores them mostly in
 * UpgradeProtrol's per-board arrays, posts a window message after each group so the UI can refresh
 * it, and finally picks the next polling step from FrmMain.parallel_mode.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace PCMaster
{
    /**
     * 串口升级通信协议类
     */
    public partial class SerialUpgrade
    {
        #region ==== Private Variable ====

        private ParaGet0x03 getItem0x03;                // 数据读取结构变量
        /// <summary>
        /// Backing field for TransDelayTime; the only access to it here is through that property.
        /// </summary>
        private int m_transDelayTime;//最小发送延时              
        #endregion

        #region ==== Public Variable ====

        /// <summary>
        /// Compile-time constant, so its value is copied into any assembly that references it, and
        /// changing it means rebuilding those assemblies too.
        /// </summary>
        public const int m_ConstFrmLen = 8;                        // 帧长度
        /// <summary>
        /// Backing field for StrVer; it is only read and written through that property and is not
        /// filled by the register parser below.
        /// </summary>
        private string m_strVer;                                   // 通信协议的版本号
        /// <summary>
        /// Backing field for GetBaudRate, which despite its name also has a setter. Changing this
        /// value does not touch m_serialPort.BaudRate; the port's rate only changes through
        /// InitPortProperty, SwitchBaudRate or ReInitPort.
        /// </summary>
        private int m_DefaultBaudRate;                             // 波特率
        /// <summary>
        /// Backing field for Resend; nothing here reads it, so the retry count only takes effect
        /// where callers of the property use it.
        /// </summary>
        private int m_Resend;                                      // 通信丢失重传次数
        /// <summary>
        /// Window handle that every PostMessage in the register parser targets; BandSerialPort sets
        /// it together with UpgradeProtrol.m_hwnd, so the two stay the same after binding.
        /// </summary>
        public IntPtr m_hwnd;
        /// 电池规格 容量 5500
        public static string m_strRatedAh;
        /// 电池实际容量 5500
        public static string m_strActualAh;
        // 电压规格 48V
        public static string m_strRatedSumV;
        // 电压规格 3.2
        public static string m_strRatedCellV;
        // 总充电电量 e.g 1000Ah
        public static string m_strChgTotalAh;
        // 总放电电量 e.g 1000Ah
        public static string m_strDisChgTotalAh;
        // 采样电阻 建议值2mΩ
        public static string m_strSampRes;
        /// <summary>
        /// Static, like the parameter fields around it: one value is shared by every SerialUpgrade
        /// instance and can be read or written without an instance, so any form that changes it
        /// changes it for all.
        /// </summary>
        public static string m_boardno;
        public static string m_slavenum;
        /// 开加热膜温度
        public static string m_strHeatOn;
        //关加热膜温度
        public static string m_strHeatOff;

        /// <summary>
        /// Paired with fanOff below; both lack the m_str prefix used by their neighbours, so a
        /// search by that prefix will not find them.
        /// </summary>
        public static string fanOn;
        //关风扇温度
        public static string fanOff;


        /// 加热膜开关量
        public static string m_strHeatSwitch;
        /// 寿命衰减次数
        public static string m_strCapFading;
        /// 限流电流
        public static string m_strLimitCurrentValue;
        /// 系统时钟
        public static string m_strRtc;
        /// <summary>
        /// The register parser writes only the text form m_strRtc; this DateTime is not assigned by
        /// it, so it keeps whatever value other code gave it.
        /// </summary>
        public static DateTime m_Rtc;
        /// BMU个数
        public static string m_strBmuNum;
        /// BMU1串数
        public static string m_strBmu1CellNum;
        /// BMU2串数
        public static string m_strBmu2CellNum;
        /// BMU3串数
        public static string m_strBmu3CellNum;
        /// BMU1温度个数
        public static string m_strBmu1TempNum;
        /// BMU2温度个数
        public static string m_strBmu2TempNum;
        /// BMU3温度个数
        public static string m_strBmu3TempNum;
        /// BMS硬件机号
        public static string m_strHdNo;
        /// <summary>
        /// 控制板条码
        /// </summary>
        public static string m_strBatCode;
        /// <summary>
        /// BMU1条码
        /// </summary>
        public static string m_strBatCode1;
        /// <summary>
        /// BMU2条码
        /// </summary>
        public static string m_strBatCode2;
        /// <summary>
        /// BMU3条码
        /// </summary>
        public static string m_strBatCode3;
        /// <summary>
        /// BMU4条码
        /// </summary>
        public static string m_strBatCode4;
        /// <summary>
        /// BMU5条码
        /// </summary>
        public static string m_strBatCode5;

        /// <summary>
        /// BMU1IP   0
        /// </summary>
        public static string m_IP;
        /// <summary>
        /// BMU2IP  1
        /// </summary>
        public static string m_IP1;
        /// <summary>
        /// BMU3IP  2
        /// </summary>
        public static string m_IP2;
        /// <summary>
        /// BMU4IP  3
        /// </summary>
        public static string m_IP3;
        /// <summary>
        /// BMU5IP  4
        /// </summary>
        public static string m_IP4;
        /// <summary>
        /// BMU6IP  5
        /// </summary>
        public static string m_IP5;
        /// <summary>
        /// BMU7IP  6
        /// </summary>
        public static string m_IP6;
        /// <summary>
        /// BMU8IP  7
        /// </summary>
        public static string m_IP7;
        /// <summary>
        /// 电池包序列号
        /// </summary>
        public static string m_strSNcode;
        /// <summary>
        /// BMU1序列号
        /// </summary>
        public static string m_strSNcode1;
        /// <summary>
        /// BMU2序列号
        /// </summary>
        public static string m_strSNcode2;
        /// <summary>
        /// BMU3序列号
        /// </summary>
        public static string m_strSNcode3;
        /// <summary>
        /// BMU4序列号
        /// </summary>
        public static string m_strSNcode4;
        /// <summary>
        /// BMU5序列号
        /// </summary>
        public static string m_strSNcode5;

        /// <summary>
        /// 电池包生产日期
        /// </summary>
        public static string m_strBatMakeTime;
        /// <summary>
        /// 休眠时间
        /// </summary>
        public static string m_strSleepTime;
        /// <summary>
        /// 纹波电流配置
        /// </summary>
        public static string m_strCurrentWave;
        /// <summary>
        /// 控制板软件版本
        /// </summary>
        public static string m_strSwVer;
        /// <summary>
        /// BMU1软件版本
        /// </summary>
        public static string m_strSwVer1;
        /// <summary>
        /// BMU2软件版本
        /// </summary>
        public static string m_strSwVer2;
        /// <summary>
        /// 升级协议版本
        /// </summary>
        public static string m_strWntSwVer;
        /// <summary>
        /// 升级协议版本1
        /// </summary>
        public static string m_strWntSwVer1;
        /// <summary>
        /// 升级协议版本2
        /// </summary>
        public static string m_strWntSwVer2;
        /// <summary>
        /// 控制板硬件版本
        /// </summary>
        public static string m_strHdVer;
        /// <summary>
        /// BMU1硬件版本
        /// </summary>
        public static string m_strHdVer1;
        /// <summary>
        /// BMU2硬件版本
        /// </summary>
        public static string m_strHdVer2;
        /// <summary>
        /// 升级协议硬件版本
        /// </summary>
        public static string m_strWntHdVer;
        /// <summary>
        /// 升级协议硬件版本1
        /// </summary>
        public static string m_strWntHdVer1;
        /// <summary>
        /// 升级协议硬件版本2
        /// </summary>
        public static string m_strWntHdVer2;
        /// <summary>
        /// 控制板平台版本
        /// </summary>
        public static string m_strPlatformVer;
        /// <summary>
        /// BMU1平台版本
        /// </summary>
        public static string m_strPlatformVer1;
        /// <summary>
        /// BMU2平台版本
        /// </summary>
        public static string m_strPlatformVer2;

        /************这部分字段不方便封装到packData ********/

        /// 设置/查看均衡器的序列号
        public static string m_strBalSerialNum;
        /// 设置查看均衡器的设置电流
        public static string m_strBalSetCurrent;
        /// 预留功能配置
        public static string m_strRev1;
        /// 过压压差处理方式,D0 D1（00:停止均衡 1:停止充电均衡  10:放电均衡）
        public static int m_strRev2;
        /// 逆变器选择
        public static int m_strInverterIndex;
        /// 逆变器类型
        public static int m_strInverterType;
        /// 配置电池类型 0:三元  1:磷酸铁锂
        public static int m_strBatteryTypeIndex;
        /// 控制充放电方式 0空闲 1充电 2放电 3加热
        public static int m_strControlCMos;
        /// <summary>
        /// Int field despite the m_str prefix, like m_strControlCMos above; in this block the
        /// prefix does not indicate the field's type.
        /// </summary>
        public static int m_strControlDMos;
        /// <summary>
        /// Also an int; the prefix is shared with the string fields but the value is numeric.
        /// </summary>
        public static int m_strControlHeat;
        /// 通讯方式 0:CAN_固定ID模式
        public static int m_strCanRes;
        /// 485通讯协议选择 0:ASCII  1:RTU
        public static int m_str485Res;
        /// 报警方式 0:关闭 1:长鸣模式 2:关闭
        public static int m_strBuzzerAlarm;
        /// 电流采样扩大倍数
        public static int m_strCadc;
        /// 短路保护启闭
        public static int m_strScProtect;
        /// 到位信号逻辑 0:正常 1:取反
        public static int m_strKeyLogicIndex;
        /// 串口波特率 0:9600 1:115200kbps   可扩充
        public static int m_strUartBaudRate;
        /// 均衡强制启动开关 0:不强制启动 1:强制启动
        public static int m_strForceStartSwitch;
        /// 均衡时长15分钟
        public static int m_strForceStartTime;
        /// 被动均衡开启关闭
        public static int m_strBalSwitch;
        /// 短路电流
        public static string m_strShortCirCurr;
        /// 短路保护时间
        public static string m_strShortCirTime;
        /// 均衡开启电压
        public static string m_strBalOpenVolt;
        /// 均衡开启压差
        public static string m_strBalOpenDiffV;
        /// 均衡停止电压
        public static string m_strBalStopVolt;
        /// 过压1
        public static string m_strOverVoltOne;
        /// 过压2
        public static string m_strOverVoltTwo;
        /// 过压2恢复
        public static string m_strOverVoltTwoRestore;
        /// 过压2时间
        public static string m_strOverVoltTwoTime;
        /// 过压3
        public static string m_strOverVoltThree;
        /// 过压3恢复
        public static string m_strOverVoltThreeRestore;
        /// 过压3时间
        public static string m_strOverVoltThreeTime;
        /// 欠压1
        public static string m_strLessVoltOne;
        /// 欠压2
        public static string m_strLessVoltTwo;
        /// 欠压2恢复
        public static string m_strLessVoltTwoRestore;
        /// 欠压2时间
        public static string m_strLessVoltTwoTime;
        /// 欠压3
        public static string m_strLessVoltThree;
        /// 欠压3恢复
        public static string m_strLessVoltThreeRestore;
        /// 欠压3时间
        public static string m_strLessVoltThreeTime;
        /// 总过压1
        public static string m_strOverSumVoltOne;
        /// 总过压2X
        public static string m_strOverSumVoltTwo;
        /// 总过压2X 恢复
        public static string m_strOverSumVoltTwoRestore;
        /// 总过压2X 时间
        public static string m_strOverSumVoltTwoTime;
        /// 总过压3Y
        public static string m_strOverSumVoltThree;
        /// 总过压3Y 恢复
        public static string m_strOverSumVoltThreeRestore;
        /// 总过压3Y 时间
        public static string m_strOverSumVoltThreeTime;
        /// 总欠压1
        public static string m_strLessSumVoltOne;
        /// 总欠压2
        public static string m_strLessSumVoltTwo;
        /// 总欠压2 恢复
        public static string m_strLessSumVoltTwoRestore;
        /// 总欠压2 时间
        public static string m_strLessSumVoltTwoTime;
        /// 总欠压3
        public static string m_strLessSumVoltThree;
        /// 总欠压3 恢复
        public static string m_strLessSumVoltThreeRestore;
        /// 总欠压3 时间
        public static string m_strLessSumVoltThreeTime;
        /// 充电过流1
        public static string m_strOverChgCurOne;
        /// 充电过流2
        public static string m_strOverChgCurTwo;
        /// 充电过流2 时间
        public static string m_strOverChgCurTwoTime;
        /// 充电过流3
        public static string m_strOverChgCurThree;
        /// 充电过流3 时间
        public static string m_strOverChgCurThreeTime;
        /// 电放过流1
        public static string m_strOverDisChgCurOne;
        /// 电放过流2
        public static string m_strOverDisChgCurTwo;
        /// 电放过流2 时间
        public static string m_strOverDisChgCurTwoTime;
        /// 电放过流3
        public static string m_strOverDisChgCurThree;
        /// 电放过流3 时间
        public static string m_strOverDisChgCurThreeTime;
        /// 压差过大1
        public static string m_strOverDiffVOne;
        /// 压差过大2
        public static string m_strOverDiffVTwo;
        /// 压差过大2 恢复
        public static string m_strOverDiffVTwoRestore;
        /// 压差过大2 时间
        public static string m_strOverDiffVTwoTime;
        /// 压差过大3
        public static string m_strOverDiffVThree;
        /// 压差过大3 恢复
        public static string m_strOverDiffVThreeRestore;
        /// 压差过大3 时间
        public static string m_strOverDiffVThreeTime;
        /// 温差过大1
        public static string m_strOverDiffTOne;
        /// 温差过大2
        public static string m_strOverDiffTtwo;
        /// 温差过大2 恢复
        public static string m_strOverDiffTtwoRestore;
        /// 温差过大2 时间
        public static string m_strOverDiffTtwoTime;
        /// 温差过大3
        public static string m_strOverDiffTthree;
        /// 温差过大3 恢复
        public static string m_strOverDiffTthreeRestore;
        /// 温差过大3 时间
        public static string m_strOverDiffTthreeTime;
        /// 低荷电量1
        public static string m_strLessSocOne;
        /// 低荷电量2
        public static string m_strLessSocTwo;
        /// 低荷电量2 恢复
        public static string m_strLessSocTwoRestore;
        /// 低荷电量2 时间
        public static string m_strLessSocTwoTime;
        /// 低荷电量3
        public static string m_strLessSocThree;
        /// 低荷电量3 恢复
        public static string m_strLessSocThreeRestore;
        /// 低荷电量3 时间
        public static string m_strLessSocThreeTime;
        /// 过充温度1
        public static string m_strOverChgTOne;
        /// 过充温度2
        public static string m_strOverChgTtwo;
        /// 过充温度2 恢复
        public static string m_strOverChgTtwoRestore;
        /// 过充温度2 时间
        public static string m_strOverChgTtwoTime;
        /// 过充温度3
        public static string m_strOverChgTthree;
        /// 过充温度3 恢复
        public static string m_strOverChgTthreeRestore;
        /// 过充温度3 时间
        public static string m_strOverChgTthreeTime;
        /// 低充温度1
        public static string m_strLessChgTOne;
        /// 低充温度2
        public static string m_strLessChgTtwo;
        /// 低充温度2 恢复
        public static string m_strLessChgTtwoRestore;
        /// 低充温度2 时间
        public static string m_strLessChgTtwoTime;
        /// 低充温度3
        public static string m_strLessChgTthree;
        /// 低充温度3 恢复
        public static string m_strLessChgTthreeRestore;
        /// 低充温度3 时间
        public static string m_strLessChgTthreeTime;
        /// 电放过温度1
        public static string m_strOverDisChgTOne;
        /// 电放过温度2
        public static string m_strOverDisChgTtwo;
        /// 电放过温度2 恢复
        public static string m_strOverDisChgTtwoRestore;
        /// 电放过温度2 时间
        public static string m_strOverDisChgTtwoTime;
        /// 电放过温度3
        public static string m_strOverDisChgTthree;
        /// 电放过温度3 恢复
        public static string m_strOverDisChgTthreeRestore;
        /// 电放过温度3 时间
        public static string m_strOverDisChgTthreeTime;
        /// 电放欠温度1
        public static string m_strLessDisChgTOne;
        /// 电放欠温度2
        public static string m_strLessDisChgTtwo;
        /// 电放欠温度2 恢复
        public static string m_strLessDisChgTtwoRestore;
        /// 电放欠温度2 时间
        public static string m_strLessDisChgTtwoTime;
        /// 电放欠温度3
        public static string m_strLessDisChgTthree;
        /// 电放欠温度3 恢复
        public static string m_strLessDisChgTthreeRestore;
        /// 电放欠温度3 时间
        public static string m_strLessDisChgTthreeTime;
        /// Mos管过热1
        public static string m_strOverMosTOne;
        /// Mos管过热2
        public static string m_strOverMosTtwo;
        /// Mos管过热2 恢复
        public static string m_strOverMosTtwoRestore;
        /// Mos管过热2 时间
        public static string m_strOverMosTtwoTime;
        /// Mos管过热3
        public static string m_strOverMosTthree;
        /// Mos管过热3 恢复
        public static string m_strOverMosTthreeRestore;
        /// Mos管过热3 时间
        public static string m_strOverMosTthreeTime;
        /// Mos管过温1
        public static string m_strLessMosTOne;
        /// Mos管过温2
        public static string m_strLessMosTtwo;
        /// Mos管过温2 恢复
        public static string m_strLessMosTtwoRestore;
        /// Mos管过温2 时间
        public static string m_strLessMosTtwoTime;
        /// Mos管过温3
        public static string m_strLessMosTthree;
        /// Mos管过温3 恢复
        public static string m_strLessMosTthreeRestore;
        /// Mos管过温3 时间
        public static string m_strLessMosTthreeTime;
        /// 板温告警1
        public static string m_strOverBoardTOne;
        /// 板温告警2
        public static string m_strOverBoardTtwo;
        /// 板温告警2 恢复
        public static string m_strOverBoardTtwoRestore;
        /// 板温告警2 时间
        public static string m_strOverBoardTtwoTime;
        /// 板温告警3
        public static string m_strOverBoardTthree;
        /// 板温告警3 恢复
        public static string m_strOverBoardTthreeRestore;
        /// 板温告警3 时间
        public static string m_strOverBoardTthreeTime;
        /// 参数密码设置
        public static string m_strParameterPassword;

        #region 0x000x5c协议

        /// <summary>
        /// 被动均衡器固件版本号
        /// </summary>
        public static string m_strBalanceSwVer;
        /// <summary>
        /// 被动均衡器固件版本号1
        /// </summary>
        public static string m_strBalanceSwVer1;
        /// <summary>
        /// 被动均衡器固件版本号2
        /// </summary>
        public static string m_strBalanceSwVer2;

        /// <summary>
        /// 副BMS硬件版本号
        /// </summary>
        public static string m_strSubHdVer;

        #endregion
        #region 0x0000x61协议

        /// <summary>
        /// 自消耗功率
        /// </summary>
        public static string m_strSelfConsumption;
        /// <summary>
        /// 风扇开启温度值
        /// </summary>
        public static string m_strFanOnTemp;
        /// <summary>
        /// 电池出厂日期
        /// </summary>
        public static string m_strBattaryPDate;
        /// <summary>
        /// 加热膜强制开关量
        /// </summary>
        public static int m_strHeatForceOnSwitch;
        /// <summary>
        /// 风扇强制开关量
        /// </summary>
        public static int m_strFanForceOnSwitch;
        /// <summary>
        /// 限流模块开关状态
        /// </summary>
        public static int m_strLimitModuleOnSwitch;
        /// <summary>
        /// 主动均衡模块状态
        /// </summary>
        public static int m_strActiveBalanceModuleOnSwitch;
        /// <summary>
        /// 并机模块状态
        /// </summary>
        public static int m_strParallelModuleOnSwitch;
        /// <summary>
        /// TC协议模块状态
        /// </summary>
        public static int m_strTCprotocolOnSwitch;
        /// <summary>
        /// TT协议模块状态
        /// </summary>
        public static int m_strTTprotocolOnSwitch;
        /// <summary>
        /// 一线通使能
        /// </summary>
        public static int m_strOneLineComm;
        /// <summary>
        /// 电池包类型
        /// </summary>
        public static int m_strGolfCar;
        #endregion

        #region ==== 0x000x62 蓝牙参数查看设置 ====

        /// <summary>
        /// 蓝牙模块名称
        /// </summary>
        public static string m_BTName;
        /// <summary>
        /// 蓝牙模块版本号
        /// </summary>
        public static string m_BTVersion;
        /// <summary>
        /// 本机mac地址
        /// </summary>
        public static string m_BTMacAddress;

        #endregion 0x000x62 蓝牙参数查看设置

        #region ==== 0x000x63 蓝牙设置 && 湿度补偿 ====

        /// <summary>
        /// 蓝牙名称[0]
        /// </summary>
        public static string m_BTName1;
        /// <summary>
        /// 蓝牙名称[1]
        /// </summary>
        public static string m_BTName2;
        /// <summary>
        /// 蓝牙名称[2]
        /// </summary>
        public static string m_BTName3;
        /// <summary>
        /// 0SOC电压
        /// </summary>
        public static string m_strSoc0Volt;
        /// <summary>
        /// 0SOC维持时间
        /// </summary>
        public static string m_strSoc0Time;
        /// <summary>
        /// 100SOC电压
        /// </summary>
        public static string m_strSoc100Volt;
        /// <summary>
        /// 100SOC维持时间
        /// </summary>
        public static string m_strSoc100Time;

        /// <summary>
        /// 蓝牙dBm值
        /// </summary>
        public static string m_strBluetoothDBm;

        #endregion 0x000x63 蓝牙设置 && 湿度补偿设置

        #region ==== 0x000x64 手持机MQTT参数查看设置 ====

        /// <summary>
        /// 客户端ID
        /// </summary>
        public static string m_strClientId;
        /// <summary>
        /// 用户名
        /// </summary>
        public static string m_strUsername;
        /// <summary>
        /// 密码
        /// </summary>
        public static string m_strPassword;
        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string m_strServerAddress;
        /// <summary>
        /// 端口
        /// </summary>
        public static string m_strPort;

        #endregion 0x000x64 手持机MQTT参数查看设置

        #region ==== 0x000x65 屏幕关闭、熄屏时间、亮度参数 ====

        /// <summary>
        /// 熄屏时间
        /// </summary>
        public static string m_strOffScreenTime;
        /// <summary>
        /// 关机时间
        /// </summary>
        public static string m_strShutdownTime;
        /// <summary>
        /// 屏幕背光亮度
        /// </summary>
        public static string m_strBackBrightness;
        /// <summary>
        /// 语音开关
        /// </summary>
        public static int m_strBuzzerSwitch;
        /// <summary>
        /// 语音广播语言
        /// </summary>
        public static int m_strBroadcastLanguages;
        /// <summary>
        /// bms工作状态
        /// </summary>
        public static int m_strBmsMode;
        /// <summary>
        /// 屏幕背光模式
        /// </summary>
        public static int m_strBacklightMode;

        #endregion 0x000x65 屏幕关闭、熄屏时间、亮度参数

        #region ==== 0x000x67 读写soc20点 ====
        /// <summary>
        /// SOC0%对应开路电压
        /// </summary>
        public static string m_strSoc0;
        /// <summary>
        /// SOC5%对应开路电压
        /// </summary>
        public static string m_strSoc5;
        /// <summary>
        /// SOC10%对应开路电压
        /// </summary>
        public static string m_strSoc10;
        /// <summary>
        /// SOC15%对应开路电压
        /// </summary>
        public static string m_strSoc15;
        /// <summary>
        /// SOC20%对应开路电压
        /// </summary>
        public static string m_strSoc20;
        /// <summary>
        /// SOC25%对应开路电压
        /// </summary>
        public static string m_strSoc25;
        /// <summary>
        /// SOC30%对应开路电压
        /// </summary>
        public static string m_strSoc30;
        /// <summary>
        /// SOC35%对应开路电压
        /// </summary>
        public static string m_strSoc35;
        /// <summary>
        /// SOC40%对应开路电压
        /// </summary>
        public static string m_strSoc40;
        /// <summary>
        /// SOC45%对应开路电压
        /// </summary>
        public static string m_strSoc45;
        /// <summary>
        /// SOC50%对应开路电压
        /// </summary>
        public static string m_strSoc50;
        /// <summary>
        /// SOC55%对应开路电压
        /// </summary>
        public static string m_strSoc55;
        /// <summary>
        /// SOC60%对应开路电压
        /// </summary>
        public static string m_strSoc60;
        /// <summary>
        /// SOC65%对应开路电压
        /// </summary>
        public static string m_strSoc65;
        /// <summary>
        /// SOC70%对应开路电压
        /// </summary>
        public static string m_strSoc70;
        /// <summary>
        /// SOC75%对应开路电压
        /// </summary>
        public static string m_strSoc75;
        /// <summary>
        /// SOC80%对应开路电压
        /// </summary>
        public static string m_strSoc80;
        /// <summary>
        /// SOC85%对应开路电压
        /// </summary>
        public static string m_strSoc85;
        /// <summary>
        /// SOC90%对应开路电压
        /// </summary>
        public static string m_strSoc90;
        /// <summary>
        /// SOC95%对应开路电压
        /// </summary>
        public static string m_strSoc95;
        /// <summary>
        /// SOC100%对应开路电压
        /// </summary>
        public static string m_strSoc100;



        #endregion

        #region ==== 0x000x68  ====

        /// <summary>
        /// OCV开关控制
        /// </summary>
        public static int m_intOcvOpenClose;
        /// <summary>
        /// 容量阈值控制
        /// </summary>
        public static int m_intCapLearn;
        /// <summary>
        /// BMS采样温度异常保护
        /// </summary>
        public static int m_intTempFaultProtect;
        /// <summary>
        /// 快速过放保护
        /// </summary>
        public static int m_intOverrunProtect;
        /// <summary>
        /// SOC校准设置
        /// </summary>
        public static int m_intSocCalibrate;
        /// <summary>
        /// 温度补偿类型
        /// </summary>
        public static int m_intWNTType;

        #endregion

        /// <summary>
        /// Returned by GetBootVer; it is also a public instance field, so callers can read or
        /// overwrite it directly.
        /// </summary>
        public string m_strBootVer;                                // Boot的版本号

        #endregion


        #region ==== Property ====

        /// <summary>
        /// Current upgrade step. ResetParagram forces the backing field to UPGRADE_STEP_NULL, so a
        /// value set here is lost after a reset.
        /// </summary>
        public E_UPGRADE_STEP UpgradeStep
        {
            get { return m_UpgradeStep; }
            set { m_UpgradeStep = value; }
        }

        /// <summary>
        /// Plain pass-through to the Bluetooth settings form reference, with no null check; callers
        /// must handle it being unset.
        /// </summary>
        public FrmBluetoothCommSet FrmBtCommSet
        {
            get { return m_FrmBtCommSet; }
            set { m_FrmBtCommSet = value; }
        }

        /// <summary>
        /// Same pass-through pattern for the UDP settings form reference.
        /// </summary>
        public FrmUDPCommSet FrmUdpCommSet
        {
            get { return m_FrmUdpCommSet; }
            set { m_FrmUdpCommSet = value; }
        }

        /// <summary>
        /// Same pass-through pattern for the serial settings form reference.
        /// </summary>
        public FrmSerialCommSet FrmCommSet
        {
            get { return m_FrmCommSet; }
            set { m_FrmCommSet = value; }
        }



        /// <summary>
        /// Next real-time polling step. CheckModbusRead0x00to0x7EData overwrites m_RealSearchStep
        /// after every accepted reply, so a value set here from outside only lasts until the next
        /// valid 0x00–0x7E frame is parsed.
        /// </summary>
        public E_REAL_SEARCH_STEP RealSearchStep
        {
            get { return m_RealSearchStep; }
            set { m_RealSearchStep = value; }
        }

        //串口每帧数据长度
        public int FrameLen
        {
            // Exposes frameLen unchanged; it is separate from the constant m_ConstFrmLen, and
            // nothing here keeps the two equal.
            get { return frameLen; }
            set { frameLen = value; }
        }

         
        //串口发送指令最小延时
        public int TransDelayTime
        {
            // Stores the value without range checks, so zero or negative values are accepted as
            // given.
            get { return m_transDelayTime; }
            set { m_transDelayTime = value; }
        }

        /// <summary>
        /// e.g. TestCpu.bin
        /// </summary>
        public string strFilePath
        {
            // File path string, held as given with no check that the file exists.
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }
        /// <summary>
        /// 文件数据对应的IIC代码CRC冗余
        /// </summary>
        public uint Crc32
        {
            // Stored as given; nothing here computes the CRC from the file data, so the caller
            // must keep it matched to readFileStream.
            get { return m_Crc32; }
            set { m_Crc32 = value; }
        }
        //    BIN文件的ID号
        public uint BinId
        {
            // Stored as given, with no validation against the file contents.
            get { return m_BinId; }
            set { m_BinId = value; }
        }
        //文件总长度
        public long FileLen
        {
            // A long, so lengths above the int range are representable; nothing here derives it
            // from the file.
            get { return m_FileLength; }
            set { m_FileLength = value; }
        }
        //bin文件数据校验和
        public uint binFileXorCheckSum
        {
            // Stored as given; any XOR checksum computation happens in the caller.
            get { return m_binFileXorCheckSum; }
            set { m_binFileXorCheckSum = value; }
        }
        //文件总行数
        public long FileDataLine
        {
            // Total line count of the loaded data, kept as a long like FileLen.
            get { return m_FileDataLine; }
            set { m_FileDataLine = value; }
        }
        //串口升级状态
        public int bSerialUpgradeFlag
        {
            // Int flag despite the b prefix, so callers can store more than two states in it.
            get { return m_bUpgradeFlag; }
            set { m_bUpgradeFlag = value; }
        }
        //当前升级行
        public int CurrentLineNo
        {
            // ResetParagram sets this to 1, so line counting starts at 1, not 0.
            get { return m_CurrentLineNo; }
            set { m_CurrentLineNo = value; }
        }
        //当前升级帧
        public int CurrentFrmNo
        {
            // Also reset to 1 by ResetParagram, so the first frame is numbered 1.
            get { return m_CurrentFrmNo; }
            set { m_CurrentFrmNo = value; }
        }
        //设置所有
        public bool bSettingAll
        {
            // Plain flag with no side effects; the code that reads it decides what setting
            // everything means.
            get { return m_bSettingAll; }
            set { m_bSettingAll = value; }
        }
        //设置均衡器参数标志
        public bool bSetActiveBalParam
        {
            // Plain flag; setting it triggers nothing by itself.
            get { return m_bSetActiveBalParam; }
            set { m_bSetActiveBalParam = value; }
        }
        /// <summary>
        /// Exposes m_strVer directly, with no parsing or checks.
        /// </summary>
        public string StrVer
        {
            get { return m_strVer; }
            set { m_strVer = value; }
        }
        /// <summary>
        /// Reads and writes m_DefaultBaudRate only; the open port keeps its own rate.
        /// </summary>
        public int GetBaudRate
        {
            get { return m_DefaultBaudRate; }
            set { m_DefaultBaudRate = value; }
        }

        /// <summary>
        /// Retry count stored without bounds, so zero or negative values are accepted.
        /// </summary>
        public int Resend
        {
            get { return m_Resend; }
            set { m_Resend = value; }
        }

        public void ResetParagram()
        {
            // Clearing first drops partial frames received under the previous mode, so they are
            // not joined to bytes arriving after the switch.
            rcv_buffer.Clear();
            m_CurrentLineNo = 1;
            m_CurrentFrmNo = 1;
            // With the step set to NULL, no pending upgrade step resumes after a manual mode
            // change.
            m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;//手动切换通信模式，必须强制该状态为空
        }

        /// <summary>
        /// Returns and replaces the list reference itself, so the caller and this class share the
        /// same List instance and changes through either are seen by both.
        /// </summary>
        public List<string> readFileStream
        {
            get { return m_readFileStream; }
            set { m_readFileStream = value; }
        }

        /// <summary>
        /// Opens the bound port only when it is closed, so calling it on an open port does nothing.
        /// Any exception is caught and written to the console, so the caller cannot tell that
        /// opening failed except by checking IsOpen afterwards.
        /// </summary>
        public void OpenSerialPort()
        {
            try
            {
                // The IsOpen guard avoids the exception SerialPort.Open throws on a port that is
                // already open.
                if (!m_serialPort.IsOpen)
                {
                    m_serialPort.Open();
                    Console.WriteLine($"串口已打开，当前波特率: {m_serialPort.BaudRate}");
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged, and execution returns normally to the caller.
                Console.WriteLine("打开串口失败: " + ex.Message);
            }
        }
        /// <summary>
        /// Closes the port if it is open, applies the new rate, then always calls OpenSerialPort. A
        /// port that was closed before the call therefore ends up open at the new rate if opening
        /// succeeds.
        /// </summary>
        public void SwitchBaudRate(int newBaudRate)
        {
            try
            {
                if (m_serialPort.IsOpen)
                {
                    m_serialPort.Close();
                    Console.WriteLine("串口已关闭");
                }
                // If this setter throws, for example for a rate of 0 or below, the catch below
                // skips the reopen, and a port that was open stays closed.
                m_serialPort.BaudRate = newBaudRate; // 设置新的波特率
                Console.WriteLine($"波特率已设置为: {newBaudRate}");
                // Open errors are handled inside OpenSerialPort, so they do not reach the catch
                // below.
                OpenSerialPort();
            }
            catch (Exception ex)
            {
                // Errors from closing or from setting the rate land here and are only logged.
                Console.WriteLine("切换波特率失败: " + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 组合串口升级协议对象
        /// </summary>
        /// <param name="port"></param>
        /// <param name="hwnd"></param>
        public void BandSerialPort(SerialPort port, IntPtr hwnd)
        {
            // A null port leaves the previously bound m_serialPort in place, while the window
            // handle below is always replaced.
            if (port != null) m_serialPort = port;
            m_hwnd = hwnd;
            // Copies the same handle into UpgradeProtrol's static field, so messages sent from
            // there reach the same window.
            UpgradeProtrol.m_hwnd = hwnd;
           
        }

        /// <summary>
        /// 初始化端口的配置参数
        /// </summary>
        /// <param name="PortName"></param>
        /// <param name="BaudRate"></param>
        /// <param name="stopBit"></param>
        /// <param name="parity"></param>
        public void InitPortProperty(string PortName, int BaudRate, StopBits stopBit, Parity parity)
        {
            // Does nothing when no port is bound, so no exception is raised for a missing port.
            if (m_serialPort != null)
            {
                // SerialPort rejects a PortName change while the port is open, so this method is
                // meant to run on a closed port.
                m_serialPort.PortName = PortName;
                m_serialPort.BaudRate = BaudRate;
                m_serialPort.StopBits = stopBit;
                m_serialPort.Parity = parity;
            }
        }

        /// <summary>
        /// 配置串口参数，并且打开端口
        /// </summary>
        /// <param name="PortName"></param>
        /// <param name="BaudRate"></param>
        /// <param name="stopBit"></param>
        /// <param name="parity"></param>
        public void OpenPort(string PortName, int BaudRate, StopBits stopBit, Parity parity)
        {
            // Unlike OpenSerialPort, errors are not caught here. Calling it on an open port
            // throws, either from the PortName change or from Open, and the exception reaches the
            // caller.
            if (m_serialPort != null)
            {
                // Applies the name, rate, stop bits and parity before Open, so the port opens with
                // these settings.
                InitPortProperty(PortName, BaudRate, stopBit, parity);
             
                m_serialPort.Open();
                m_serialPort.NewLine = "/r/n";
                // Raises the RTS line while the port is open.
                m_serialPort.RtsEnable = true;

                
            }
        }

        /// <summary>
        /// 重新配置端口号
        /// </summary>
        /// <param name="BaudRate"></param>
        public void ReInitPort(int BaudRate)
        {
            // Blocks the calling thread for about 600 ms in total, which freezes the window if it
            // is called from the UI thread. It changes only the rate, whether the port is open or
            // closed, and does not check m_serialPort for null.
            Thread.Sleep(100);
            m_serialPort.BaudRate = BaudRate;
            Thread.Sleep(500);
        }

        /// <summary>
        /// 取得协议版本
        /// </summary>
        /// <returns></returns>
        public string GetBootVer()
        {
            // Returns m_strBootVer as it is; it stays null until something assigns it.
            return m_strBootVer;
        }

        /// <summary>
        ///  解析0x00~0x7E寄存器读取数据
        /// </summary>
        /// <param name="readBuf"></param>
        private void CheckModbusRead0x00to0x7EData(byte[] readBuf)
        {
            // Accepts only a Modbus function-03 reply whose byte count is 254, that is 127
            // registers, 0x00 to 0x7E. Register n sits at bytes 3+2n (high) and 4+2n (low); for
            // example register 56 is bytes 115 and 116. The highest index read is 256, the low
            // byte of register 126, and the CRC is not checked here.
            if ((readBuf[1] == 3) && (readBuf[2] == 254))
            {
                // The board address comes from the first byte minus FrmMain.uart_resp_head and is
                // used as index boardAddr-1. The first byte must therefore be at least
                // uart_resp_head+1, or the array index is out of range and throws.
                int boardAddr = readBuf[0] - FrmMain.uart_resp_head;

                // Raw tenths: 0x0208 = 520 gives 52.0.
                UpgradeProtrol.m_s402Data[boardAddr - 1].sum_volt = Convert.ToUInt16((readBuf[115] << 8) + readBuf[116]) / 10.0f;
                // The raw register carries an offset of 30000 in tenths: raw 29500 gives
                // (29500-30000)/10 = -50.0, and raw 30250 gives 25.0.
                UpgradeProtrol.m_s402Data[boardAddr - 1].sys_curr = (Convert.ToUInt16((readBuf[117] << 8) + readBuf[118]) - 30000) / 10.0f;
                // Tenths again: raw 955 gives 95.5.
                UpgradeProtrol.m_s402Data[boardAddr - 1].soc = Convert.ToUInt16((readBuf[119] << 8) + readBuf[120]) / 10.0f;
                // The byte cast keeps only the low 8 bits, so raw 300 becomes 44.
                UpgradeProtrol.m_s402Data[boardAddr - 1].Life = (byte)Convert.ToUInt16((readBuf[121] << 8) + readBuf[122]);
                // Register 106 uses the same 30000 offset and tenths scaling as sys_curr.
                UpgradeProtrol.m_s402Data[boardAddr - 1].sys_backup_curr = (Convert.ToUInt16((readBuf[215] << 8) + readBuf[216]) - 30000) / 10.0f;
                // A message is posted after each group is stored, with wParam 0 and lParam set to
                // the board address, so the window can refresh that board's group.
                Win32API.PostMessage(m_hwnd, 1115, 0, boardAddr);


                // This count, parsed before the cell loop below, sets how many cell voltages are
                // read.
                UpgradeProtrol.m_s408Data[boardAddr - 1].bat_serial_num = Convert.ToUInt16((readBuf[123] << 8) + readBuf[124]);
                // Sets how many temperature registers the temperature loop reads.
                UpgradeProtrol.m_s408Data[boardAddr - 1].ntc_num = Convert.ToUInt16((readBuf[125] << 8) + readBuf[126]);
                UpgradeProtrol.m_s408Data[boardAddr - 1].RemainCap = Convert.ToUInt16((readBuf[153] << 8) + readBuf[154]);
                // RemainCap is read raw and then scaled in place, so raw 1000 ends as 100.
                UpgradeProtrol.m_s408Data[boardAddr - 1].RemainCap = UpgradeProtrol.m_s408Data[boardAddr - 1].RemainCap / 10.0f;
                // Kept as the raw register value, with no scaling.
                UpgradeProtrol.m_s408Data[boardAddr - 1].CycleTime = Convert.ToUInt16((readBuf[155] << 8) + readBuf[156]);
                // Posted once the cell and NTC counts are stored, before the loops that use them.
                Win32API.PostMessage(m_hwnd, 1121, 0, boardAddr);



                // 单体电压保存
                for (int index = 0; index < UpgradeProtrol.m_s408Data[boardAddr - 1].bat_serial_num; index++)
                {
                    // Cells start at register 0 and are in millivolts: raw 3312 gives 3.312 V.
                    // Temperatures start at register 48, so the cell block spans registers 0 to
                    // 47, and cell_volt must hold at least bat_serial_num entries.
                    UpgradeProtrol.m_s400Data[boardAddr - 1].cell_volt[index] = Convert.ToUInt16((readBuf[3 + 2 * index] << 8) + readBuf[4 + 2 * index]) / 1000.0f;
                    // One message per group of three cells, plus one for a final partial group.
                    // With 16 cells, posts go out at indices 2, 5, 8, 11 and 14 with wParam 1 to
                    // 5, then at 15 with 15/3+1 = 6. With 15 cells, the last index, 14, already
                    // hits the first branch, so nothing is posted twice.
                    if (index % 3 == 2)
                        Win32API.PostMessage(m_hwnd, 1113, (index + 1) / 3, boardAddr);
                    else if (index == UpgradeProtrol.m_s408Data[boardAddr - 1].bat_serial_num - 1)
                        Win32API.PostMessage(m_hwnd, 1113, index / 3 + 1, boardAddr);
                }

                // 温度保存
                for (int index = 0; index < UpgradeProtrol.m_s408Data[boardAddr - 1].ntc_num; index++)
                {
                    // Register 48+i, at bytes 99+2i and 100+2i, with an offset of 40: raw 65 gives
                    // 25.
                    UpgradeProtrol.m_s401Data[boardAddr - 1].cell_temp[index] = Convert.ToUInt16((readBuf[3 + 2 * (48 + index)] << 8) + readBuf[4 + 2 * (48 + index)]) - 40.0f;
                    // Same grouping in sevens. With 10 sensors, index 6 posts wParam 1 and index 9
                    // posts 9/7+1 = 2.
                    if (index % 7 == 6)
                        Win32API.PostMessage(m_hwnd, 1114, (index + 1) / 7, boardAddr);
                    else if (index == UpgradeProtrol.m_s408Data[boardAddr - 1].ntc_num - 1)
                        Win32API.PostMessage(m_hwnd, 1114, index / 7 + 1, boardAddr);
                }
                // 电池系统状态1
                UpgradeProtrol.m_s404Data[boardAddr - 1].max_cell_v = Convert.ToUInt16((readBuf[127] << 8) + readBuf[128]) / 1000.0f;
                // Cell number, stored raw; max_cell_v above comes from register 62 in millivolts.
                UpgradeProtrol.m_s404Data[boardAddr - 1].max_cell_v_no = Convert.ToUInt16((readBuf[129] << 8) + readBuf[130]);
                // Millivolts to volts, the same as max_cell_v.
                UpgradeProtrol.m_s404Data[boardAddr - 1].min_cell_v = Convert.ToUInt16((readBuf[131] << 8) + readBuf[132]) / 1000.0f;
                // Stored raw, like max_cell_v_no.
                UpgradeProtrol.m_s404Data[boardAddr - 1].min_cell_v_no = Convert.ToUInt16((readBuf[133] << 8) + readBuf[134]);
                // Stored unscaled, unlike the cell voltages, so it keeps the register's own unit.
                UpgradeProtrol.m_s404Data[boardAddr - 1].diff_v = Convert.ToUInt16((readBuf[135] << 8) + readBuf[136]);
                Win32API.PostMessage(m_hwnd, 1117, 0, boardAddr);
                // 电池系统状态2
                UpgradeProtrol.m_s405Data[boardAddr - 1].max_t = Convert.ToUInt16((readBuf[137] << 8) + readBuf[138]) - 40;
                // Sensor number, stored raw; the temperature values in this group subtract 40.
                UpgradeProtrol.m_s405Data[boardAddr - 1].max_t_no = Convert.ToUInt16((readBuf[139] << 8) + readBuf[140]);
                // The subtraction happens in int, so raw values below 40 give negative
                // temperatures.
                UpgradeProtrol.m_s405Data[boardAddr - 1].min_t = Convert.ToUInt16((readBuf[141] << 8) + readBuf[142]) - 40;
                // Sensor number, stored raw.
                UpgradeProtrol.m_s405Data[boardAddr - 1].min_t_no = Convert.ToUInt16((readBuf[143] << 8) + readBuf[144]);
                // Raw difference, with no offset applied.
                UpgradeProtrol.m_s405Data[boardAddr - 1].diff_t = Convert.ToUInt16((readBuf[145] << 8) + readBuf[146]);
                // Register 124, with the same 40 offset as the other temperatures.
                UpgradeProtrol.m_s405Data[boardAddr - 1].limit_ntc_t = Convert.ToUInt16((readBuf[251] << 8) + readBuf[252]) - 40;
                Win32API.PostMessage(m_hwnd, 1118, 0, boardAddr);
                // 系统状态
                UpgradeProtrol.m_s407Data[boardAddr - 1].BatSt = (byte)Convert.ToUInt16((readBuf[147] << 8) + readBuf[148]);
                // Each of these flags keeps only the low byte of its register.
                UpgradeProtrol.m_s407Data[boardAddr - 1].ChgDetect = (byte)Convert.ToUInt16((readBuf[149] << 8) + readBuf[150]);
                UpgradeProtrol.m_s407Data[boardAddr - 1].LoadDetect = (byte)Convert.ToUInt16((readBuf[151] << 8) + readBuf[152]);
                // DoSt and DiSt take the high and low bytes of register 101 separately, not one
                // 16-bit value.
                UpgradeProtrol.m_s407Data[boardAddr - 1].DoSt = readBuf[205];
                UpgradeProtrol.m_s407Data[boardAddr - 1].DiSt = readBuf[206];
                // Posted after the system status fields are stored.
                Win32API.PostMessage(m_hwnd, 1120, 0, boardAddr);
                // 均衡状态
                UpgradeProtrol.m_s40AData.BalSt = (byte)Convert.ToUInt16((readBuf[157] << 8) + readBuf[158]);
                // m_s40AData is a single shared record, not indexed by board, so the last board
                // parsed overwrites it. BalCur keeps the 30000 offset but is not scaled to tenths,
                // and the message below carries lParam 0.
                UpgradeProtrol.m_s40AData.BalCur = Convert.ToUInt16((readBuf[159] << 8) + readBuf[160]) - 30000;
                // Bytes 161 to 166 cover registers 79 to 81; each byte holds the flags for one
                // group of eight cells, as the field names show.
                UpgradeProtrol.m_s40AData.BalSt1To8 = readBuf[161];
                UpgradeProtrol.m_s40AData.BalSt9To16 = readBuf[162];
                UpgradeProtrol.m_s40AData.BalSt17To24 = readBuf[163];
                UpgradeProtrol.m_s40AData.BalSt25To32 = readBuf[164];
                UpgradeProtrol.m_s40AData.BalSt33To40 = readBuf[165];
                UpgradeProtrol.m_s40AData.BalSt41To48 = readBuf[166];
                Win32API.PostMessage(m_hwnd, 1123, 0, 0);
                // 充放电控制Mos管状态
                UpgradeProtrol.m_s406Data[boardAddr - 1].chg_mos_statues = Convert.ToUInt16((readBuf[167] << 8) + readBuf[168]);
                // MOS states are stored as raw 16-bit register values, like chg_mos_statues above.
                UpgradeProtrol.m_s406Data[boardAddr - 1].dischg_mos_statues = Convert.ToUInt16((readBuf[169] << 8) + readBuf[170]);
                // Raw register value, same as the other MOS states.
                UpgradeProtrol.m_s406Data[boardAddr - 1].pre_mos_statues = Convert.ToUInt16((readBuf[171] << 8) + readBuf[172]);
                // Raw register value.
                UpgradeProtrol.m_s406Data[boardAddr - 1].heat_mos_statues = Convert.ToUInt16((readBuf[173] << 8) + readBuf[174]);
                // Raw register value.
                UpgradeProtrol.m_s406Data[boardAddr - 1].fan_mos_statues = Convert.ToUInt16((readBuf[175] << 8) + readBuf[176]);
                // Posted once all five MOS states are stored.
                Win32API.PostMessage(m_hwnd, 1119, 0, boardAddr);
                // 功率，温度状态
                UpgradeProtrol.m_s403Data[boardAddr - 1].Power = Convert.ToUInt16((readBuf[179] << 8) + readBuf[180]);
                // Stored raw; Power above is raw too.
                UpgradeProtrol.m_s403Data[boardAddr - 1].TotalEng = Convert.ToUInt16((readBuf[181] << 8) + readBuf[182]);
                // The three temperatures here use the 40 offset: raw 90 gives 50.
                UpgradeProtrol.m_s403Data[boardAddr - 1].MosTemp = Convert.ToUInt16((readBuf[183] << 8) + readBuf[184]) - 40;
                // Same 40 offset as MosTemp.
                UpgradeProtrol.m_s403Data[boardAddr - 1].BoardTemp = Convert.ToUInt16((readBuf[185] << 8) + readBuf[186]) - 40;
                // Same 40 offset as MosTemp.
                UpgradeProtrol.m_s403Data[boardAddr - 1].HeatTemp = Convert.ToUInt16((readBuf[187] << 8) + readBuf[188]) - 40;
                // The byte cast keeps only the low 8 bits.
                UpgradeProtrol.m_s403Data[boardAddr - 1].HeatCur = (byte)Convert.ToUInt16((readBuf[189] << 8) + readBuf[190]);
                // Posted after the power and temperature group is stored.
                Win32API.PostMessage(m_hwnd, 1116, 0, boardAddr);
                // 软件限流
                UpgradeProtrol.m_s40DData.limit_state = (byte)(Convert.ToUInt16((readBuf[193] << 8) + readBuf[194]));
                // Same 30000 offset and tenths scaling as the other currents; limit_state above
                // keeps only its low byte.
                UpgradeProtrol.m_s40DData.limit_cur = (Convert.ToUInt16((readBuf[195] << 8) + readBuf[196]) - 30000) / 10.0f;
                // Tenths: raw 455 gives 45.5.
                UpgradeProtrol.m_s40DData.pwm_duty = Convert.ToUInt16((readBuf[243] << 8) + readBuf[244]) / 10.0f;
                // Register 121 is processed in a local variable so that bit 15 can be handled
                // before scaling.
                UInt16 limiter_cur = Convert.ToUInt16((readBuf[245] << 8) + readBuf[246]);
                // Bit 15 is removed and the low 15 bits are scaled: raw 32868 becomes 100, then
                // 10.0. A raw value below 32768 passes through unchanged.
                if (limiter_cur >= 32768)
                {
                    limiter_cur -= 32768;
                }
                // Tenths scaling applied after bit 15 is removed.
                UpgradeProtrol.m_s40DData.volt = limiter_cur / 10.0f;
                // Like the other shared records, this one is posted with lParam 0.
                Win32API.PostMessage(m_hwnd, 1126, 0, 0);
                // 系统时间
                UpgradeProtrol.m_s40CData.Year = readBuf[197];
                UpgradeProtrol.m_s40CData.Month = readBuf[198];
                UpgradeProtrol.m_s40CData.Day = readBuf[199];
                UpgradeProtrol.m_s40CData.Hour = readBuf[200];
                UpgradeProtrol.m_s40CData.Minute = readBuf[201];
                UpgradeProtrol.m_s40CData.Second = readBuf[202];
                // Month 13 is turned into the last day of the previous year, while hour, minute
                // and second stay as read. Year 25, month 13 becomes 24/12/31.
                if (UpgradeProtrol.m_s40CData.Month == 13)
                {
                    UpgradeProtrol.m_s40CData.Year -= 1;
                    UpgradeProtrol.m_s40CData.Month = 12;
                    UpgradeProtrol.m_s40CData.Day = 31;
                }                             
                // Builds the text without zero padding. Year 24, month 12, day 31 at 8:05:03 gives
                // "2024/12/31 8:5:3".
                m_strRtc = Convert.ToString(UpgradeProtrol.m_s40CData.Year + 2000) + "/" +
                          Convert.ToString(UpgradeProtrol.m_s40CData.Month) + "/" +
                          Convert.ToString(UpgradeProtrol.m_s40CData.Day) + " " +
                          Convert.ToString(UpgradeProtrol.m_s40CData.Hour) + ":" +
                          Convert.ToString(UpgradeProtrol.m_s40CData.Minute) + ":" +
                          Convert.ToString(UpgradeProtrol.m_s40CData.Second);
                // Register 108, stored raw.
                UpgradeProtrol.m_s40CData.RSoc = Convert.ToUInt16((readBuf[219] << 8) + readBuf[220]);
                // Posted after the clock text and RSoc are stored.
                Win32API.PostMessage(m_hwnd, 1125, 0, 0);
                // 预留
                UpgradeProtrol.m_s40BData.RemainChgTime = (byte)Convert.ToUInt16((readBuf[203] << 8) + readBuf[204]);
                UpgradeProtrol.m_s40BData.WakeupSource = (byte)Convert.ToUInt16((readBuf[217] << 8) + readBuf[218]);
                // Posted with lParam 0, like the other shared records.
                Win32API.PostMessage(m_hwnd, 1124, 0, 0);

                // The alarm bytes are taken only for BMS types 01 and 02. For other types
                // m_s409Data keeps whatever it held before.
                if (FrmMain.BMS_TYPE_01 == FrmMain.m_bmsType || FrmMain.BMS_TYPE_02 == FrmMain.m_bmsType)
                {
                    // 电池告警信息
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode1 = readBuf[207];
                    // Each ErrCode takes one raw byte, in order from byte 207 to byte 214
                    // (registers 102 to 105).
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode2 = readBuf[208];
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode3 = readBuf[209];
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode4 = readBuf[210];
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode5 = readBuf[211];
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode6 = readBuf[212];
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode7 = readBuf[213];
                    UpgradeProtrol.m_s409Data[boardAddr - 1].ErrCode8 = readBuf[214];
                    // Posted only inside this branch, so other BMS types get no alarm refresh.
                    Win32API.PostMessage(m_hwnd, 1122, 0, boardAddr);
                }


                // 二级保护状态
                if (readBuf[222] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][0] = readBuf[222];
                // These 14 bytes (registers 109 to 115) are stored with each register's low byte
                // first: byte 222 goes to [0] and 221 to [1], and so on in pairs. A byte of 255
                // leaves the previous entry unchanged, so a register reading 0xFF01 updates only
                // [0] to 1.
                if (readBuf[221] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][1] = readBuf[221];
                if (readBuf[224] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][2] = readBuf[224];
                if (readBuf[223] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][3] = readBuf[223];
                if (readBuf[226] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][4] = readBuf[226];
                if (readBuf[225] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][5] = readBuf[225];
                if (readBuf[228] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][6] = readBuf[228];
                if (readBuf[227] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][7] = readBuf[227];
                if (readBuf[230] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][8] = readBuf[230];
                if (readBuf[229] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][9] = readBuf[229];
                if (readBuf[232] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][10] = readBuf[232];
                if (readBuf[231] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][11] = readBuf[231];
                if (readBuf[234] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][12] = readBuf[234];
                if (readBuf[233] != 255)
                    UpgradeProtrol.m_s40EData[boardAddr - 1][13] = readBuf[233];

                // The protection bytes above are stored for every BMS type, but the window is told
                // to refresh them only for types 01 and 02.
                if (FrmMain.BMS_TYPE_02 == FrmMain.m_bmsType || FrmMain.BMS_TYPE_01 == FrmMain.m_bmsType)
                    Win32API.PostMessage(m_hwnd, 1127, 0, boardAddr);
                // AFE适配状态，电参量状态
                UpgradeProtrol.m_sAfeData.current = (Convert.ToUInt16((readBuf[235] << 8) + readBuf[236]) - 30000) / 10.0f;
                // Ten-thousandths: raw 10000 gives 1.0.
                UpgradeProtrol.m_sAfeData.factor = Convert.ToUInt16((readBuf[237] << 8) + readBuf[238]) / 10000.0f;
                // The Int16 cast reads the register as signed: raw 0xFFFE = 65534 becomes -2.
                UpgradeProtrol.m_sAfeData.ad = (Int16)((readBuf[241] << 8) + readBuf[242]);
                // Posted with lParam 0 after the AFE values are stored.
                Win32API.PostMessage(m_hwnd, 1128, 0, 0);

                // Register 126 is the last one in the block; its low byte, index 256, is the
                // highest index this parser reads. No message is posted for it.
                UpgradeProtrol.serial_port_type = Convert.ToUInt16((readBuf[255] << 8) + readBuf[256]);

                    // 根据并机模式切换搜索步骤
                    if (FrmMain.parallel_mode)
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                    else
                    {
                        // Without parallel mode, the next poll moves on to registers 0x80 to 0xFE;
                        // in parallel mode the same 0x00 to 0x7E block is polled again. This
                        // choice is made only after a frame passes the header check above.
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE;

                    }
                


            }
            else
            {
                // 无效
            }
        }
    }
}
