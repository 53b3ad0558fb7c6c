/*
 * Checks the CAN and RS485 channel health reported by a test fixture, as a four-stage state
 * machine stepped by the caller's loop counter. TTE_CORRESPOND_FIRST clears the last received
 * flags and creates the shared ret. TTE_CORRESPOND_SETTING sends the query frame and
 * TTE_CORRESPOND_WAITTING holds for WAITTING_TIME loops. TTE_CORRESPOND_COMPARING then judges
 * comm.TTE_RECIEVE_DATA.CorreMsg and resends the query until it passes or times out. Every stage
 * reports its next step through ret.Flag, and FIRST must run before the others because they share
 * the ret it creates.
 */
using BMSTool.Communication;

namespace BMSTool.UI
{
    public  class TTE_CorrespondClass
    {

        public class TIME
        {
            public const uint INTERVAL = 10;            // 发送间隔
            public const uint TTE_INTERVAL = 1000;
        }

        /// <summary>
        /// Each member's numeric value is used directly as an index into CorreMsg. CAN channels
        /// occupy 0 to 9 and RS485 channels 10 to 19, each as an on flag followed by a fault flag,
        /// so reordering members changes which flag is read.
        /// </summary>
        enum CORRE_ANALYSIS
        {
            Can_1_SWITCH,
            Can_1_HITCH_STATE,
            Can_2_SWITCH,   
            Can_2_HITCH_STATE,
            Can_3_SWITCH,
            Can_3_HITCH_STATE,
            Can4_SWITCH,
            Can_4_HITCH_STATE,
            Can_5_SWITCH,
            Can_5_HITCH_STATE,
            RS485_1_SWITCH,
            RS485_1_HITCH_STATE,
            RS485_2_SWITCH,
            RS485_2_HITCH_STATE,
            RS485_3_SWITCH,
            RS485_3_HITCH_STATE,
            RS485_4_SWITCH,
            RS485_4_HITCH_STATE,
            RS485_5_SWITCH,
            RS485_5_HITCH_STATE,
           
        }

        const uint CAN_ID_TTE = 0x7fd;
        const byte CORRESPOND_MODE = 0x0d;
        uint m_loop_number;                                  // Task连续执行次数
        int m_pass_number;                                  // Task验证通过次数
        uint m_pass_count;                                  // Task验证通过累积次数
        Communication.Communication comm;
        WORKING_FLOW_RET ret;


        public uint i_CorrespondTimeout { get; set; }
        int COMPARING_WAITTING_TIME = 10;
        int WAITTING_TIME = 200;
        bool m_pass_result = false;
        /// <summary>
        /// Index k enables the checks for channel k+1, and setting an entry to false drops that
        /// channel from TTE_CORRE_JUDGE entirely.
        /// </summary>
        public bool[] CanSwitchFlag = {true,true,true,true,true };
        public bool[] Rs485SwitchFlag = { true, true, true, true, true };
        uint pass_count = 0;
        public TTE_CorrespondClass()
        {
            pass_count = 0;
            comm = Communication.Communication.GetInstance;
        }

        /**
        * @brief
        * @note      对应性校验，把上一次的0d（对应）校验标志位置false
        * @param    [inout] loopCount
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CORRESPOND_FIRST(ref int loopCount)
        {
            // Discarding the previous reply makes TTE_CORRE_JUDGE report no data until a fresh
            // reply arrives, so flags from an earlier run cannot pass this one. This runs on every
            // call while the stage waits, and ret is rebuilt on each call as well.
            comm.TTE_RECIEVE_DATA.CorreMsg = null;            //电阻检测数据重新清零
            ret = new WORKING_FLOW_RET();
            ret.LoopNum = 300;
            if (loopCount > ret.LoopNum)
                Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
            return ret;

        }

        /**
        * @brief
        * @note     发送对应性命令
        * @param    [inout]
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CORRESPOND_SETTING(ref int loopCount)
        {
            // Resets the consecutive-pass counter so a success from a previous run does not count
            // toward this one.
            pass_count = 0;
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
            SendingCommand();
            return ret;
        }

        /**
        * @brief
        * @note     响应命令，等待
        * @param    [inout]
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CORRESPOND_WAITTING(ref int loopCount)
        {
            ret.LoopNum = WAITTING_TIME;
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
            }
            else
                ret.Flag = WORKING_FLOW.WORK_WAITING;
            return ret;
        }
        /**
        * @brief
        * @note     对应性校验结果
        * @param    [inout]
        * @retval   WORKING_FLOW_RET
        */
        public WORKING_FLOW_RET TTE_CORRESPOND_COMPARING(ref int loopCount)
        {
            ret.LoopNum = COMPARING_WAITTING_TIME;
            // With a pass_number of 0, the first empty judgement passes. Switch_Step zeroes
            // loopCount, so the timeout check below cannot override a pass in the same call.
            if (Keep_Pass(TTE_CORRE_JUDGE() == "", 0))
                Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
            else
            {
                // On a failed judgement the query is resent, and the calling thread blocks for 500
                // ms before the timeout check.
                SendingCommand();
                System.Threading.Thread.Sleep(500);
            }

            // Once loopCount passes COMPARING_WAITTING_TIME (10) without a pass, the stage fails
            // and ResultString gets the current list of problems.
            if (loopCount > ret.LoopNum)
            {
                Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
                ret.ResultString = TTE_CORRE_JUDGE();
            }
            return ret;
        }
        public void SendingCommand()
        {
            // The first byte equals CORRESPOND_MODE, and the frame is sent to CAN_ID_TTE.
            byte[] command = { 0x0d, 0x55 , 0x55  , 0x05 };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, command);
        }

        /// <summary>
        /// Returns an empty string only when a reply has arrived and every enabled channel is on
        /// and not faulted. Otherwise each problem adds one line, so a single channel can add two
        /// lines.
        /// </summary>
        public string TTE_CORRE_JUDGE()
        {
            string ret = "";
            // A null value means no fixture reply has arrived since TTE_CORRESPOND_FIRST cleared
            // it, and the method returns before any flag index is read.
            if (comm.TTE_RECIEVE_DATA.CorreMsg == null)
            {
                return "未接收到工装数据！！！\r\n";
            }

            // Each block reports a channel whose on flag is false or whose fault flag is true.
            if (CanSwitchFlag[0])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_1_SWITCH] == false)
                {
                    ret += "Can_1 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_1_HITCH_STATE] == true)
                {
                    ret += "Can_1 故障\r\n";
                }
            }
            

            if (CanSwitchFlag[1])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_2_SWITCH] == false)
                {
                    ret += "Can_2 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_2_HITCH_STATE] == true)
                {
                    ret += "Can_2 故障 \r\n";
                }
            }
            


            if (CanSwitchFlag[2])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_3_SWITCH] == false)
                {
                    ret += "Can_3 未打开 \r\n";
                }

                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_3_HITCH_STATE] == true)
                {
                    ret += "Can_3 故障 \r\n";
                }
            }
            

            if (CanSwitchFlag[3])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can4_SWITCH] == false)
                {
                    ret += "Can_4 未打开 \r\n";
                }

                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_4_HITCH_STATE] == true)
                {
                    ret += "Can_4 故障 \r\n";
                }
            }
            


            if (CanSwitchFlag[4])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_5_SWITCH] == false)
                {
                    ret += "Can_5 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.Can_5_HITCH_STATE] == true)
                {
                    ret += "Can_5 故障 \r\n";
                }

            }
            
            if (Rs485SwitchFlag[0])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_1_SWITCH] == false)
                {
                    ret += "Rs485_1 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_1_HITCH_STATE] == true)
                {
                    ret += "RS485_1 故障 \r\n";
                }
            }
            


            if (Rs485SwitchFlag[1])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_2_SWITCH] == false)
                {
                    ret += "RS485_2 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_2_HITCH_STATE] == true)
                {
                    ret += "RS485_2 故障 \r\n";
                }
            }
            


            if (Rs485SwitchFlag[2])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_3_SWITCH] == false)
                {
                    ret += "RS485_3 未打开 \r\n";
                }

                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_3_HITCH_STATE] == true)
                {

                    ret += "RS485_3 故障 \r\n";
                }
            }
            

            if (Rs485SwitchFlag[3])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_4_SWITCH] == false)
                {
                    ret += "RS485_4 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_4_HITCH_STATE] == true)
                {
                    ret += "RS485_4 故障 \r\n";
                }
            }
            

            if (Rs485SwitchFlag[4])
            {
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_5_SWITCH] == false)
                {
                    ret += "RS485_5 未打开 \r\n";
                }
                if (comm.TTE_RECIEVE_DATA.CorreMsg[(int)CORRE_ANALYSIS.RS485_5_HITCH_STATE] == true)
                {
                    ret += "RS485_5 故障 \r\n";
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Records the next step in the shared ret and restarts the loop counter, so each stage's
        /// wait and timeout are measured from that stage's own start.
        /// </summary>
        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
        /// <summary>
        /// Counts consecutive successes in pass_count and resets it on any failure. It returns true
        /// once the count exceeds pass_number: pass_number 0 passes on the first success, and 1
        /// needs two successes in a row.
        /// </summary>
        private bool Keep_Pass(bool result, int pass_number)
        {
            bool pass_result = false;
            if (result == false)
            {
                pass_count = 0;
            }
            else
            {
                pass_count++;
                if (pass_count > pass_number)
                {
                    pass_result = true;
                }
            }
            return pass_result;
        }

    }


}
