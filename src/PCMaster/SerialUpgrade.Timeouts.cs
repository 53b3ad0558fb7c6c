/*
 * Watches a step-driven polling sequence and decides what to do when the current step stops
 * changing. Each call compares m_RealSearchStep with the copy kept in m_LastSearchStep. A change
 * restarts the stall count. An unchanged step adds one to m_RealDataRecvTimeOutCnt and to the
 * shared UpgradeProtrol.m_timeoutTime. Past a threshold, a switch on the waiting step picks the
 * next step, usually the 0x00to0x7E read or the 0x100to0x177 read, and for most write steps posts
 * a message number to the window m_hwnd first. The step fields, CanParallelBoardNum and several
 * static fields of FrmMain and UpgradeProtrol are shared with other code and steer every branch.
 */
using System;
using System.Windows.Forms;
using LayeredSkin;
using System.IO.Ports;
using System.Resources;
using System.Net.Http;

namespace PCMaster
{
    public partial class SerialUpgrade
    {

        /// <summary>
        /// The counters count calls, not elapsed time, so the limits of 4, 8, 20 and 50 last as
        /// long as that many calls from the caller. Nothing is returned. All effects land in
        /// fields: the step, the two counters, CanParallelBoardNum, TimeOutStepCount,
        /// FrmMain.CommDataOk and the messages posted to m_hwnd.
        /// </summary>
        protected void RecvRealDataTimeOutCheck()
        {
            // A step that differs from the one seen on the previous call means the sequence moved
            // on, so the stall count starts again. Example: the last call saw READ_0x00to0x7E_ACK
            // and this one sees READ_0x80to0xFE_ACK. The counter drops to 0 and no timeout
            // handling runs on this call.
            if (m_LastSearchStep != m_RealSearchStep)
            {
                // Storing the new step is what lets the next call spot a stall.
                // UpgradeProtrol.m_timeoutTime is not touched on this path, so it keeps a running
                // total of stalled calls across different steps.
                m_RealDataRecvTimeOutCnt = 0; m_LastSearchStep = m_RealSearchStep;
                
            }
            else
            {
                // Counts consecutive calls on which the step has not moved. Several cases below
                // change the step without zeroing this counter. In those cases the zeroing happens
                // on the following call, through the step-change branch above.
                m_RealDataRecvTimeOutCnt++;
                // Unlike the per-step counter, this shared count is not cleared when the step
                // changes. Example: 30 stalled calls on one step, then a step change, then 20
                // stalled calls on another step add up to 50.
                UpgradeProtrol.m_timeoutTime++;
                // At 50 accumulated stalls, FrmMain.CommDataOk is cleared and the count restarts
                // at 0. The flag is therefore cleared again only after another 50 stalls, not on
                // every call.
                if (UpgradeProtrol.m_timeoutTime >= 50) { UpgradeProtrol.m_timeoutTime = 0; 
                    FrmMain.CommDataOk = false; }
                // The usual threshold is 8 stalled calls. On page 1 with CommStus equal to 1 it
                // drops to 4. Example: on page 1 with CommStus 1, the 4th stalled call enters the
                // switch. On any other page the 4th call does nothing and the 8th enters. Once
                // past the threshold, the switch runs on every stalled call until the step
                // changes.
                if (m_RealDataRecvTimeOutCnt >= 8 || (FrmMain.CurrentPage == 1 && FrmMain.CommStus == 1 && m_RealDataRecvTimeOutCnt >= 4))
                {
                        // Every case listed here is an _ACK step, meaning the sequence is waiting
                        // for a reply. A request step, or any other step not listed, passes
                        // through the switch unchanged, so only the counters move.
                        switch (m_RealSearchStep)
                        {
                            // A missed CAN search reply is handled in one of two ways. In parallel
                            // mode on page 1 with BMS_TYPE_02, the search moves to another board
                            // number as soon as the outer threshold is met. In every other
                            // situation it waits for 20 stalled calls and then repeats the same
                            // request.
                            case E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400_ACK:
                                if ((FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                    && FrmMain.parallel_mode && FrmMain.CurrentPage == 1)
                                {
                                    // Reaching this test already takes at least 4 stalled calls,
                                    // so the move happens at the outer threshold: the 4th stalled
                                    // call when CommStus is 1, the 8th otherwise.
                                    if (m_RealDataRecvTimeOutCnt >= 1)
                                    {
                                        // Starts the wait for the next board number from zero.
                                        m_RealDataRecvTimeOutCnt = 0;
                                        // Setting the request step SEARCH_ID_CAN_0x400 means the
                                        // next call sees a changed step and does not count that
                                        // call as a stall.
                                        m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;

                                        // Board numbers cycle from 1 up to one less than
                                        // UpgradeProtrol.BoardMaxNumber, and after the wrap the
                                        // count starts again at 1, not 0. Example with
                                        // BoardMaxNumber at 4: 1, 2, 3, then 4 meets the limit and
                                        // becomes 1 again.
                                        CanParallelBoardNum++;
                                        if (CanParallelBoardNum >= UpgradeProtrol.BoardMaxNumber)
                                            CanParallelBoardNum = 1;
                                        // Writes the time of day followed directly by the new
                                        // board number to the console, with no separator between
                                        // them.
                                        Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "CanParallelBoardNum  " + CanParallelBoardNum.ToString() + "");
                                    }
                                }
                                else
                                {
                                    // Outside parallel page-1 polling, the CAN reply gets a longer
                                    // wait of 20 stalled calls. The outer test already lets this
                                    // case run from the 8th call, so calls 8 to 19 pass through
                                    // here without effect and the 20th repeats the request.
                                    if (m_RealDataRecvTimeOutCnt >= 20)
                                    {
                                        m_RealDataRecvTimeOutCnt = 0;
                                        // Repeats the CAN search request. The stall count was
                                        // zeroed just before, while m_timeoutTime keeps its total.
                                        m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;
                                    }
                                }
                                break;
                            // Handles a missed reply to the 0x00to0x7E read. Without parallel mode
                            // the missing block is skipped and polling moves on to 0x80to0xFE. In
                            // parallel mode the same block is requested again.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK:
                                // On the non-parallel path nothing is zeroed here. The step change
                                // alone makes the next call zero the stall counter, and
                                // m_timeoutTime keeps growing toward 50.
                                if (!FrmMain.parallel_mode)
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE;
                                else
                                {
                                    // In parallel mode both counters are zeroed, including the
                                    // shared m_timeoutTime. Repeated misses of this read therefore
                                    // do not add up to the 50 that clears CommDataOk.
                                    m_RealDataRecvTimeOutCnt = 0;
                                    UpgradeProtrol.m_timeoutTime = 0;
                                    // Setting the request step again means the 0x00to0x7E read is
                                    // repeated rather than skipped.
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                }
                                break;
                            // Uses the same parallel-mode split as the 0x00to0x7E case. The
                            // non-parallel path, however, moves on to 0x100to0x177 and records the
                            // miss.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK:
                                if (!FrmMain.parallel_mode)
                                {
                                    // The stall counter is left as it is here. The next call
                                    // zeroes it when it sees the new step.
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                    // Slot 5 of UpgradeProtrol.TimeOutStepCount gains one for each
                                    // miss of this reply handled on the non-parallel path. The
                                    // offline check right after can set it back to 0.
                                    UpgradeProtrol.TimeOutStepCount[5]++;
                                    // When FrmMain.OffLine is true, the move just chosen is
                                    // replaced: the slot is zeroed and polling returns to the
                                    // 0x00to0x7E read instead of going on to 0x100to0x177.
                                    if (FrmMain.OffLine == true)
                                    {
                                        // Because this runs straight after the increment, slot 5
                                        // is left at 0 after every miss handled while
                                        // FrmMain.OffLine is true.
                                        UpgradeProtrol.TimeOutStepCount[5] = 0;
                                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                    }
                                }
                                else
                                {
                                    // Same parallel-mode handling as the 0x00to0x7E case. Both
                                    // counters are zeroed and polling returns to the 0x00to0x7E
                                    // read, so a missed 0x80to0xFE reply sends the chain back to
                                    // its start.
                                    m_RealDataRecvTimeOutCnt = 0;
                                    UpgradeProtrol.m_timeoutTime = 0;
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                }
                                break;
                            // A missed 0x100to0x177 reply is skipped in every mode, and polling
                            // goes on to the 0x178to0x1DF read.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK:
                                // ParamManageTag decides whether the 0x1E0to0x1FF read follows.
                                // Only the value 1 continues to it; any other value returns to the
                                // 0x00to0x7E read.
                                if (FrmMain.ParamManageTag == 1)
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF;
                                else
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK:
                                // The current page picks what follows. Pages 0, 2 and 6 return to
                                // the 0x00to0x7E read, page 4 goes on to 0x200to0x250, and any
                                // other page loops back to 0x100to0x177. Example: on page 3 with
                                // ParamManageTag at 1, replies that keep timing out rotate polling
                                // through 0x100to0x177, 0x178to0x1DF and 0x1E0to0x1FF without
                                // revisiting the first two reads.
                                if (FrmMain.CurrentPage == 6 || FrmMain.CurrentPage == 2 ||
                                     FrmMain.CurrentPage == 0)//in param setting
                                {
                                    // Returning to 0x00to0x7E means every read in the chain is
                                    // requested again from the start.
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                }
                                else if (FrmMain.CurrentPage == 4)
                                {
                                    // From this timeout path, page 4 is the only page that reaches
                                    // the 0x200to0x250 read.
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250;
                                }
                                else
                                {
                                    // Skips the 0x00to0x7E and 0x80to0xFE reads and resumes at
                                    // 0x100to0x177.
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                }
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK:
                                // Uses the same page rule as the 0x1E0to0x1FF case, except that
                                // page 4 has no further read here. It joins the pages that loop
                                // back to 0x100to0x177.
                                if (FrmMain.CurrentPage == 6 || FrmMain.CurrentPage == 2
                                     || FrmMain.CurrentPage == 0)//in param setting
                                {
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                }
                                else
                                {
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                }
                                break;
                            // These seven write acknowledgements share one outcome. A missed reply
                            // returns polling to the 0x00to0x7E read and posts nothing to the
                            // window.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF0_ACK:
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF1_ACK:
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF6_ACK:
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF7_ACK:
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFD_ACK:
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK:
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK://23.系统参数表（设置）
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                break;
                            // Written as its own case but with the same result as the group above:
                            // no message is posted and polling returns to the 0x00to0x7E read.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                break;
                            // From this point on, most missed write replies post a message to
                            // m_hwnd with 3 as the third argument and then resume at 0x100to0x177
                            // instead of the 0x00to0x7E read. Message numbers differ from step to
                            // step and do not follow address order.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK://24.主控型号数（不保存）
                                // The message is posted before the step changes. It therefore goes
                                // out once per stall, on the call that first passes the threshold,
                                // because the step change keeps the switch from running again on
                                // the next call.
                                Win32API.PostMessage(m_hwnd, 1142, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x102_ACK://25.参数1序号（不保存）
                                // The writes from 0x100 to 0x112 use message numbers that rise by
                                // two: 1142, 1144, 1146 and so on up to 1158. Both 0x102 and 0x103
                                // use 1144.
                                Win32API.PostMessage(m_hwnd, 1144, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x103_ACK://26.写参数1
                                // Posts 1144 with the same arguments as the 0x102 case above, so
                                // the window receives an identical message for a missed reply to
                                // either write.
                                Win32API.PostMessage(m_hwnd, 1144, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x106_ACK://27.参数6序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1146, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x109_ACK://28.参数9序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1148, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10B_ACK://29.参数11序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1150, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10D_ACK://30.参数13序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1152, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10F_ACK://31.参数15序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1154, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x111_ACK://32.参数17序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1156, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x112_ACK://33.参数18序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1158, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // Write 0x113 moves to a separate range of numbers, posting 1170
                            // rather than continuing the step-by-two run that ended at 1158.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x113_ACK://34.参数1常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1170, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x114_ACK://35.写参数1

                                break;
                            // The writes from 0x115 to 0x11B post 1164, 1172, 1173, 1180, 1211,
                            // 1300 and 1301 in that order.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK://36.参数6常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1164, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x116_ACK://37.参数9常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1172, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x117_ACK://38.参数11常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1173, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x118_ACK://39.参数13常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1180, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x119_ACK://40.参数15常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1211, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // 1300 and 1301 are taken here by 0x11A and 0x11B, so the later
                            // read-only run skips from 1299 straight to 1302 and 1303.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK://41.参数17常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1300, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK://42.参数18常规序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1301, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // The writes from 0x11C to 0x123 return to lower numbers in no address
                            // order: 1160, 1182, 1162, 1166, 1174, 1184, 1186 and 1168.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11C_ACK://43.主扩类型序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1160, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11D_ACK://44.A(量程)修定序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1182, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11E_ACK://45.单位量程序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1162, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11F_ACK:
                                Win32API.PostMessage(m_hwnd, 1166, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // 1174 here and 1176 for write 0x12C sit between numbers already used
                            // by the writes from 0x113 to 0x11B.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x120_ACK://47.A(量程)单体均衡大序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1174, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK://48.修定单体均衡大（不保存）
                                Win32API.PostMessage(m_hwnd, 1184, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK://49.A(量程)单体均衡小序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1186, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK://50.B（量程）修定序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1168, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x126_ACK://51.写用户参数扩展
                                break;
                            // Writes 0x129, 0x12B and 0x12C post 1232, 1178 and 1176 and resume at
                            // 0x100to0x177, like the other posting writes.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x129_ACK://52.读取低温电池限流序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1232, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12B_ACK://53.读取潜航等级序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1178, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12C_ACK://54.读取潜航等级序号一功能组（不保存）
                                Win32API.PostMessage(m_hwnd, 1176, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12D_ACK://55.读取潜航等级序号二功能组（不保存）
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12E_ACK://56.读取潜航等级序号三功能组（不保存）
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12F_ACK://57.读取潜航等级序号四功能组（不保存）
                                break;
                            // The writes from 0x130 to 0x13F post numbers from 1238 to 1253, but
                            // not in address order: 1238 to 1241, then 1246 to 1249, then 1242 to
                            // 1245, then 1250 to 1253.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK://58.读取只读序号一（不保存）
                                Win32API.PostMessage(m_hwnd, 1238, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK://59.读取只读序号二（不保存）
                                Win32API.PostMessage(m_hwnd, 1239, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK://60.读取只读序号三（不保存）
                                Win32API.PostMessage(m_hwnd, 1240, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK://61.读取只读序号四（不保存）
                                Win32API.PostMessage(m_hwnd, 1241, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK://62.读取只读序号五（不保存）
                                // 0x134 jumps ahead to 1246. The numbers 1242 to 1245 are posted
                                // later, by 0x138 to 0x13B.
                                Win32API.PostMessage(m_hwnd, 1246, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK://63.读取只读序号六（不保存）
                                Win32API.PostMessage(m_hwnd, 1247, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK://64.读取只读序号七（不保存）
                                Win32API.PostMessage(m_hwnd, 1248, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK://65.读取只读序号八（不保存）
                                Win32API.PostMessage(m_hwnd, 1249, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK://66.读取只读序号九（不保存）
                                // Picks up the numbers skipped after 0x133: 0x138 to 0x13B post
                                // 1242, 1243, 1244 and 1245.
                                Win32API.PostMessage(m_hwnd, 1242, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK://67.读取只读序号十（不保存）
                                Win32API.PostMessage(m_hwnd, 1243, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK://68.读取只读序号十一（不保存）
                                Win32API.PostMessage(m_hwnd, 1244, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK://69.读取只读序号十二（不保存）
                                Win32API.PostMessage(m_hwnd, 1245, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK://70.读取只读序号十三（不保存）
                                Win32API.PostMessage(m_hwnd, 1250, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK://71.读取只读序号十四（不保存）
                                Win32API.PostMessage(m_hwnd, 1251, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK://72.读取只读序号十五（不保存）
                                Win32API.PostMessage(m_hwnd, 1252, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK://73.读取只读序号十六（不保存）
                                Win32API.PostMessage(m_hwnd, 1253, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK://74.读取只读序号十七（不保存）
                                // From 0x140 to 0x14D the numbers climb by one, 1254 up to 1267,
                                // one per address.
                                Win32API.PostMessage(m_hwnd, 1254, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK://75.读取只读序号十八（不保存）
                                Win32API.PostMessage(m_hwnd, 1255, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK://76.读取只读序号十九（不保存）
                                Win32API.PostMessage(m_hwnd, 1256, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK://77.读取只读序号二十（不保存）
                                Win32API.PostMessage(m_hwnd, 1257, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK://78.读取只读序号二十一（不保存）
                                Win32API.PostMessage(m_hwnd, 1258, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK://79.读取只读序号二十二（不保存）
                                Win32API.PostMessage(m_hwnd, 1259, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK://80.读取只读序号二十三（不保存）
                                Win32API.PostMessage(m_hwnd, 1260, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK://81.读取只读序号二十四（不保存）
                                Win32API.PostMessage(m_hwnd, 1261, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK://82.读取只读序号二十五（不保存）
                                Win32API.PostMessage(m_hwnd, 1262, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK://83.读取只读序号二十六（不保存）
                                Win32API.PostMessage(m_hwnd, 1263, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK://84.读取只读序号二十七（不保存）
                                Win32API.PostMessage(m_hwnd, 1264, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK://85.读取只读序号二十八（不保存）
                                Win32API.PostMessage(m_hwnd, 1265, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK://86.读取只读序号二十九（不保存）
                                Win32API.PostMessage(m_hwnd, 1266, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK://87.读取只读序号三十（不保存）
                                Win32API.PostMessage(m_hwnd, 1267, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK://88.读取只读序号三十一（不保存）
                                // From 0x14E the posted message depends on FrmMain.m_bmsType.
                                // BMS_TYPE_01 gets its own number with 0 as the last argument, and
                                // BMS_TYPE_02 gets a number shared with other steps and told apart
                                // by the last argument. Any other type posts nothing but still
                                // resumes at 0x100to0x177.
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    // 1272 is also posted by the 0x1C6 to 0x1C8 cases further
                                    // down, where the last argument is 49, 51 or 50 instead of 0.
                                    Win32API.PostMessage(m_hwnd, 1272, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    // For BMS_TYPE_02, writes 0x14E, 0x14F, 0x150 and 0x151 all
                                    // post 1278 with last arguments 17, 33, 35 and 34 in that
                                    // order. The same four values repeat with 1279, 1280 and 1281
                                    // further down.
                                    Win32API.PostMessage(m_hwnd, 1278, 3, 17);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK://89.读取只读序号三十二（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1273, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    // 1278 with last argument 0 is what BMS_TYPE_01 receives for
                                    // write 0x158. Across the different steps that post 1278, the
                                    // last argument is the only thing that differs.
                                    Win32API.PostMessage(m_hwnd, 1278, 3, 33);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK://90.读取只读序号三十三（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1274, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1278, 3, 35);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK://91.读取只读序号三十四（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    // BMS_TYPE_01 numbers run 1272, 1273, 1274, 1275 for 0x14E to
                                    // 0x151. The run then continues at 1270 and 1271 for 0x154 and
                                    // 0x155, after the two writes that post the same number for
                                    // every type.
                                    Win32API.PostMessage(m_hwnd, 1275, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1278, 3, 34);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK://92.读取只读序号三十五（不保存）
                                // Writes 0x152 and 0x153 post 1268 and 1269 whatever the BMS type,
                                // with no type check.
                                Win32API.PostMessage(m_hwnd, 1268, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK://93.读取只读序号三十六（不保存）
                                Win32API.PostMessage(m_hwnd, 1269, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK://94.读取只读序号三十七（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1270, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    // For BMS_TYPE_02, only two writes use 1277, taking the last
                                    // two values of the 17, 33, 35, 34 pattern: 35 here and 34 for
                                    // 0x155.
                                    Win32API.PostMessage(m_hwnd, 1277, 3, 35);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK://95.读取只读序号三十八（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1271, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1277, 3, 34);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK://96.读取只读序号三十九（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    // BMS_TYPE_01 posts 1276 here, the same number that the 0x1CF
                                    // to 0x1D1 cases post with 49, 51 and 50.
                                    Win32API.PostMessage(m_hwnd, 1276, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    // BMS_TYPE_02 starts a new group of four on 1279, opening with
                                    // 17 as the first group on 1278 did.
                                    Win32API.PostMessage(m_hwnd, 1279, 3, 17);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK://97.读取只读序号四十（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    // BMS_TYPE_01 gets 1277 with 0 here, while BMS_TYPE_02 gets
                                    // 1277 for 0x154 and 0x155. Which step posts 1277 therefore
                                    // depends on the type.
                                    Win32API.PostMessage(m_hwnd, 1277, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1279, 3, 33);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK://98.读取只读序号四十一（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1278, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1279, 3, 35);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK://99.读取只读序号四十二（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1279, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1279, 3, 34);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK://100.读取只读序号四十三（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    // From 0x15A on, BMS_TYPE_01 continues its own run upward,
                                    // 1280 to 1287, one number per write through 0x161.
                                    Win32API.PostMessage(m_hwnd, 1280, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    // Both BMS types post 1280 for 0x15A, told apart only by the
                                    // last argument: 0 for BMS_TYPE_01 and 17 for BMS_TYPE_02.
                                    Win32API.PostMessage(m_hwnd, 1280, 3, 17);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK://101.读取只读序号四十四（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1281, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1280, 3, 33);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK://102.读取只读序号四十五（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1282, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1280, 3, 35);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK://103.读取只读序号四十六（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1283, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1280, 3, 34);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK://104.读取只读序号四十七（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1284, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    // This is the last BMS_TYPE_02 group of four, on 1281 with 17,
                                    // 33, 35 and 34 across 0x15E to 0x161.
                                    Win32API.PostMessage(m_hwnd, 1281, 3, 17);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK://105.读取只读序号四十八（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    // 1285, 1286 and 1287 are posted only here, for BMS_TYPE_01,
                                    // and are not reused by any other case in this switch.
                                    Win32API.PostMessage(m_hwnd, 1285, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1281, 3, 33);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK://106.读取只读序号四十九（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1286, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1281, 3, 35);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK://107.读取只读序号五十（不保存）
                                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                                {
                                    Win32API.PostMessage(m_hwnd, 1287, 3, 0);
                                }
                                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                                {
                                    Win32API.PostMessage(m_hwnd, 1281, 3, 34);
                                }
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK://108.读取只读序号五十一（不保存）
                                // From 0x162 to 0x16D the numbers climb by one from 1288 to 1299,
                                // with no type check.
                                Win32API.PostMessage(m_hwnd, 1288, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK://109.读取只读序号五十二（不保存）
                                Win32API.PostMessage(m_hwnd, 1289, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK://110.读取只读序号五十三（不保存）
                                Win32API.PostMessage(m_hwnd, 1290, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK://111.读取只读序号五十四（不保存）
                                Win32API.PostMessage(m_hwnd, 1291, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK://112.读取只读序号五十五（不保存）
                                Win32API.PostMessage(m_hwnd, 1292, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK://113.读取只读序号五十六（不保存）
                                Win32API.PostMessage(m_hwnd, 1293, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK://114.读取只读序号五十七（不保存）
                                Win32API.PostMessage(m_hwnd, 1294, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK://115.读取只读序号五十八（不保存）
                                Win32API.PostMessage(m_hwnd, 1295, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK://116.读取只读序号五十九（不保存）
                                Win32API.PostMessage(m_hwnd, 1296, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK://117.读取只读序号六十（不保存）
                                Win32API.PostMessage(m_hwnd, 1297, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK://118.读取只读序号六十一（不保存）
                                Win32API.PostMessage(m_hwnd, 1298, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK://119.读取只读序号六十二（不保存）
                                Win32API.PostMessage(m_hwnd, 1299, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK://120.读取只读序号六十三（不保存）
                                // 1300 and 1301 were already used for 0x11A and 0x11B, so 0x16E
                                // and 0x16F post 1302 and 1303.
                                Win32API.PostMessage(m_hwnd, 1302, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK://121.读取只读序号六十四（不保存）
                                Win32API.PostMessage(m_hwnd, 1303, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x170_ACK://122.读取只读序号六十五（不保存）
                                // 0x170, 0x171 and 0x172 post odd numbers that rise by two: 1205,
                                // 1207 and 1209.
                                Win32API.PostMessage(m_hwnd, 1205, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x171_ACK://123.读取只读序号六十六（不保存）
                                Win32API.PostMessage(m_hwnd, 1207, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x172_ACK://124.读取只读序号六十七（不保存）
                                Win32API.PostMessage(m_hwnd, 1209, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x173_ACK://125.读取只读序号六十八（不保存）
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x174_ACK://126.读取只读序号六十九（不保存）
                                // 0x174 to 0x177 post 1223, 1225, 1216 and 1220, which are not in
                                // address order.
                                Win32API.PostMessage(m_hwnd, 1223, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x175_ACK://127.读取只读序号七十（不保存）
                                Win32API.PostMessage(m_hwnd, 1225, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x176_ACK://128.读选择的温度序号（不保存）
                                Win32API.PostMessage(m_hwnd, 1216, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x177_ACK://129.读软件序列（不保存）
                                Win32API.PostMessage(m_hwnd, 1220, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x178_ACK://130.11主机参数1序号（关联赋值3A）
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17F_ACK://131.18主机参数7序号（关联赋值43）
                                // Among the writes from 0x17F to 0x1AB, the ones that post use
                                // 1188, 1192, 1194 and 1196 and resume at 0x100to0x177.
                                Win32API.PostMessage(m_hwnd, 1188, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x186_ACK://132.17主机参数6序号（关联赋值42）
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18D_ACK://133.24主机参数13序号（关联赋值49）
                                Win32API.PostMessage(m_hwnd, 1192, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19B_ACK:
                                Win32API.PostMessage(m_hwnd, 1194, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AB_ACK:
                                Win32API.PostMessage(m_hwnd, 1196, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C3_ACK:
                                // Writes 0x1C3 to 0x1E9 come in threes that share one message
                                // number. Within each three, the last argument is always 49, 51
                                // and 50 in that order. Example: 0x1C3, 0x1C4 and 0x1C5 all post
                                // 1270, with 49, 51 and 50.
                                Win32API.PostMessage(m_hwnd, 1270, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C4_ACK:
                                Win32API.PostMessage(m_hwnd, 1270, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C5_ACK:
                                Win32API.PostMessage(m_hwnd, 1270, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C6_ACK:
                                // The shared number of each three does not rise with the address:
                                // 1270, 1272, 1271, 1273, 1276, 1278, 1277, 1279, then 1280 to
                                // 1284 in order.
                                Win32API.PostMessage(m_hwnd, 1272, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C7_ACK:
                                Win32API.PostMessage(m_hwnd, 1272, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C8_ACK:
                                Win32API.PostMessage(m_hwnd, 1272, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C9_ACK:
                                Win32API.PostMessage(m_hwnd, 1271, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CA_ACK:
                                Win32API.PostMessage(m_hwnd, 1271, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CB_ACK:
                                Win32API.PostMessage(m_hwnd, 1271, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CC_ACK:
                                // 1273 is also what BMS_TYPE_01 receives for write 0x14F, with 0
                                // as the last argument rather than 49, 51 or 50.
                                Win32API.PostMessage(m_hwnd, 1273, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CD_ACK:
                                Win32API.PostMessage(m_hwnd, 1273, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CE_ACK:
                                Win32API.PostMessage(m_hwnd, 1273, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CF_ACK:
                                Win32API.PostMessage(m_hwnd, 1276, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D0_ACK:
                                Win32API.PostMessage(m_hwnd, 1276, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D1_ACK:
                                Win32API.PostMessage(m_hwnd, 1276, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D2_ACK:
                                // 1278 also reaches the window from 0x158 under BMS_TYPE_01 and
                                // from 0x14E to 0x151 under BMS_TYPE_02. Each of those uses a last
                                // argument different from the 49, 51 and 50 used here.
                                Win32API.PostMessage(m_hwnd, 1278, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D3_ACK:
                                Win32API.PostMessage(m_hwnd, 1278, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D4_ACK:
                                Win32API.PostMessage(m_hwnd, 1278, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D5_ACK:
                                // 1277 is posted by BMS_TYPE_01 for 0x157 and by BMS_TYPE_02 for
                                // 0x154 and 0x155. This three uses the 49, 51 and 50 values
                                // instead.
                                Win32API.PostMessage(m_hwnd, 1277, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D6_ACK:
                                Win32API.PostMessage(m_hwnd, 1277, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D7_ACK:
                                Win32API.PostMessage(m_hwnd, 1277, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D8_ACK:
                                Win32API.PostMessage(m_hwnd, 1279, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D9_ACK:
                                Win32API.PostMessage(m_hwnd, 1279, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DA_ACK:
                                Win32API.PostMessage(m_hwnd, 1279, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DB_ACK:
                                Win32API.PostMessage(m_hwnd, 1280, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DC_ACK:
                                Win32API.PostMessage(m_hwnd, 1280, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DD_ACK:
                                Win32API.PostMessage(m_hwnd, 1280, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DE_ACK:
                                Win32API.PostMessage(m_hwnd, 1281, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DF_ACK:
                                Win32API.PostMessage(m_hwnd, 1281, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // WRITE_0x1E0_ACK is a separate enum member from the 0x1E0to0x1FF read
                            // acknowledgement, and it is handled here as the third write sharing
                            // 1281.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E0_ACK:
                                Win32API.PostMessage(m_hwnd, 1281, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E1_ACK:
                                Win32API.PostMessage(m_hwnd, 1282, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E2_ACK:
                                Win32API.PostMessage(m_hwnd, 1282, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E3_ACK:
                                Win32API.PostMessage(m_hwnd, 1282, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E4_ACK:
                                Win32API.PostMessage(m_hwnd, 1283, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E5_ACK:
                                Win32API.PostMessage(m_hwnd, 1283, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E6_ACK:
                                Win32API.PostMessage(m_hwnd, 1283, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E7_ACK:
                                Win32API.PostMessage(m_hwnd, 1284, 3, 49);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E8_ACK:
                                Win32API.PostMessage(m_hwnd, 1284, 3, 51);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E9_ACK:
                                Win32API.PostMessage(m_hwnd, 1284, 3, 50);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F1_ACK:
                                // The writes from 0x1F1 to 0x1FB post 1227, 1228, 1234, 1236,
                                // 1540, 1542, 1544 and 1310.
                                Win32API.PostMessage(m_hwnd, 1227, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F5_ACK:
                                Win32API.PostMessage(m_hwnd, 1228, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F6_ACK:
                                Win32API.PostMessage(m_hwnd, 1234, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F7_ACK:
                                Win32API.PostMessage(m_hwnd, 1236, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F8_ACK:
                                // 0x1F8, 0x1F9 and 0x1FA post numbers that rise by two, 1540 to
                                // 1544. Write 0x1FD later continues the pattern with 1548.
                                Win32API.PostMessage(m_hwnd, 1540, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F9_ACK:
                                Win32API.PostMessage(m_hwnd, 1542, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FA_ACK:
                                Win32API.PostMessage(m_hwnd, 1544, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FB_ACK:
                                Win32API.PostMessage(m_hwnd, 1310, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //146.浅休眠电压
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FD_ACK:
                                // Each remaining posting case up to 0x24F has its own number,
                                // several of them far above the rest, such as 5730, 5732, 5735 and
                                // 5918.
                                Win32API.PostMessage(m_hwnd, 1548, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //147.远程保护1
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FF_ACK:
                                Win32API.PostMessage(m_hwnd, 1554, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //148.负载
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x203_ACK:
                                Win32API.PostMessage(m_hwnd, 1537, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //149.充电保护1恢复电压
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20F_ACK:
                                // 5730 here, 5732 and 5735 for 0x24B and 0x24C, and 5918 for 0x244
                                // are the only numbers above 5000 that this switch posts.
                                Win32API.PostMessage(m_hwnd, 5730, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //150.放电暂停SOC
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x210_ACK:
                                // Writes 0x210 to 0x215 post two runs of three: 1399 to 1401, then
                                // 1408 to 1410.
                                Win32API.PostMessage(m_hwnd, 1399, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x211_ACK:
                                Win32API.PostMessage(m_hwnd, 1400, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x212_ACK:
                                Win32API.PostMessage(m_hwnd, 1401, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x213_ACK:
                                Win32API.PostMessage(m_hwnd, 1408, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x214_ACK:
                                Win32API.PostMessage(m_hwnd, 1409, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x215_ACK:
                                Win32API.PostMessage(m_hwnd, 1410, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //154.电芯参数序列变化
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22B_ACK:
                                // Write 0x22B posts 1457 and resumes at 0x100to0x177. The 0x22C
                                // write and read that follow post nothing.
                                Win32API.PostMessage(m_hwnd, 1457, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //155.写
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22C_ACK:
                                // The 0x22C write and read both return to 0x100to0x177 without
                                // posting, so the window receives no message for these misses.
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //156.保存
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x244_ACK:
                                // Like the other posting writes, this one resumes at 0x100to0x177
                                // after posting 5918.
                                Win32API.PostMessage(m_hwnd, 5918, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //157.地址
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24B_ACK:
                                // Writes 0x24B and 0x24C post 5732 and 5735.
                                Win32API.PostMessage(m_hwnd, 5732, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24C_ACK:
                                Win32API.PostMessage(m_hwnd, 5735, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //158.重置
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24F_ACK:
                                // Write 0x24F is the last case in address order that posts before
                                // resuming at 0x100to0x177. The later posting case, 0x3000,
                                // returns to the 0x00to0x7E read instead.
                                Win32API.PostMessage(m_hwnd, 1384, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // Reads and writes from 0x251 to 0x2C3 all resume at 0x100to0x177
                            // without posting, like the 0x22C pair.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251to0x2C3_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x283_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x293_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2B3_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2C3_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            // 170.获取容量校准
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380to0x385_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x380_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x381_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x381_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x382_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x382_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x383_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x383_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x384_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x384_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x385_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x385_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                                break;
                            //for IAP status
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK:
                                Win32API.PostMessage(m_hwnd, 1198, 3, 0);
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                break;
                            // 0xF000 also returns to the 0x00to0x7E read, but posts no message.
                            case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF000_ACK:
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                break;
                            
                        }
                    
                }
            }

        }


        
    }
}
