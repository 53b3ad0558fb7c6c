/*
 * Runs a procedure table on a DispatcherTimer that ticks every 10 ms. Each tick adds one to
 * loopCount and scans TteProcedureArray in order. It runs each entry whose ProcedureStep equals
 * the current flag, stores the returned result as the new step, and calls the entry's post process
 * if one is set. The timer stops once the flag is WORK_PASS, WORK_FAIL or FAULT.
 */
using System;
using System.Windows.Threading;

namespace BMSTool.UI
{
    //将工艺业务过程源消耗在时钟中，不堵塞UI线程
    public class TTE_Procedure_Thread
    {
        private const uint INTERVAL = 10;
        private DispatcherTimer tte_timer;
        public TTE_PROCEDURE_FLOW fProcessTread;
        /// <summary>
        /// Passed by reference into each step, which zeroes it on every step change; at the 10 ms
        /// interval a LoopNum of 100 is nominally about one second.
        /// </summary>
        public int loopCount;

        public TTE_Procedure_Thread()
        {
            tte_timer = new DispatcherTimer();
            tte_timer.Interval = TimeSpan.FromMilliseconds(INTERVAL);
            tte_timer.Tick += new EventHandler(TTE_Timer_Func);
        }
        private void TimerProcessTread()
        {
            if (fProcessTread.TteProcedureArray == null) return;
            for (uint i = 0; i < fProcessTread.TteProcedureArray.Length; i++)
            {
                // The scan continues after a match, so a step that moves to an entry later in the
                // array runs in the same tick, while one that moves to an earlier entry waits for
                // the next tick.
                if (fProcessTread.TteProcessStep.Flag == fProcessTread.TteProcedureArray[i].ProcedureStep)
                {
                    fProcessTread.TteProcessStep = fProcessTread.TteProcedureArray[i].fTteProcedureProcess(ref loopCount);
                    if (fProcessTread.TteProcedureArray[i].fTteProcedurePostProcess != null)
                    {
                        fProcessTread.TteProcedureArray[i].fTteProcedurePostProcess();
                    }
                }
                if (fProcessTread.TteProcessStep.Flag == WORKING_FLOW.WORK_PASS || fProcessTread.TteProcessStep.Flag == WORKING_FLOW.WORK_FAIL || fProcessTread.TteProcessStep.Flag == WORKING_FLOW.FAULT)
                {
                    Dispose();
                    return;
                }
            }
        }

        private void TTE_Timer_Func(object sender, EventArgs e)
        {
            loopCount++;
            TimerProcessTread();
        }

        public void Start()
        {
            tte_timer.Start();
        }

        public void Dispose()
        {
            if (tte_timer != null) tte_timer.Stop();
        }
    }
}
