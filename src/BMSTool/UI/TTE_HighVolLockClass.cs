/*
 * Checks a high-voltage output and input in two phases, high then low, as a step machine driven
 * one step at a time with a loop counter passed by reference. SETTING writes MainBSend to address
 * 0x2F and sends the command with ID 17 and TTE_Send. WAITING resends that command after 400
 * counts. COMPARING checks the scaled HighVolInput reading and the value in Bcu_vitalData against
 * the phase's expected values. A pass in the high phase returns to SETTING for the low phase, and
 * a pass in the low phase ends in WORK_PASS. After 100 counts without a pass the run ends in
 * WORK_FAIL.
 */
using BMSTool.Communication;
using System;

namespace BMSTool.UI
{
    public class TTE_HighVolLockClass
    {
        #region Class
        //时间类
        public class TIME
        {
            public const uint INTERVAL = 10;
            public const uint TTE_INTERVAL = 1000;      //从模式中，实际过程中的频率
        }
        //GPIO流程状态机
        public enum STEP
        {
            NOT_TTE_MODE = 0,                       //非工艺模式
            TTE_START,                           //[0]开始
            TTE_SETTING,                             //[1]设置参数
            TTE_COMPARA_RESULT,                      //[2]比较值
            TTE_RESULT_PASS,                        //[3]测试成功
            TTE_RESULT_FAIL,                        //[4]测试失败
        }
        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }
        #endregion

        #region Consult
        public const byte TTE_HIGH_VOL_LOCK_ID = 17;    //高压输出

        private const uint CAN_ID_TTE = 0x7FD;
        private const int HIGH_VOL_WAITTING = 400;
        private const int HIGH_VOL_COMPARING = 100;
        private const short HIGH_VOL_HIG = 1;
        private const short HIGH_VOL_LOW = 2;
        #endregion

        #region Value
        /// <summary>
        /// Expected values: TTE_HighVolOutput in the high phase and TTE_HighVolLv in the low phase
        /// for the output, and TTE_HighVolInput when TTE_Send is 1 (0 otherwise) for the input.
        /// TTE_HighVolOffset is the tolerance for both checks.
        /// </summary>
        public decimal TTE_HighVolOutput;
        public decimal TTE_HighVolInput;
        public decimal TTE_HighVolOffset;
        public decimal TTE_HighVolLv;
        /// <summary>
        /// Index into Bcu_vitalData of the input value checked in COMPARING.
        /// </summary>
        public int DB_ID;

        /// <summary>
        /// Assigned only in START, so every other method depends on START having run.
        /// </summary>
        private Communication.Communication comm;
        /// <summary>
        /// Both are 0 after START, then 1 for the high phase and 2 for the low phase; the compare
        /// picks its expected values from them.
        /// </summary>
        private short MainBSend;                            //发送值
        private byte TTE_Send;                              //发送之
        WORKING_FLOW_RET ret;
        private uint pass_count = 0;

        #endregion

        #region 构造函数
        public TTE_HighVolLockClass()
        {

        }
        #endregion

        #region 外部调用函数
        /// <summary>
        /// TTE_GPIO开始
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HIGH_VOL_START(ref int loopCount)
        {
            MainBSend = 0;
            TTE_Send = 0;
            comm = Communication.Communication.GetInstance;
            ret = new WORKING_FLOW_RET();
            Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;
        }
        /// <summary>
        /// HIGH_VOL准备
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HIGH_VOL_SETTING(ref int loopCount)
        {
            pass_count = 0;
            // The first pass sends high (HIGH_VOL_HIG, and 1 to the module), and later passes send
            // low (HIGH_VOL_LOW, and 2) until START sets these back to 0.
            MainBSend = MainBSend == 0 ? HIGH_VOL_HIG : HIGH_VOL_LOW;
            TTE_Send = TTE_Send == 0 ? (byte)1 : (byte)2;
            TTE_HIGH_VOL_SETTING(MainBSend);
            TTE_HIGH_VOL_SendCommand(TTE_Send);
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            return ret;
        }
        /// <summary>
        /// HIGH_VOL开启
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HIGH_VOL_WAITTING(ref int loopCount)
        {
            ret.LoopNum = HIGH_VOL_WAITTING;
            // After 400 counts the command is sent again with the same value, then the step moves
            // to comparing.
            if (loopCount > ret.LoopNum)
            {
                TTE_HIGH_VOL_SendCommand(TTE_Send);
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            return ret;
        }
        /// <summary>
        /// HIGH_VOL比较
        /// </summary>
        /// <param name="loopCount"></param>
        /// <returns></returns>
        public WORKING_FLOW_RET TTE_HIGH_VOL_COMPARING(ref int loopCount)
        {
            ret.LoopNum = HIGH_VOL_COMPARING;
            // Two passing compares in a row are needed; a failing one starts the count again.
            if (Keep_Pass(TTE_HIGH_VOL_Compara().Length == 0, 1))
            {
                // After the high check passes, the low check runs through WORK_SETTING; after the
                // low check, the run passes.
                WORKING_FLOW work = MainBSend == HIGH_VOL_HIG ? WORKING_FLOW.WORK_SETTING : WORKING_FLOW.WORK_PASS;
                MainBSend = HIGH_VOL_LOW; TTE_Send = 2;
                Switch_Step(work, ref loopCount);
            }
            // A pass on this call has already zeroed the counter, so the call cannot also time out
            // here.
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_HIGH_VOL_Compara();
            }
            return ret;
        }
        #endregion

        #region 调用过程中各种函数
        /// <summary>
        /// 发送高压锁数据
        /// </summary>
        public void TTE_HIGH_VOL_SendCommand(byte value)
        {
            // Six-byte payload: ID 17, four zero bytes, then the value.
            byte[] CmdValue = new byte[] { TTE_HIGH_VOL_LOCK_ID, 0, 0, 0, 0, value };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, CmdValue);
        }
        private string TTE_HIGH_VOL_Compara()
        {
            decimal MainCMD = MainBSend == HIGH_VOL_HIG ? TTE_HighVolOutput : TTE_HighVolLv;
            decimal DBCMD = TTE_Send == 1 ? TTE_HighVolInput : 0;
            // Example: a HighVolInput of 25000 scales by 16/1000 to 400 V; with an expected 400 V
            // and offset 5 the first check passes and the input check runs next. Only the first
            // failing check is reported, and decimal.Parse throws if the input text is not a
            // number.
            if (Math.Abs((((decimal)DataApiClass.DataApi.HighVolInput * 16 / 1000) - MainCMD)) > TTE_HighVolOffset)
                return "主控输出电压:" + (DataApiClass.DataApi.HighVolInput * 16 / 1000) + "V 报故障\r\n";
            else if (Math.Abs((decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value) - DBCMD)) > TTE_HighVolOffset)
                return "主控输入电压：" + DataApiClass.DataApi.Bcu_vitalData[DB_ID].Data.Value + "V 报故障\r\n";
            else return "";
        }
        private void TTE_HIGH_VOL_SETTING(short order)
        {
            // Writes the phase value to address 0x2F under 0x1000.
            comm.Send_Msg(comm.CANRBUS_Create_Msg(2, 1, 0x1000, 0x2F, order));
        }
        #endregion

        #region 公用函数
        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
        /// <summary>
        /// Returns true after more than pass_number true results in a row, so 1 needs two.
        /// </summary>
        private bool Keep_Pass(bool result, int pass_number)
        {
            bool ret = false;
            if (!result)
            {
                pass_count = 0;
            }
            else
            {
                pass_count++;
                if (pass_count > pass_number)
                {
                    ret = true;
                }
            }
            return ret;
        }
        #endregion
    }
}
