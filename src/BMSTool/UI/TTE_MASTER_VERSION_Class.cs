/*
 * Checks the master controller's software, hardware and bootloader versions against text entered
 * in version boxes on one of three screens, with G.SOFTWARE choosing which screen and which
 * message parameters apply. The caller drives it as a step sequence. START creates the shared ret,
 * a SETTING method sends messages through comm.Send_Msg and moves to WAITING, and WAITING holds
 * until loopCount passes 10. The matching COMPARING method then parses the box text and compares
 * it with the DataApi version fields. Each step sets ret.Flag and zeroes the caller's loop counter
 * through Switch_Step.
 */
using System;
using BMSTool.Communication;
using static BMSTool.DataApiClass;

namespace BMSTool.UI
{
    public class TTE_MASTER_VERSION_Class
    {
        private const uint CAN_ID_TTE = 0x7FF;
       
        /// <summary>
        /// Only the field matching the constructor used is set, while the comparing methods read
        /// the one that G.SOFTWARE names, so the constructor chosen must match G.SOFTWARE.
        /// </summary>
        TTE_SE_MAIN_1_6 se_main16;
        TTE_CAR_MAIN tte_car11;
        TTE_CAR_MAIN_1_5 tte_car15;

        Communication.Communication comm = Communication.Communication.GetInstance;


       
        /// <summary>
        /// Shared result created by TTE_MASTER_VERSION_START; every other step method updates and
        /// returns this object, so START must run first.
        /// </summary>
        private WORKING_FLOW_RET ret;


        public TTE_MASTER_VERSION_Class()
        {
         
        }

        public TTE_MASTER_VERSION_Class(TTE_SE_MAIN_1_6 se)
        {
            se_main16 = se;
        }

        public TTE_MASTER_VERSION_Class(TTE_CAR_MAIN car)
        {
            tte_car11 = car;
        }

        public TTE_MASTER_VERSION_Class(TTE_CAR_MAIN_1_5 car)
        {
            tte_car15 = car;
        }

        public enum STEP
    {
        NOT_TTE_MODE,
        TTE_GPIO_START,
        TTE_GPIO_SETTING,
        TTE_GPIO_COMPARE,
        TTE_GPIO_PASS,
        TTE_GPIO_FAIL,
    }

    public struct TTE_STEP
    {
        public STEP step;
        public bool flag;
    }


    public WORKING_FLOW_RET TTE_MASTER_VERSION_START(ref int loopCount)
    {
        ret = new WORKING_FLOW_RET();
        Switch_Step(WORKING_FLOW.WORK_SETTING, ref loopCount);
        return ret;
    }


    /// <summary>
    /// Sends one message per listed G.db key, with 0x2000, 0x1000 or 0x0800 as the third argument
    /// depending on G.SOFTWARE; TTE_CAR_MAIN sends no MasterProjectNum. For any other G.SOFTWARE
    /// nothing is sent and Flag stays as it was.
    /// </summary>
    public WORKING_FLOW_RET TTE_MASTER_SOFT_VERSION_SETTING(ref int loopCount)
    {
        if (G.SOFTWARE == "TTE_SE_MAIN_V1_6")
        {
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterProjectNum"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterSoftObjVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterSoftSubVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterSoftCorVersion"], 1));

            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN")
        {
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x1000, G.db["MasterSoftObjVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x1000, G.db["MasterSoftSubVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x1000, G.db["MasterSoftCorVersion"], 1));

            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN_1_5")
        {
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterProjectNum"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterSoftObjVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterSoftSubVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterSoftCorVersion"], 1));
            Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
        }



        return ret;
    }


    /// <summary>
    /// Sends the two hardware messages with 0x2000 whatever G.SOFTWARE is, then moves to WAITING.
    /// </summary>
    public WORKING_FLOW_RET TTE_MASTER_HARD_VERSION_SETTING(ref int loopCount)
    {
        comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterHardObjVersion"], 1));
        comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterHardSubVersion"], 1));
        Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);

        return ret;
    }


    /// <summary>
    /// TTE_CAR_MAIN sends no bootloader message but still moves to WAITING, and its comparison step
    /// then fails outright.
    /// </summary>
    public WORKING_FLOW_RET TTE_MASTER_BOOT_VERSION_SETTING(ref int loopCount)
    {
        if (G.SOFTWARE == "TTE_SE_MAIN_V1_6")
        {
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterBootObjVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterBootSubVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x2000, G.db["MasterBootCorVersion"], 1));//Bootloader add correct version

        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN_1_5")
        {
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterBootObjVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterBootSubVersion"], 1));
            comm.Send_Msg(comm.CANRBUS_Create_Msg((uint)2, (uint)3, 0x0800, G.db["MasterBootCorVersion"], 1));//Bootloader add correct version
        }

        Switch_Step(WORKING_FLOW.WORK_WAITING, ref loopCount);
        return ret;
    }


    public WORKING_FLOW_RET TTE_MASTER_VERSION_WAITTING(ref int loopCount)
    {
        // Replies have until loopCount passes 10 before the comparison starts.
        ret.LoopNum = 10;
        if (loopCount > ret.LoopNum)
        {
            Switch_Step(WORKING_FLOW.WORK_COMPARING, ref loopCount);
        }

        return ret;
    }

    public WORKING_FLOW_RET TTE_MASTER_SOFT_VERSION_COMPARING(ref int loopCount)
    {
        // A timeout of 1 means the comparison fails once the caller's loopCount exceeds 1 without
        // a match.
        ret.LoopNum = 1;

        string[] versionNum=null;
        if (G.SOFTWARE == "TTE_SE_MAIN_V1_6")
        {
            // Example: "01-02-03-04" splits on "-" into "01", "02", "03" and "04", parsed as 1, 2,
            // 3 and 4. Empty parts are dropped, ushort.Parse accepts surrounding whitespace, and
            // fewer than four parts makes the index below throw IndexOutOfRangeException.
            versionNum = se_main16.tb_MasterSoftVersion.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            versionNum = se_main16.tb_MasterSoftVersion.Text.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN")
        {
            versionNum = tte_car11.tb_MasterSoftVersion.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            versionNum = tte_car11.tb_MasterSoftVersion.Text.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN_1_5")
        {
            versionNum = tte_car15.tb_MasterSoftVersion.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            versionNum = tte_car15.tb_MasterSoftVersion.Text.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
        }

        // G.SOFTWARE must be one of the three names above, or versionNum stays null and indexing
        // it throws. A match resets loopCount to 0, so the timeout below does not also fire on the
        // same call.
        if ((DataApi.MasterProjectNum == ushort.Parse(versionNum[0])) &&
            (DataApi.MasterSoftObjVersion == ushort.Parse(versionNum[1])) &&
            (DataApi.MasterSoftSubVersion == ushort.Parse(versionNum[2])) &&
            (DataApi.MasterSoftCorVersion == ushort.Parse(versionNum[3])))
        {
            Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
        }


        if (loopCount > ret.LoopNum)
        {
            Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
            // ToString("00") pads to at least two digits: 3 becomes "03" and 12 stays "12", giving
            // text such as 01-02-03-04.
            ret.ResultString = "检测到的主控软件版本号为：" + DataApi.MasterProjectNum.ToString("00") + "-"
                             + DataApi.MasterSoftObjVersion.ToString("00") + "-"
                             + DataApi.MasterSoftSubVersion.ToString("00") + "-"
                             + DataApi.MasterSoftCorVersion.ToString("00") + " " + "\r\n";
        }

        return ret;
    }
    public WORKING_FLOW_RET TTE_MASTER_HARD_VERSION_COMPARING(ref int loopCount)
    {
        ret.LoopNum = 1;
        // The TTE_CAR_MAIN screens have no SE_MAIN hardware version box, so the step fails without comparing.
        if (se_main16 == null)
        {
            Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
            return ret;
        }
        // Expects two parts, for example "01-02", compared as 1 and 2 with the hardware object and
        // sub version fields.
        string[] versionNum = se_main16.tb_MasterHardVersion.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        versionNum = se_main16.tb_MasterHardVersion.Text.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);


        if ((DataApi.MasterHardObjVersion == ushort.Parse(versionNum[0])) &&
            (DataApi.MasterHardSubVersion == ushort.Parse(versionNum[1])))
        {
            Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
        }


        // Reports the detected hardware version as two zero-padded numbers.
        if (loopCount > ret.LoopNum)
        {
            Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
            ret.ResultString = "检测到的主控硬件版本号为：" 
                             + DataApi.MasterHardObjVersion.ToString("00") + "-"
                             + DataApi.MasterHardSubVersion.ToString("00") + " " + "\r\n";
        }

        return ret;
    }
    public WORKING_FLOW_RET TTE_MASTER_BOOT_VERSION_COMPARING(ref int loopCount)
    {
        ret.LoopNum = 1;
         // For TTE_CAR_MAIN, no bootloader version is requested, so the step fails without comparing.
         string[] versionNum=null;
        if (G.SOFTWARE == "TTE_SE_MAIN_V1_6")
        {
            versionNum = se_main16.tb_MasterBootVersion.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            versionNum = se_main16.tb_MasterBootVersion.Text.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN")
        {             
            Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
            return ret;
        }
        else if (G.SOFTWARE == "TTE_CAR_MAIN_1_5")
        {
            versionNum = tte_car15.tb_MasterBootVersion.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            versionNum = tte_car15.tb_MasterBootVersion.Text.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
        }


        // Three parts are compared, for example "01-02-03"; the null and short-text rules of the
        // software comparison apply here too.
        if ((DataApi.MasterBootObjVersion == ushort.Parse(versionNum[0])) &&
            (DataApi.MasterBootSubVersion == ushort.Parse(versionNum[1])) &&
            (DataApi.MasterBootCorVersion == ushort.Parse(versionNum[2])))
        {
            Switch_Step(WORKING_FLOW.WORK_PASS, ref loopCount);
        }


        if (loopCount > ret.LoopNum)
        {
            Switch_Step(WORKING_FLOW.WORK_FAIL, ref loopCount);
            ret.ResultString = "检测到的主控bootloader版本号为：" + DataApi.MasterBootObjVersion.ToString("00") + "-"
                             + DataApi.MasterBootSubVersion.ToString("00") + "-"
                             + DataApi.MasterBootCorVersion.ToString("00") + " " + "\r\n";
        }

        return ret;
    }
   
        /// <summary>
        /// Sets the shared Flag and restarts the caller's loop counter, so each step measures its
        /// own wait from zero.
        /// </summary>
        private void Switch_Step(WORKING_FLOW step, ref int loop_count)
        {
            ret.Flag = step;
            loop_count = 0;
        }
    }
}
