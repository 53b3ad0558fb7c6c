/*
 * Runs an OBC voltage check as a state machine that is advanced by repeated calls, where each call
 * returns the shared ret and ret.Flag names the next step. START resets the send value and creates
 * ret. SETTING flips between the high and low level and sends that level. WAITTING holds for a
 * fixed count and then sends a one-byte command on the test CAN ID. COMPARING checks the reported
 * OBC value against the expected value for the current level. The high level runs first, a pass
 * there leads back to SETTING for the low level, and only a low-level pass ends the flow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharpConfig;

namespace BMSTool.UI
{
  public class TTE_OBC_Class
  {

    /// <summary>
    /// Sole payload byte of the frame that TTE_OBC_SendCommand sends on CAN_ID_TTE.
    /// </summary>
    public const byte TTE_OBC_ID   = 0x11;

    public class TIME
    {
      public const uint INTERVAL            = 10; //定时器周期
      public const uint TTE_INTERVAL        = 1000;

    }
    //TTE接电状态机
    public enum STEP
    {
      NOT_TTE_MODE                      = 0,//不是TTE模式

      TTE_START                         = 1,//TTE
      TTE_SETTING                       = 2,//TTE指令设置 CAN_ID = 0x7FD OR 01111111101，OBC电压切换
      TTE_COMPARA_RESULT                = 3,//TTE采样结果
      TTE_RESULT_PASS                   = 4,//检查正常
      TTE_RESULT_FAIL                   = 5,//检查失败

    }
    //最优状态机
    public struct TTE_STEP
    {
      public STEP step;
      public bool flag;

    }

    //TTE_ID
    //==============================
    //     ID
    //==============================

    private const uint CAN_ID_TTE = 0x7FD;//TTEID办理CAN_ID = 0x7FD OR 01111111101
    //==============================
    //     OBC值
    //==============================
    public uint TTE_ObcValue;
    /// <summary>
    /// Current level: 0 after START, OBC_HV after the first SETTING and OBC_LV after the second,
    /// because SETTING maps OBC_HV to OBC_LV and any other value to OBC_HV.
    /// </summary>
    private Int16 TTE_sendValue;
    private BMSTool.Communication.Communication comm;
    /// <summary>
    /// One result object, created by TTE_OBC_START and then changed in place by every later step,
    /// so START has to run before any other step.
    /// </summary>
    private WORKING_FLOW_RET ret;

    private const int OBC_WAITTING_TIME = 100;        //100*10=1000ms
    private const int OBC_COMPARING_TIME = 100; //100*10=1000ms
    private const Int16 OBC_HV = 2;           //大电压
    private const Int16 OBC_LV = 1;           //小电压

    //==============================
    //     偏差
    //==============================

    public DelegateFunction TTE_ObcProcess = null;
    /// <summary>
    /// Largest allowed absolute difference between the scaled OBC reading and the expected value in
    /// TTE_OBC_Compara.
    /// </summary>
    public uint TTE_ObcOffset = 0;

    private TTE_STEP tte_step = new TTE_STEP();
    /// <summary>
    /// Counts consecutive passing comparisons for Keep_Pass; each SETTING clears it so the new
    /// level starts counting from zero.
    /// </summary>
    private uint pass_count = 0;

    public TTE_OBC_Class()
    {
    }


    //TTE_OBC_START - 
    public WORKING_FLOW_RET TTE_OBC_START(ref int loopCount)
    {
      //=========================================================
      //UI更新
      //=========================================================
      TTE_sendValue = 0;
      comm = Communication.Communication.GetInstance;
      //=========================================================
      //按条件执行
      //=========================================================

      ret = new WORKING_FLOW_RET();

      // This only sets the next step; nothing goes on the bus until SETTING runs.
      this.Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);

      return ret;

    }

    //TTE_OBC_SETTING -
    public WORKING_FLOW_RET TTE_OBC_SETTING(ref int loopCount)
    {

      pass_count = 0;
      //=========================================================
      //按条件执行
      //=========================================================
      TTE_sendValue = TTE_sendValue == OBC_HV ? OBC_LV : OBC_HV;

      //=========================================================
      //UI更新
      //=========================================================

      this.TTE_OBC_VOL_SETTING(TTE_sendValue);

      this.Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);

      return ret;

    }

    //TTE_OBC_WAITTING
    public WORKING_FLOW_RET TTE_OBC_WAITTING(ref int loopCount)
    {

      // The wait ends once loopCount exceeds 100, so the command frame goes out on the 101st count
      // after SETTING; these methods never advance loopCount themselves and only reset it through
      // Switch_Step.
      ret.LoopNum = OBC_WAITTING_TIME;

      if (loopCount > ret.LoopNum)
      {
        //=========================================================
        //UI更新
        //=========================================================

        //=========================================================
        //按条件执行
        //=========================================================

        this.TTE_OBC_SendCommand();

        this.Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
      }
      else
      {
        //=========================================================
        //UI更新
        //=========================================================
        ret.Flag = WORKING_FLOW.WORK_WAITING;
        //=========================================================
        //按条件执行
        //=========================================================
      }
      return ret;
    }

    //TTE_OBC_COMPARING -
    public WORKING_FLOW_RET TTE_OBC_COMPARING(ref int loopCount)
    {

      // Comparison has the same bound: if two passing checks in a row have not arrived by the time
      // loopCount exceeds 100, the step fails.
      ret.LoopNum = OBC_COMPARING_TIME;
      //=========================================================
      //UI更新
      //=========================================================

      //=========================================================
      //按条件执行
      //=========================================================
       if (this.Keep_Pass(this.TTE_OBC_Compara(TTE_sendValue).Length == 0, 1))
       {
       
         // A high-level pass returns to SETTING so the low level can be tested; only a low-level
         // pass finishes with WORK_PASS.
         WORKING_FLOW flag = TTE_sendValue == OBC_LV ? WORKING_FLOW.WORK_PASS : WORKING_FLOW.WORK_SETTING;
         this.Switch_Step(flag, ref loopCount);
       }

       // Switch_Step above has already zeroed loopCount, so a pass on this same call cannot also
       // fall into the timeout.
       if (loopCount > ret.LoopNum)
       {
         this.Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
       }

     
      return ret;

    }

    //TTE_OBC_VOL_SETTING -

    private void TTE_OBC_VOL_SETTING(Int16 order)
    {
      //==============================
      //     OBC值
      //==============================
      comm.Send_Msg(this.comm.CANRBUS_Create_Msg(0x02, 0x01, 0x1000, 0x2E, order));
    }

    public void TTE_OBC_SendCommand()
    {
      byte[] TTE_OBC_ON_OFF = new byte[] { TTE_OBC_ID };

      this.comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TTE_OBC_ON_OFF);
    }

    //=========================================================
    //OBC工作比较正常
    //=========================================================
    private string TTE_OBC_Compara(short value)
    {
      //==============================
      //     OBC值
      //==============================
      uint comparedValue = (uint)((value == OBC_HV) ? this.TTE_ObcValue : 0);
      // The reading is scaled by 16/1000 before the comparison, so a raw 25000 becomes 400 and is
      // within any offset of an expected 400. In the low phase the expected value is 0, so the
      // scaled reading has to stay within the offset of zero. An empty string means pass, and any
      // other result carries the raw reading.
      if (Math.Abs((decimal)DataApiClass.DataApi.ObcValue * 16 / 1000 - comparedValue) > TTE_ObcOffset)
        return "OBC测试电压为：" + DataApiClass.DataApi.ObcValue.ToString() + "V\r\n";
      else
        return "";
    }
    /// <summary>
    /// Records the next step for the caller and restarts its count.
    /// </summary>
    private void Switch_Step(WORKING_FLOW step, ref int loop_count)
    {
      ret.Flag = step;
      loop_count = 0;
    }

    //==========================================================
    // Pass
    //==========================================================
    
    //连续多少次Pass
    private bool Keep_Pass(bool result, int pass_number)
    {
      // Returns true only when the number of consecutive true results exceeds pass_number. With
      // pass_number 1, the first true gives a count of 1 and returns false, the second gives 2 and
      // returns true, and a false in between resets the count to 0.
      bool result2 = false;
      if (!result)
      {
        this.pass_count = 0;
      }
      else
      {
        this.pass_count += 1;
        if (this.pass_count > pass_number)
        {
          result2 = true;
        }
      }
      return result2;
    }
    
  }
}
