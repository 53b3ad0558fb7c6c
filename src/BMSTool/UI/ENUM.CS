using System;
using System.Windows.Data;
namespace BMSTool.UI
{
    /// <summary>
    /// 预充电枚举
    /// </summary>
    public class PREPOWER_STAGE_ENUM
    {
        public const byte PREPOWER_STAGE1_JUDGE_KMOKP = 0x00;
        public const byte PREPOWER_STAGE2_CLOSE_K_ = 0x01;
        public const byte PREPOWER_STAGE3_CLOSE_KP = 0x02;
        public const byte PREPOWER_STAGE4_WAIT_PREPOWER_SUCCESS = 0x03;
        public const byte PREPOWER_STAGE5_CLOSE_KM = 0x04;
        public const byte PREPOWER_STAGE6_OPEN_KP = 0x05;
        public const byte PREPOWER_STAGE_ERR = 0x06;
        public const byte PREPOWER_KM_ERR = 0x07;
        public const byte PREPOWER_STAGE_END = 0x08;
    }
    /// <summary>
    /// V36预充电枚举
    /// </summary>
    public class PREPOWER_STAGE_V36
    {
        public const byte PREPOWER_STAGE_WAIT_TOTAL_VOL = 0x00;
        public const byte PREPOWER_STAGE_JUDGE_KMOKP = 0x01;
        public const byte PREPOWER_STAGE_JUDGE_K_ = 0x02;
        public const byte PREPOWER_STAGE_CLOSE_K_ = 0x03;
        public const byte PREPOWER_STAGE_CLOSE_KP = 0x04;
        public const byte PREPOWER_STAGE_JUDGE_LOAD = 0x05;
        public const byte PREPOWER_STAGE_WAIT_PREPOWER_SUCCESS = 0x06;
        public const byte PREPOWER_STAGE_CLOSE_KM = 0x07;
        public const byte PREPOWER_STAGE_OPEN_KP = 0x08;
        public const byte PREPOWER_STAGE_WAIT_NEXT_TRY = 0x09;
        public const byte PREPOWER_STAGE_ERR = 0x0A;
        public const byte PREPOWER_STAGE_END = 0x0B;
    }
    /// <summary>
    /// 绑定预充电状态字符串
    /// </summary>
    public class PrepareStageConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
          System.Globalization.CultureInfo culture)
        {
            int v = (int)value;
            string[,] Prepower_ = new string[2, 9]
            {   {"判断Kp连接","闭合k_","闭合Kp","正在预充电","闭合Km","断开Kp","检测到连接","Kp闭合故障","预充失败"},
            {"Judge Kp Conn","Closing K_","Closing Kp","Precharging","Closing Km","Opening Kp","Detected Conn","Km Close Fail","Precharge Fail"} };
            string[,] Prepower_v36 = new string[2, 12]
            {   {"预充初始化","判断Kp连接","判断K_连接","闭合K_","闭合Kp","判断加载状态","等待预充结果","闭合Km","断开Kp","等待再次尝试","预充失败","预充结束"},
            {"PreChg Init","Judge Kp Conn","Judge K_ Conn","Closing K_","Closing Kp","Judge Load State","Wait PreChg Result","Closing Km","Opening Kp","Wait trying again","Precharge Fail","Precharge Finish"}
            };
            string[,] err = new string[2, 1]{ {"未识别的DB版本！" },
            { "Not Distinguish DB Version！" } };
            if (G.DB == "AUTO_MAIN_V35")
            {
                switch (v)
                {
                case 0: return Prepower_[G.LANG_ID, 0];
                case 1: return Prepower_[G.LANG_ID, 1];
                case 2: return Prepower_[G.LANG_ID, 2];
                case 3: return Prepower_[G.LANG_ID, 3];
                case 4: return Prepower_[G.LANG_ID, 4];
                case 5: return Prepower_[G.LANG_ID, 5];
                case 6: return Prepower_[G.LANG_ID, 6];
                case 7: return Prepower_[G.LANG_ID, 7];
                case 8: return Prepower_[G.LANG_ID, 8];
                default: return "-------------";
                }
            }
            else if (G.DB == "AUTO_MAIN_V36")
            {
                switch(v)
                {
                    case 0: return Prepower_v36[G.LANG_ID, 0];
                    case 1: return Prepower_v36[G.LANG_ID, 1];
                    case 2: return Prepower_v36[G.LANG_ID, 2];
                    case 3: return Prepower_v36[G.LANG_ID, 3];
                    case 4: return Prepower_v36[G.LANG_ID, 4];
                    case 5: return Prepower_v36[G.LANG_ID, 5];
                    case 6: return Prepower_v36[G.LANG_ID, 6];
                    case 7: return Prepower_v36[G.LANG_ID, 7];
                    case 8: return Prepower_v36[G.LANG_ID, 8];
                    case 9: return Prepower_v36[G.LANG_ID, 9];
                    case 10: return Prepower_v36[G.LANG_ID, 10];
                    case 11: return Prepower_v36[G.LANG_ID, 11];
                    default: return "-------------";
                }
            }
            else
                return err[G.LANG_ID,0];
        }
        public Object ConvertBack(Object value, Type targetType,
          Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// 绑定充电需求状态字符串
    /// </summary>
    public class ChargeRequirmentStage : IValueConverter
    {
        /// <summary>
        /// 充电需求枚举
        /// </summary>
        public enum CHARGE_DEMAND_STAGE_ENUM
        {
            CHARGE_STAGE_INIT = 0x00,
            CHARGE_STAGE_CONFIGUED = 0x01,
            CHARGE_STAGE_SEND_CHARGE = 0x02,
            CHARGE_STAGE_SMALL_CURRENT = 0x03,
            CHARGE_STAGE_CHARGE_FULL = 0x04,
            CHARGE_STAGE_END = 0x05
        };
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            int v = (int)value;
            string[,] ChargeStage = new string[2, 6]{
            {"充电初始化","充电配置","正常充电","小电流充电","充电充满","充电结束"},
            {"Charge Init", "Charge Config", "Normal Charging", "Small Cur Chg", "Fully Charged", "Charging End"}
            };
            switch (v)
            {
            case 0: return ChargeStage[G.LANG_ID, 0];
            case 1: return ChargeStage[G.LANG_ID, 1];
            case 2: return ChargeStage[G.LANG_ID, 2];
            case 3: return ChargeStage[G.LANG_ID, 3];
            case 4: return ChargeStage[G.LANG_ID, 4];
            case 5: return ChargeStage[G.LANG_ID, 5];
            default: return "-------------";
            }
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// 充电阶段状态字符串
    /// </summary>
    public class UnloaCarChargeStage : IValueConverter
    {
        /// <summary>
        /// 充电阶段枚举
        /// </summary>
        public enum CHARGE_OBJ_STATUS
        {
            SHAKE_HANDS_START_STAGE = 0x01,
            SHAKE_HANDS_DISTINGUISH_STAGE = 0x02,
            PARA_CONFIG_STAGE = 0x03,
            CHARGING_STAGE = 0x04,
            CHARGE_OVER_STAGE = 0x05
        };
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            switch ((int)value)
            {
            case 1: return "握手启动阶段 状态:";
            case 2: return "握手识别阶段 状态:";
            case 3: return "充电参数配置阶段 状态:";
            case 4: return "充电阶段 状态:";
            case 5: return "充电结束阶段 状态:";
            default: return "-------------";
            }
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
