/*
 * Runs a combined switch-output and analog-sampling check as a state machine advanced by repeated
 * calls, where each step returns the shared ret and its Flag names the next step. START clears
 * SendOrder. Each SETTING flips SendOrder and sends a frame built from the enable arrays followed
 * by a fixed frame. WAITTING holds for 500 counts, and COMPARING checks the enabled channels
 * against the expected values. The first phase uses SendOrder 1 and the high analog level, and the
 * second uses SendOrder 0 and the low level. Only a pass in the second phase ends in WORK_PASS.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharpConfig;
using BMSTool.UI;

namespace BMSTool.UI
{
  /// <summary>
  /// TTE_OUTPUT_ANALOG
  /// </summary>
  public class TTE_OUTPUT_ANALOG_Class
  {

    /// <summary>
    /// First byte of every frame built by TTE_OUTPUT_ANALOG_SendFucn.
    /// </summary>
    public const byte TTE_ANALOG_OUTOUT   = 0x10;//CAN指令
    /// <summary>
    /// Sizes of the analog and switch enable arrays created in the constructor. CheckResult reads
    /// indexes 0 to 1 and 0 to 2 directly, so these sizes cannot shrink.
    /// </summary>
    private const uint TTE_ANALOG_NUMBER  = 2;//模拟采样路数
    private const uint TTE_OUTPUT_NUMBER  = 3;//开关输出路数

    //TTE_ID
    //==============================
    //     ID
    //==============================
    private const uint CAN_ID_TTE = 0x7FD;//TTEID办理CAN_ID = 0x7FD OR 01111111101

    private const int HV = 1;
    private const int LV = 0;

    /// <summary>
    /// Per-channel enable bytes. A channel is checked only when its byte equals 0x01.
    /// </summary>
    public TTE_THREE_PUTOUT_FLAG TTE_GpioThreePutOut;
    public TTE_ANALOG_SAMPLE_FLAG TTE_GpioAnalogSample;
    /// <summary>
    /// Indexes into DataApi.Bcu_vitalData for the two analog readings and the three switch readings
    /// that CheckResult compares.
    /// </summary>
    public uint TTE_AnalogSample1Id;
    public uint TTE_AnalogSample2Id;
    public uint TTE_Switch1Id;
    public uint TTE_Switch2Id;
    public uint TTE_Switch3Id;

    //==============================
    //     HV/LV/OFFSET
    //==============================
    public decimal TTE_AnalogHV;
    /// <summary>
    /// Expected analog levels: TTE_AnalogHV in the SendOrder 1 phase and TTE_AnalogLV in the
    /// SendOrder 0 phase, each allowed to differ by up to TTE_AnalogOffset.
    /// </summary>
    public decimal TTE_AnalogLV;
    public decimal TTE_AnalogOffset;

    //==============================
    //     用于标记发送内容的大小电平及与DBC中的数据比较时使用
    //==============================
    private int SendOrder;//用于指定指令大小电平及与DBC中的数据比较

    /// <summary>
    /// Created by START and changed in place by every later step, so START has to run first.
    /// </summary>
    private WORKING_FLOW_RET ret;
    private BMSTool.Communication.Communication comm = Communication.Communication.GetInstance;
    /// <summary>
    /// Counts consecutive passing checks; each SETTING clears it so every phase counts from zero.
    /// </summary>
    private uint pass_count = 0;

    public TTE_OUTPUT_ANALOG_Class()
    {
      this.TTE_GpioThreePutOut = new TTE_THREE_PUTOUT_FLAG();
      this.TTE_GpioAnalogSample = new TTE_ANALOG_SAMPLE_FLAG();
      // The arrays are allocated here because SendFucn and CheckResult index them directly.
      this.TTE_GpioThreePutOut.OUTPUT_FLAG = new byte[TTE_OUTPUT_NUMBER];
      this.TTE_GpioAnalogSample.ANALOG_SAMPLE = new byte[TTE_ANALOG_NUMBER];
    }

    //TTE_OUTPUT_ANALOG_START - TTE_OUTPUT_ANALOG开始
    public WORKING_FLOW_RET TTE_OUTPUT_ANALOG_START(ref int loopCount)
    {
      //=========================================================
      //UI更新
      //=========================================================
      ret = new WORKING_FLOW_RET();

      this.Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);

      // SendOrder starts at 0, so the first SETTING flips it to 1 and the high-level phase runs
      // first.
      SendOrder = 0;

      return ret;

    }

    //TTE_OUTPUT_ANALOG_SETTING - TTE_OUTPUT_ANALOG打开
    public WORKING_FLOW_RET TTE_OUTPUT_ANALOG_SETTING(ref int loopCount)
    {
      pass_count = 0;
      //=========================================================
      //按条件执行
      //=========================================================
      SendOrder = SendOrder == 0 ? 1 : 0;//用于标记发送内容的大小电平及与DBC中的数据比较时使用
      //=========================================================
      //UI更新
      //=========================================================
      this.TTE_OUTPUT_ANALOG_SendFucn(SendOrder);
      // Every SETTING sends this fixed six-byte frame on the same ID after the command frame.
      // COMPARING sends the same bytes with the last one set to 0x00 when the flow ends.
      byte[] TteData = new byte[] { 0x0C, 0x00, 0xf0, 0x00, 0xf0, 0x01 };
      comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);

      this.Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
      return ret;
    }

    //TTE_OUTPUT_ANALOG_WAITTING - TTE_OUTPUT_ANALOG等待
    public WORKING_FLOW_RET TTE_OUTPUT_ANALOG_WAITTING(ref int loopCount)
    {

      // Waits until loopCount exceeds 500 before comparing. These methods only reset loopCount and
      // never advance it.
      ret.LoopNum = 500;

      if (loopCount > ret.LoopNum)
      {
        //=========================================================
        //UI更新
        //=========================================================

        //=========================================================
        //按条件执行
        //=========================================================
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

    //TTE_OUTPUT_ANALOG_COMPARING - TTE_OUTPUT_ANALOG结果比较
    public WORKING_FLOW_RET TTE_OUTPUT_ANALOG_COMPARING(ref int loopCount)
    {

      // Comparison then has until loopCount exceeds 100 to see two passing checks in a row.
      ret.LoopNum = 100;
      //=========================================================
      //UI更新
      //=========================================================

      //=========================================================
      //按条件执行
      //=========================================================

      byte[] TteData = new byte[] { 0x0C, 0x00, 0xf0, 0x00, 0xf0, 0x00 };
      // Keep_Pass with 1 needs CheckResult to return an empty string on two consecutive calls.
      if (this.Keep_Pass(this.TTE_OUTPUT_ANALOG_CheckResult(SendOrder).Length == 0, 1))
      {

        // A pass in phase 1 leads back to SETTING, which flips SendOrder to 0; a pass in phase 0
        // ends the flow.
        WORKING_FLOW flag = SendOrder == 0 ? WORKING_FLOW.WORK_PASS : WORKING_FLOW.WORK_SETTING;
        if (flag == WORKING_FLOW.WORK_PASS)
        {
          // The closing frame goes out only when the whole flow passes, not after the first phase.
          comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);
        }
        this.Switch_Step(flag, ref loopCount);
      }

      // A pass on this call has already zeroed loopCount, so it cannot also time out here.
      if (loopCount > ret.LoopNum)
      {
        comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);
        this.Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
        // The failure text comes from a fresh CheckResult call. It names the first channel failing
        // at the moment of timeout, or is empty if the values have just come back within range.
        ret.ResultString = TTE_OUTPUT_ANALOG_CheckResult(SendOrder);
      }

      return ret;

    }

    //TTE_OUTPUT_ANALOG_SendFucn -
    private void TTE_OUTPUT_ANALOG_SendFucn(int settingValue)//TTE_OUTPUT_ANALOG指令发送结构   
    {
      //总的还是发送0x10(TTE_ANALOG_OUTOUT)打头
      byte[] OUTPUT_FLAG;
      byte[] ANALOG_SAMPLE;
      byte[] mergerArray;
      //==============================
      //     模拟采样
      //==============================
      if (settingValue == 0)
      {
        // In the SendOrder 0 phase each switch enable is reduced to its low bit (0x03 becomes
        // 0x01, 0x02 becomes 0x00) and written back into the array, so later checks see the masked
        // value. The analog part is sent as three zero bytes.
        for (uint i = 0; i < this.TTE_GpioThreePutOut.OUTPUT_FLAG.Length; i++) 
        this.TTE_GpioThreePutOut.OUTPUT_FLAG[i] = (byte)(0x01 & this.TTE_GpioThreePutOut.OUTPUT_FLAG[i]);
        OUTPUT_FLAG = StructAndByteHandle.StructToBytes(this.TTE_GpioThreePutOut);
        ANALOG_SAMPLE = new byte[] { 0x00, 0x00, 0x00 };
      }
      else
      {
        // In the SendOrder 1 phase the roles swap: the switch part is three zero bytes, and the
        // analog enables are masked the same way and serialized.
        OUTPUT_FLAG = new byte[] { 0x00, 0x00, 0x00 };
        for (uint j = 0; j < this.TTE_GpioAnalogSample.ANALOG_SAMPLE.Length; j++)
        this.TTE_GpioAnalogSample.ANALOG_SAMPLE[j] = (byte)(0x01 & this.TTE_GpioAnalogSample.ANALOG_SAMPLE[j]);
        ANALOG_SAMPLE = StructAndByteHandle.StructToBytes(this.TTE_GpioAnalogSample);
      }
      //==============================
      //     合并数组
      //==============================

      mergerArray = CSharpArray.MergerArray(OUTPUT_FLAG, ANALOG_SAMPLE);

      byte[] TteData = new byte[] { TTE_ANALOG_OUTOUT };

      // The final frame is TTE_ANALOG_OUTOUT, then the switch bytes, then the analog bytes.
      TteData = CSharpArray.MergerArray(TteData, mergerArray);
      //==============================
      //     发送报文
      //==============================
      comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);      
    }
    //TTE_OUTPUT_ANALOG_CheckResult() -
    private string TTE_OUTPUT_ANALOG_CheckResult(int settingValue)
    {
      // Channels are checked in a fixed order: analog 1, analog 2, then switches 1 to 3. The first
      // failing channel returns its message, and disabled channels are skipped.
      decimal comparedValue = settingValue == 1 ? this.TTE_AnalogHV : this.TTE_AnalogLV;

      if (this.TTE_GpioAnalogSample.ANALOG_SAMPLE[0] == 0x01)
      {
        // With an expected 12 and an offset of 0.5, a stored "11.7" differs by 0.3 and passes,
        // while "11.4" differs by 0.6 and returns the fault text.
        if (Math.Abs(decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_AnalogSample1Id].Data.Value) - comparedValue) > this.TTE_AnalogOffset)
          return "模拟采样1：" + DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_AnalogSample1Id].Data.Value.ToString() + "V 故障" + "\r\n";
      }
      if (this.TTE_GpioAnalogSample.ANALOG_SAMPLE[1] == 0x01)
      {
        if (Math.Abs(decimal.Parse(DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_AnalogSample2Id].Data.Value) - comparedValue) > this.TTE_AnalogOffset)
          return "模拟采样2：" + DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_AnalogSample2Id].Data.Value.ToString() + "V 故障" + "\r\n";
      }
      if (this.TTE_GpioThreePutOut.OUTPUT_FLAG[0] == 0x01)
      {
        // An enabled switch channel must read exactly settingValue: 1 in the first phase and 0 in
        // the second.
        if (int.Parse(DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_Switch1Id].Data.Value) != settingValue)
          return "1路开关采样值为：" + DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_Switch1Id].Data.Value.ToString() + "\r\n";
      }
      if (this.TTE_GpioThreePutOut.OUTPUT_FLAG[1] == 0x01)
      {
        if (int.Parse(DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_Switch2Id].Data.Value) != settingValue)
          return "2路开关采样值为：" + DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_Switch2Id].Data.Value.ToString() + "\r\n";
      }
      if (this.TTE_GpioThreePutOut.OUTPUT_FLAG[2] == 0x01)
      {
        if (int.Parse(DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_Switch3Id].Data.Value) != settingValue)
          return "3路开关采样值为：" + DataApiClass.DataApi.Bcu_vitalData[(int)this.TTE_Switch3Id].Data.Value.ToString() + "\r\n";
      }


      // An empty string is the pass signal that COMPARING tests with Length == 0.
      return "";
    }

    //==========================================================
    // 状态机标志
    //==========================================================
    private void Switch_Step(WORKING_FLOW step, ref int loop_count)
    {
      // Sets the next step for the caller and restarts its count.
      this.ret.Flag = step;
      loop_count = 0;
    }

    //==========================================================
    // Pass
    //==========================================================
    //连续多少次Pass
    private bool Keep_Pass(bool result, int pass_number)
    {
      // Returns true only when the number of consecutive true results exceeds pass_number. With
      // pass_number 1, true then true gives false then true, and a false in between resets the
      // count to 0.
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
