/*
 * Process-wide static state for temperature plates and slave boards, plus ReinitialFactor, which
 * updates one board's cell or temperature count.
 */
using System;

namespace BMSTool
{
    public static class TEMP_PLATE_INFO
    {
        public static bool plateID_ChangeFlag = false;
        public static bool refreshFlag = true;
        public static int tempPlateId = 1;
        public static UInt32 Temp_Plate_Num = 60;
        public static int busPlateId = 1;
        public static bool rxHeartFlag = false;
    }
    public static class SLAVE_GLOBAL_INFO
    {



        public const UInt32 SLAVE_BOARD_TEMPER = 0;
        public const UInt32 SLAVE_BOARD_CELL = 1;
        
        public static UInt32 SLAVE_BOARD_MAX_NUMBER = 60;
        
        public static bool refreshFlag = false;


		public static int    present_BmuId = 1;
        public static int    balance_DevId = 0;
        public static SLAVE_BOARD_INFO[] slaveBoard;
		public static CAN_MSG msg_0x100_backups;

        /// <summary>
        /// bmuId is 1-based, so bmuId 1 updates slaveBoard[0], and an out-of-range ID throws
        /// IndexOutOfRangeException. refreshFlag is set first, even when slaveBoard is null or
        /// InitialType matches neither constant; in those cases nothing else changes.
        /// </summary>
        public static void ReinitialFactor(UInt32 InitialType, int bmuId, short number)
        {
            refreshFlag = true;
			if(slaveBoard!=null)
			{
				if (InitialType == SLAVE_BOARD_TEMPER)
				{
					slaveBoard[bmuId - 1].tempNumber = number;
				}
				else if(InitialType == SLAVE_BOARD_CELL)
				{
					slaveBoard[bmuId - 1].cellNumber = number;
				}
			}
        }
    }
}
