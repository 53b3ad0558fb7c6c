/*
 * Checks the cell, anode and cathode temperatures against a series of levels. TTE_CAR_TEMPERATURE
 * is called repeatedly with a tick counter and a BMU_DATA snapshot, while tte_step keeps the
 * current STEP between calls. In TEMP_COMPARE it periodically sends the current level through
 * comm.TTE_Slave_Temp and advances i_TempLevelCount once every reading is within i_TempPass. After
 * the last level it goes either to a passive-balance check or straight to pass, and Switch_Step
 * clears the entry flag so the next state initialises itself.
 */
using System;
using static BMSTool.DataApiClass;

namespace BMSTool.UI
{
    public class TTE_TemperatureClass
    {
        private Communication.Communication comm;

        private int m_loop_number;
        private BMU_DATA bmu_data;
        public decimal TTE_Env_Temp { get; set; }

        /// <summary>
        /// Timeout per level in seconds; for example, 5 gives 5*1000/10 = 500 ticks.
        /// </summary>
        public int i_TempTimeout = 5; //步骤超时 
        /// <summary>
        /// Must be filled before TEMP_COMPARE runs, since it is indexed by i_TempLevelCount.
        /// </summary>
        public int[] i_TempLevelValue = null; //温度配置参数 分档数组
        /// <summary>
        /// Index of the level being checked; it is not reset inside this class.
        /// </summary>
        public int i_TempLevelCount = 0; //温度自检 挡位计数
        public int i_TempModuleVol = 3065; //TTE配置模组数
        public int i_TempPass = 2; //温度容差
        public int i_TempOffsetMin = 0; //被动均衡温升容差下限
        public int i_TempOffsetMax = 0; //被动均衡温升容差上限
        /// <summary>
        /// Number of Cell_Temp entries that Compare_Temp_Std checks.
        /// </summary>
        public int i_TempNumber = 6; //温度个数 
        
        /** 用于存储被动均衡开始时的温度值 */
        private decimal passive_temp_max_init = 0.0M;
        private decimal passive_temp_min_init = 0.0M;
        /// <summary>
        /// Set to 100 on entering TEMP_COMPARE, so the level command goes out on ticks 1, 101, 201,
        /// and so on.
        /// </summary>
        private int tte_cmd_cycle = 10;
        /// <summary>
        /// Decides whether the passive-balance check follows the last level.
        /// </summary>
        private Boolean b_NeedBalance = false;
        public class TIME
        {
            public const uint INTERVAL = 10;
            public const uint TTE_INTERVAL = 1000;
        }

        public enum STEP
        {
            NOT_TTE_MODE,
            TEMP_COMPARE,
            TEMP_RESULT_PASS,
            TEMP_RESULT_FAIL,
            TEMP_PASSIVE_COMPARE,
            TEMP_PASSIVE_RESULT_PASS,
            TEMP_PASSIVE_RESULT_FAIL
        }

        public struct TTE_STEP
        {
            public STEP step;
            public bool flag;
        }

        /// <summary>
        /// A new instance starts at NOT_TTE_MODE, which no case handles, so calls return WORK_START
        /// and do nothing.
        /// </summary>
        private TTE_STEP tte_step = new TTE_STEP();

        public TTE_TemperatureClass()
        {
            comm = Communication.Communication.GetInstance;
        }

        public WORKING_FLOW TTE_CAR_TEMPERATURE(ref int loop_count, BMU_DATA data)
        {
            // The method returns WORK_SETTING only while in TEMP_COMPARE, WORK_START in every
            // other state, and FAULT for null data.
            WORKING_FLOW flag = WORKING_FLOW.WORK_START;
            bmu_data = data;
            if (null == bmu_data)
            {
                return WORKING_FLOW.FAULT;
            }
            byte[] sendid = new byte[] { 0xff };
            switch (tte_step.step)
            {
                case STEP.TEMP_COMPARE:
                    // Initialisation runs once per entry into the state. Moving to the next level
                    // does not clear the flag, so the passive-balance baseline is captured only at
                    // the first level.
                    if (false == tte_step.flag)
                    {
                        tte_step.flag = true;
                        m_loop_number = (int)(i_TempTimeout * 1000 / TIME.INTERVAL);
                        tte_cmd_cycle = 100;
                        passive_temp_max_init = bmu_data.PassiveBalanceMaxTem;
                        passive_temp_min_init = bmu_data.PassiveBalanceMinTem;
                    }
                    flag = WORKING_FLOW.WORK_SETTING;
                    // The counter is zeroed on each level change, so a new level is sent on the
                    // next tick 1.
                    if (1 == (loop_count % tte_cmd_cycle))
                    {
                        comm.TTE_Slave_Temp(sendid[0], i_TempLevelValue[i_TempLevelCount], (ushort)i_TempModuleVol);
                    }
                    var temp_flag = Compare_Temp_Std(i_TempLevelValue[i_TempLevelCount], i_TempPass);
                    if (temp_flag == true)
                    {
                        // Only after the last level is reached does the flow leave TEMP_COMPARE.
                        if (i_TempLevelCount == (i_TempLevelValue.Length - 1))
                        {
                            if (b_NeedBalance == true)
                            {
                                Switch_Step(STEP.TEMP_PASSIVE_COMPARE);
                                loop_count = 0;
                            }
                            else
                            {
                                Switch_Step(STEP.TEMP_RESULT_PASS);
                                loop_count = 0;
                            }
                        }
                        else
                        {
                            // Zeroing the counter gives each level its own full timeout.
                            i_TempLevelCount++;
                            loop_count = 0;
                        }
                    }
                    // Because advancing zeroed loop_count, this fires only when the current level
                    // has not held within m_loop_number ticks.
                    if (loop_count > m_loop_number)
                    {
                        Switch_Step(STEP.TEMP_RESULT_FAIL);
                        loop_count = 0;
                    }
                    break;
                case STEP.TEMP_RESULT_PASS:
                    //exit
                    break;
                case STEP.TEMP_RESULT_FAIL:
                    //exit
                    break;
                case STEP.TEMP_PASSIVE_COMPARE:
                    // Rises are measured from TTE_Env_Temp. For example, with env 25, min 27, max
                    // 30 and offsets 1 and 8, 2 > 1 and 5 < 8, so it passes. Both comparisons are
                    // strict.
                    decimal diff_max = bmu_data.PassiveBalanceMaxTem - TTE_Env_Temp;
                    decimal diff_min = bmu_data.PassiveBalanceMinTem - TTE_Env_Temp;

                    decimal diff_from_max = bmu_data.PassiveBalanceMaxTem - passive_temp_max_init;
                    decimal diff_from_min = bmu_data.PassiveBalanceMinTem - passive_temp_min_init;
                    // The result is decided in a single call, without a wait or a timeout.
                    if (diff_min > i_TempOffsetMin && diff_max < i_TempOffsetMax)

                    {
                        Switch_Step(STEP.TEMP_PASSIVE_RESULT_PASS);
                    }
                    else
                    {
                        Switch_Step(STEP.TEMP_PASSIVE_RESULT_FAIL);
                    }

                    break;
                case STEP.TEMP_PASSIVE_RESULT_PASS:
                    break;
                case STEP.TEMP_PASSIVE_RESULT_FAIL:
                    break;
            }
            return flag;
        }

        private void Switch_Step(STEP step)
        {
            tte_step.step = step;
            tte_step.flag = false;
        }

        /// <summary>
        /// Returns true only if every one of the first i_TempNumber cells, the anode and the
        /// cathode is within delta of std_value, and it stops checking at the first miss.
        /// </summary>
        private bool Compare_Temp_Std(int std_value, int delta)
        {
            bool b_ret = true;

            for (int i = 0; b_ret && i < i_TempNumber; i++)
            {
                if (Math.Abs(Convert.ToDecimal(bmu_data.Cell_Temp[i].Value) - std_value) > delta)
                {
                    b_ret = false;
                }
            }
            if (b_ret && Math.Abs(Convert.ToDecimal(bmu_data.AnodeTemp.Value) - std_value) > delta)
            {
                b_ret = false;
            }
            if (b_ret && Math.Abs(Convert.ToDecimal(bmu_data.CathodeTemp.Value) - std_value) > delta)
            {
                b_ret = false;
            }
            return b_ret;
        }
    }
}
