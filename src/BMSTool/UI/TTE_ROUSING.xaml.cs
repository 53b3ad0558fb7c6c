/*
 * Runs wake-up checks as state machines advanced by repeated calls, each returning WORK_START
 * while running and WORK_FAIL or WORK_PASS at the end. Start picks the entry step. One flow drives
 * the ACC and CP lines and waits for an MCU ID reply. One switches the board off and passes if its
 * MainBoardId connection bit is still set. One checks that no reply comes with both lines off and
 * then wakes the board. One toggles a CAN frame and waits for the bit to clear. All of them share
 * tte_step, loop_count and comm's reply buffer.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using SharpConfig;
using System.Threading;
using BMSTool.Communication;

namespace BMSTool.UI
{
  /// <summary>
  /// TTE_ROUSING
  /// </summary>
  public class TTE_ROUSING_Class
  {

    /// <summary>
    /// First byte of every frame sent by TTE_ROUSING_ElectrifyFucn, followed by the ACC and CP
    /// command bytes.
    /// </summary>
    public const byte TTE_ROUSING     = 0x0E;//唤醒标志

    /// <summary>
    /// TTE_ROUSING_ON and TTE_ROUSING_ACC are both 0, and TTE_ROUSING_OFF and TTE_ROUSING_CP are
    /// both 1. So the value given to the constructor also chooses ACC or CP, while the value given
    /// to Start chooses the entry step.
    /// </summary>
    public const uint TTE_ROUSING_ON  = 0X00;//加电
    public const uint TTE_ROUSING_OFF = 0X01;

    public const uint TTE_ROUSING_ACC = 0X00;//Acc
    public const uint TTE_ROUSING_CP  = 0X01;//Cp


    public class TIME
    {
      public const uint INTERVAL            = 10; //定时器周期
      public const uint TTE_INTERVAL        = 1000;

    }

    //TTE唤醒状态机
    public enum STEP
    {
      NOT_TTE_MODE                      = 0,//不是TTE模式

      TTE_ROUSING_POWER_ON_START        = 1,  //手动点击开始，可视为主板未上电
      TTE_ROUSING_POWER_OFF_START       = 2,   //外部通过ACC_12V、CP高电平/底盘线 设置为唤醒 或者 MCU存在严重故障关闭电源, 外部三种都不满足即可视为主板已上电
      TTE_ROUSING_WAITTING              = 3,

      TTE_ROUSING_SETTING               = 4,
      TTE_ROUSING_COMPARE               = 5,   //获取唤醒信息前一段时间
      TTE_ROUSING_RESULT_PASS           = 6,
      TTE_ROUSING_RESULT_FAIL           = 7
    }
    //最后状态机
    public struct TTE_STEP
    {
      public STEP step;
      public bool flag;
    }
    //=========================================================
    //TTE唤醒
    //=========================================================

    private TTE_STEP tte_step = new TTE_STEP();
    private BMSTool.Communication.Communication comm = Communication.Communication.GetInstance;

    /// <summary>
    /// Count limit for the current step, set on the first call after each Switch_Step while
    /// tte_step.flag is still false.
    /// </summary>
    private int m_loop_number;
    private int m_pass_number;

    /// <summary>
    /// Public, so it can hold a value other than 0 or 1; in that case the SETTING steps send no ACC
    /// or CP frame.
    /// </summary>
    public uint mRousingFlag;

    //TTE唤醒判断额外的条件
    private bool TteSetting        = false;
    /// <summary>
    /// Count limit for the first, board-off pass through the compare step of
    /// TTE_ACC_CP_ROUSING_POWER_OFF_AND_ON_FLOW.
    /// </summary>
    private int  waitReceiveRespondTime = 0;    //MCU接收到ACC/CP信号的时间

    private const uint CAN_ID_TTE   = 0x7FD;//TTEID办理CAN_ID = 0x7FD OR 01111111101

    /// <summary>
    /// TURN_ON is 0 and TURN_OFF is 1. They go out unchanged as the ACC and CP bytes and as the
    /// value of the board switch-off messages.
    /// </summary>
    private const int TURN_OFF      = 1;
    private const int TURN_ON       = 0;

    /// <summary>
    /// Bit mask tested against comm.ConnectionStatus.Value. A masked result of 2 counts as the
    /// board being present, and 0 as the board being gone.
    /// </summary>
    private const int MainBoardId   = 2;
    public TTE_ROUSING_Class(uint RousingFlag)
    {
      // Any value other than 0 or 1 leaves mRousingFlag at its default of 0, which selects ACC.
      if (RousingFlag == TTE_ROUSING_ON)
        mRousingFlag = TTE_ROUSING_ON;
      else if (RousingFlag == TTE_ROUSING_OFF)
        mRousingFlag = TTE_ROUSING_OFF;
    }


    #region 属性
    /// <summary>
    /// Filled with the decoded reply when a flow passes.
    /// </summary>
    public string TTE_RousingMcuId { get; set; }
    public int i_TTE_RousingtTimeout { get; set; }
    #endregion
    //Start - 开始唤醒
    public void Start(uint RousingFlag)
    {
      // Only moves tte_step.step; any other value leaves the step as it was, and tte_step.flag is
      // not touched.
      if (RousingFlag == TTE_ROUSING_ON)
        tte_step.step = STEP.TTE_ROUSING_POWER_ON_START;

      else if (RousingFlag == TTE_ROUSING_OFF)
        tte_step.step = STEP.TTE_ROUSING_POWER_OFF_START;
    }
    //TTE_ACC_CP_ROUSING_POWER_ON_FLOW - 用于判断主板未上电时TTE ACC、CP唤醒测试是否异常
    public WORKING_FLOW TTE_ACC_CP_ROUSING_POWER_ON_FLOW(ref int loop_count)
    {
      // Steps this flow has no case for, including TTE_ROUSING_POWER_OFF_START, leave result at
      // WORK_START and send nothing, so Start(TTE_ROUSING_ON) must come first.
      WORKING_FLOW result = WORKING_FLOW.WORK_START;

      switch (tte_step.step)
      {
        //==============================
        //     电源TUEN ON与OFF相同部分（共有）
        //==============================
        case STEP.TTE_ROUSING_POWER_ON_START://手动点击进入此检查之后数据赋初值，等待进入TTE唤醒检查
          // The compare step treats a non-null comm.tte_se_info_byte as the board's reply, so the
          // buffer is cleared before anything is sent.
          comm.tte_se_info_byte = null;
          result = WORKING_FLOW.WORK_START;
          this.Switch_Step(STEP.TTE_ROUSING_SETTING, ref loop_count);
          break;

        case STEP.TTE_ROUSING_SETTING://接收TTE唤醒配置信息 Acc/CP
          result = WORKING_FLOW.WORK_START;

          // ACC sends AccCommand 0 and CpCommand 1, and CP sends the reverse.
          if (mRousingFlag == TTE_ROUSING_ACC)
            this.TTE_ROUSING_ElectrifyFucn(TURN_ON, TURN_OFF);
          else if (mRousingFlag == TTE_ROUSING_CP)
            this.TTE_ROUSING_ElectrifyFucn(TURN_OFF, TURN_ON);

          this.Switch_Step(STEP.TTE_ROUSING_WAITTING, ref loop_count);//状态机转移声明：准备工作做完，工作内容转入此部分执行
          break;

        case STEP.TTE_ROUSING_WAITTING://TTE_ACC_CP_ROUSING_POWER_ON 等待完成
          // tte_step.flag shows that this step's limit has already been set; Switch_Step clears it
          // on every transition.
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            m_loop_number = 100;//1s
          }
          ++loop_count;
          // With a limit of 100, the step moves on during the 101st call; loop_count is advanced
          // here on each call.
          if (loop_count > m_loop_number)//TTE_ACC_CP_ROUSING_POWER_ON 等待时间
          {
            this.Switch_Step(STEP.TTE_ROUSING_COMPARE, ref loop_count);
          }
          break;
        case STEP.TTE_ROUSING_COMPARE://TTE_ACC_CP_ROUSING_POWER_ON Acc与CP唤醒比较
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 1000;//10s
            this.m_pass_number = 200;
          }
          ++loop_count;
          // The query is sent once, at tick 100 of 1000. The response buffer is cleared right
          // before the ID query is sent, so only a reply arriving after the query counts as a pass.
          if (loop_count == m_loop_number / 10)//1s读消息 TTE唤醒是否成功 MCU
          {
            string par1 = "0x002FFFFF" + " " + "SetDebugPara" + " " + "0x12345678" + " " + "0" + " " + "0x12345678" + " " + "\r\n";
            string par2 = "0x002FFFFF" + " " + "GetMcuUniqueId" + " " + "\r\n";
            byte[] byte1 = System.Text.Encoding.UTF8.GetBytes(par1);
            comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
            // Thread.Sleep blocks the calling thread, so this call takes at least 20 ms in total.
            Thread.Sleep(10);
            comm.tte_se_info_byte = null;//检查之前确认此判定依据值为null，从而下次检查可以继续检查
            byte1 = System.Text.Encoding.UTF8.GetBytes(par2);
            comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
            Thread.Sleep(10);
          }
          // If the timeout and a reply arrive on the same call, the PASS switch below runs after
          // the FAIL switch and wins, because the reply check does not look at loop_count.
          if (loop_count > m_loop_number)
          {
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);
          }
          if (comm.tte_se_info_byte != null)//接收到的值不为null的时候
          {
            // Here the reply bytes are decoded as ASCII text, while the off-and-on flows build the
            // ID with McuId().
            TTE_RousingMcuId = System.Text.Encoding.ASCII.GetString(comm.tte_se_info_byte);//赋值
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_PASS, ref loop_count);
          }
          break;

        // Terminal state: each further call returns the same result until Start sets a new entry
        // step.
        case STEP.TTE_ROUSING_RESULT_FAIL:
          result = WORKING_FLOW.WORK_FAIL;
          break;

        case STEP.TTE_ROUSING_RESULT_PASS:
          result = WORKING_FLOW.WORK_PASS;
          break;
      }
      return result;

    }

    //TTE_ACC_CP_ROUSING_POWER_OFF_FLOW - 用于判断主板已上电时TTE唤醒测试是否异常
    public WORKING_FLOW TTE_ACC_CP_ROUSING_POWER_OFF_FLOW(ref int loop_count)
    {
      // Needs Start(TTE_ROUSING_OFF); with any other entry step it returns WORK_START and sends
      // nothing. Unlike the power-on flow, it sends no ACC or CP frame.
      WORKING_FLOW result = WORKING_FLOW.WORK_START;

      switch (tte_step.step)
      {
        //==============================
        //     电源TUEN ON与OFF相同部分（共有）
        //==============================
        case STEP.TTE_ROUSING_POWER_OFF_START:
          comm.tte_se_info_byte = null;
          result = WORKING_FLOW.WORK_START;
          this.Switch_Step(STEP.TTE_ROUSING_SETTING, ref loop_count);
          break;
        case STEP.TTE_ROUSING_SETTING:
          result = WORKING_FLOW.WORK_START;
          this.Switch_Step(STEP.TTE_ROUSING_COMPARE, ref loop_count);
          break;

        case STEP.TTE_ROUSING_COMPARE:
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            // The fixed 10000 ticks is about 100 s.
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 10000;
            this.m_pass_number = 200;
          }
          ++loop_count;
          // 10000 / 3 is 3333 by integer division, so the switch-off messages go out on the 3333rd
          // call of this step, and the bit is read on the 10001st.
          if (loop_count == m_loop_number / 3)
          { 
            // The main board is switched off a third of the way in. The step passes only if, at
            // the end, the MainBoardId bit of ConnectionStatus is still set.
            this.TurnOffMainBoard();
          }
          if (loop_count > m_loop_number)//TTE_ACC_CP_ROUSING_POWER_OFF_FLOW/等待
          {
            if ((comm.ConnectionStatus.Value & MainBoardId) == MainBoardId)
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_PASS, ref loop_count);
            else
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);
          }

          break;

        case STEP.TTE_ROUSING_RESULT_FAIL:
          result = WORKING_FLOW.WORK_FAIL;
          break;

        case STEP.TTE_ROUSING_RESULT_PASS:
          result = WORKING_FLOW.WORK_PASS;
          break;
      }
      return result;
    }

    //TTE_ACC_CP_ROUSING_POWER_OFF_AND_ON_FLOW - 用于判断主板先未上电，后上电的异常信息的流程
    public WORKING_FLOW TTE_ACC_CP_ROUSING_POWER_OFF_AND_ON_FLOW(ref int loop_count)//唤醒函数/检查项
    {
      // Needs Start(TTE_ROUSING_ON). It goes through SETTING, WAITTING and COMPARE twice. On the
      // first pass TteSetting is false: both lines are off, the board is switched off, and a reply
      // means failure. On the second pass TteSetting is true: ACC or CP is on, and a reply means
      // pass.
      WORKING_FLOW result = WORKING_FLOW.WORK_START;

      //状态机步骤：
      //1.TTE_ROUSING_POWER_ON_START  - 主板关闭唤醒状态机起始
      //2.TTE_ROUSING_SETTING         - 设置上电前 Acc/Cp状态
      //3.TTE_ROUSING_WAITTING        - 等待接电
      //4.TTE_ROUSING_COMPARE         - 比较参数
      //5.TTE_ROUSING_RESULT_PASS     - 检查正常
      //6.TTE_ROUSING_RESULT_FAIL     - 检查失败
      switch (tte_step.step)
      {
        //==============================
        //     电源ON与OFF相同部分（共有）
        //==============================
        case STEP.TTE_ROUSING_POWER_ON_START:
          comm.tte_se_info_byte = null;
          // TteSetting has to start false so that the first SETTING pass is the board-off one.
          TteSetting = false;
          result = WORKING_FLOW.WORK_START;

          this.Switch_Step(STEP.TTE_ROUSING_SETTING, ref loop_count);
          break;
        case STEP.TTE_ROUSING_SETTING:
          if (TteSetting == false)
          {
            tte_step.flag = true;
            // Both ACC and CP are sent as 1 (TURN_OFF), followed by a two-byte frame on the test
            // ID and then the switch-off messages.
            this.TTE_ROUSING_ElectrifyFucn(TURN_OFF, TURN_OFF);

            byte[] TteData = new byte[] { 0x0C, 0x00 };
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);

            this.TurnOffMainBoard();//先断电Main_board
            this.Switch_Step(STEP.TTE_ROUSING_WAITTING, ref loop_count);//进入下一个流程,然后等待TTE_ACC_CP生效
          }
          else
          {
            if (mRousingFlag == TTE_ROUSING_ACC)
            {
              this.TTE_ROUSING_ElectrifyFucn(TURN_ON, TURN_OFF);

            }
            else if (mRousingFlag == TTE_ROUSING_CP)
            {
              // Only the CP branch also sends the two-byte frame ending in 0x01, matching the one
              // sent with 0x00 in the first pass.
              this.TTE_ROUSING_ElectrifyFucn(TURN_OFF, TURN_ON);

              byte[] TteData = new byte[] { 0x0C, 0x01 };
              comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);

            }
            this.Switch_Step(STEP.TTE_ROUSING_WAITTING, ref loop_count);//进入下一个流程,然后等待TTE_ACC_CP生效

          }
          result = WORKING_FLOW.WORK_START;
          break;
        
        case STEP.TTE_ROUSING_WAITTING:
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 100;//1s
          }
          ++loop_count;
          if (loop_count > m_loop_number)
          {
            this.Switch_Step(STEP.TTE_ROUSING_COMPARE, ref loop_count);

          }
          break;
        case STEP.TTE_ROUSING_COMPARE:
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 1500;//15s
            // The first pass gives up after 500 counts, while the second pass runs to the 1500
            // limit.
            waitReceiveRespondTime = 500;//5s MCU读key接电信号情况回复信息
            this.m_pass_number = 200;
          }
          ++loop_count;
          if (TteSetting == false)
          {
            if (loop_count == m_loop_number / 2)
            {
              string par1 = "0x002FFFFF" + " " + "SetDebugPara" + " " + "0x12345678" + " " + "0" + " " + "0x12345678" + " " + "\r\n";
              string par2 = "0x002FFFFF" + " " + "GetMcuUniqueId" + " " + "\r\n";
              byte[] byte1 = System.Text.Encoding.UTF8.GetBytes(par1);
              comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
              Thread.Sleep(10);
              byte1 = System.Text.Encoding.UTF8.GetBytes(par2);
              comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
              Thread.Sleep(10);
              comm.tte_se_info_byte = null;//检查之前确认此判定依据值为null，从而下次检查可以继续检查
            }
            // A reply while the board should be off is a failure. Switch_Step zeroes loop_count,
            // so the 500-count check below cannot also fire on this call, and FAIL stands.
            if (comm.tte_se_info_byte != null)
            {
              this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);//状态机转移声明（本次检测完成）
              TteSetting = true;
            }
            // With no reply by the 501st call, the flow returns to SETTING with TteSetting true
            // for the wake-up pass.
            if (loop_count > waitReceiveRespondTime)
            {
              this.Switch_Step(STEP.TTE_ROUSING_SETTING, ref loop_count);//回到唤醒设置阶段
              TteSetting = true;
            }
          }
          else
          {
            // 1500 / 2 is 750, so the query goes out on the 750th call, halfway to the timeout.
            if (loop_count == m_loop_number / 2)//7.5S读消息 TTE唤醒是否成功
            {
              string par1 = "0x002FFFFF" + " " + "SetDebugPara" + " " + "0x12345678" + " " + "0" + " " + "0x12345678" + " " + "\r\n";
              string par2 = "0x002FFFFF" + " " + "GetMcuUniqueId" + " " + "\r\n";
              byte[] byte1 = System.Text.Encoding.UTF8.GetBytes(par1);
              comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
              Thread.Sleep(10);
              comm.tte_se_info_byte = null;//检查之前确认此判定依据值为null，从而下次检查可以继续检查
              byte1 = System.Text.Encoding.UTF8.GetBytes(par2);
              comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
              Thread.Sleep(10);
            }
            // A reply on the timeout call still ends in PASS, because that switch comes last.
            if (loop_count > m_loop_number)
            {
              this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);//状态机转移声明（本次检测完成)
            }
            if (comm.tte_se_info_byte != null)
            {
              // McuId() joins each byte's decimal value, unlike the ASCII decoding in the power-on
              // flow.
              TTE_RousingMcuId = McuId();//获取Id号赋值
              this.Switch_Step(STEP.TTE_ROUSING_RESULT_PASS, ref loop_count);
            }
          }
          break;
        //==============================
        //      电源Key信号/Acc 相同部分（共有）
        //==============================
        case STEP.TTE_ROUSING_RESULT_FAIL:
          result = WORKING_FLOW.WORK_FAIL;
          break;

        case STEP.TTE_ROUSING_RESULT_PASS:
          // Switch_Step leaves tte_step.flag false, so the ACC/CP off frame goes out here. The
          // flow returns WORK_START until loop_count passes 1000, then WORK_PASS on every later
          // call.
          if (tte_step.flag == false)
          {
            this.TTE_ROUSING_ElectrifyFucn(TURN_OFF, TURN_OFF);
            m_loop_number = 1000;//10s
          }
          ++loop_count;
          if (loop_count > m_loop_number)
          {
            result = WORKING_FLOW.WORK_PASS;
          }
          break;
      }
      return result;
    }
    //TTE_CAN_ROUSING_POWER_OFF_AND_ON_FLOW - 用于判断主板先未上电，后上电的异常信息的流程
    public WORKING_FLOW TTE_CAN_ROUSING_POWER_OFF_AND_ON_FLOW(ref int loop_count)//唤醒函数/检查项
    {
      // Needs Start(TTE_ROUSING_ON). The 0x1B frame is sent with 0x01 first, then with 0x00 once
      // the MainBoardId bit shows the board present, then with 0x01 again once the bit clears.
      // After that the board must answer the ID query.
      WORKING_FLOW result = WORKING_FLOW.WORK_START;

      switch (tte_step.step)
      {
        case STEP.TTE_ROUSING_POWER_ON_START:
          comm.tte_se_info_byte = null;
          TteSetting = false;
          result = WORKING_FLOW.WORK_START;

          byte[] TteData = new byte[] { 0x1B, 0x01 };             //0x1B
          comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);

          this.Switch_Step(STEP.TTE_ROUSING_SETTING, ref loop_count);
          break;

        case STEP.TTE_ROUSING_SETTING:
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 1000;//10s
          }
          ++loop_count;
          // 1000 / 5 is 200, so the bit is read once, on the 201st call, and that single reading
          // decides between waiting and failing.
          if (loop_count > m_loop_number / 5)
          {
            // As in the power-off flow, this is a bit test, so other connected nodes do not
            // affect the result.
            if ((comm.ConnectionStatus.Value & MainBoardId) == MainBoardId)
            {
              // TteData was declared in the first case. C# gives all sections of a switch one
              // scope, so later sections can reuse the name but must assign it before use.
              TteData = new byte[] { 0x1B, 0x00 };             //0x1B
              comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);

              this.Switch_Step(STEP.TTE_ROUSING_WAITTING, ref loop_count);

            }
            else
            {
              this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);
              TteSetting = true;

            }
          }
          if (loop_count > m_loop_number)
          {
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);
            TteSetting = true;
          }
          result = WORKING_FLOW.WORK_START;
          break;
        case STEP.TTE_ROUSING_WAITTING:
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 5000;//50s
          }

          ++loop_count;

          // Checked on every call, so the step moves on at the first call that sees the bit clear,
          // within the 5000-count limit.
          if ((comm.ConnectionStatus.Value & MainBoardId) == 0)//MCU下电判定
          {
            TteData = new byte[] { 0x1B, 0x01 };             //0x1B
            comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);

            // Switch_Step zeroes loop_count, so the timeout check below cannot also fire on this
            // call.
            this.Switch_Step(STEP.TTE_ROUSING_COMPARE, ref loop_count);
          }
          if (loop_count > m_loop_number)
          {
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);
          }
          break;
        case STEP.TTE_ROUSING_COMPARE:
          if (tte_step.flag == false)
          {
            tte_step.flag = true;
            this.m_loop_number = (int)(i_TTE_RousingtTimeout * 1000 / TIME.INTERVAL);    //不希望改变WORK_STATUS 继而让GUI读xml
            this.m_loop_number = 1500;//15s
            this.m_pass_number = 200;
          }
          ++loop_count;
          // 1500 / 2 is 750, so the query goes out on the 750th call of this step.
          if (loop_count == m_loop_number / 2)//7.5S读消息 TTE唤醒是否成功
          {
            string par1 = "0x002FFFFF" + " " + "SetDebugPara" + " " + "0x12345678" + " " + "0" + " " + "0x12345678" + " " + "\r\n";
            string par2 = "0x002FFFFF" + " " + "GetMcuUniqueId" + " " + "\r\n";
            byte[] byte1 = System.Text.Encoding.UTF8.GetBytes(par1);
            comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
            Thread.Sleep(10);
            comm.tte_se_info_byte = null;//检查之前确认此判定依据值为null，从而下次检查可以继续检查
            byte1 = System.Text.Encoding.UTF8.GetBytes(par2);
            comm.CANRBUS_FawardDebugMsg(byte1, (uint)DebugTo.SE);
            Thread.Sleep(10);
          }
          if (loop_count > m_loop_number)
          {
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_FAIL, ref loop_count);//状态机转移声明
          }
          // A reply on the timeout call still wins, because this switch comes after the FAIL one.
          if (comm.tte_se_info_byte != null)
          {
            TTE_RousingMcuId = McuId();
            this.Switch_Step(STEP.TTE_ROUSING_RESULT_PASS, ref loop_count);
          }
          break;
        case STEP.TTE_ROUSING_RESULT_FAIL:
          result = WORKING_FLOW.WORK_FAIL;
          break;
        case STEP.TTE_ROUSING_RESULT_PASS:
          result = WORKING_FLOW.WORK_PASS;
          break;
      }
      return result;
    }

    //==========================================================
    // TTE Rousing MCU ID
    //==========================================================
    private string McuId()
    {

      // Appends each byte's decimal text with no separator, so bytes 0x41 and 0x05 give "655".
      // Callers check tte_se_info_byte for null before calling this.
      string MCU_ID = "";
      for (uint i = 0; i < comm.tte_se_info_byte.Length; i++)
      {
        MCU_ID += comm.tte_se_info_byte[i];
      }
      return MCU_ID;
    }

    //==========================================================  TURN OFF MAIN BOARD
    private void TurnOffMainBoard()
    {
      // Sends two messages through Send_Msg, each with TURN_OFF (1) as its value. Called from the
      // power-off flow at a third of its limit and from the first SETTING pass of the ACC/CP
      // off-and-on flow.
      comm.Send_Msg(this.comm.CANRBUS_Create_Msg(0x02, 0x01, 0x1000, 0x2C, TURN_OFF));
      comm.Send_Msg(this.comm.CANRBUS_Create_Msg(0x02, 0x01, 0x800, 0x0E, TURN_OFF));//关闭TTE唤醒信号
    }
    //==========================================================
    // 状态机标志
    //==========================================================
    private void Switch_Step(STEP step, ref int loop_count)
    {
      // Each transition clears tte_step.flag so the next step sets its own limit on its first
      // call. It also zeroes loop_count, so any later check in the same call sees 0.
      tte_step.step = step;
      tte_step.flag = false;
      loop_count = 0;
    }
    //==========================================================
    //设置TTE_ACC、CP电源 - TTE_ROUSING_ElectrifyFucn() - 
    //==========================================================
    private void TTE_ROUSING_ElectrifyFucn(byte AccCommand, byte CpCommand)
    {

      // Three-byte frame: TTE_ROUSING, then AccCommand, then CpCommand. The int constants passed
      // in convert to byte because they are compile-time constants.
      byte[] TteData = new byte[] { TTE_ROUSING, AccCommand, CpCommand };

      comm.CANRBUS_SendMsgWithOutTunnel(CAN_ID_TTE, TteData);
    }
  }
}
