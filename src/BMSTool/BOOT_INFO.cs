/*
 * Boot and tunnel session state: response offset, flags, the last test reply frame and the IDs of
 * answering devices. It starts at NOT_BOOT with an empty reply list.
 */
using System;
using System.Collections.Generic;

namespace BMSTool
{
    public class BOOT_INFO
    {
        public string BootRxInfo = "";

        public string Version;

        public int data_length; //  0~3字节为版本号

        public int resp_offset; //下一次应答粗偏移

        public byte[] logData;

        public BOOT_STATE boot_state = BOOT_STATE.NOT_BOOT;

        /// <summary>
        /// Static and volatile, so one value is shared by every instance and thread, and reads see
        /// the latest write.
        /// </summary>
        public static volatile bool DEBUG_CAN_ID_CONGIF_FLAG = false;
        public bool fileHaveOpened;

        public uint txTestFormCanid;
        public bool rxTestFormRespFlag;
        public CAN_MSG rxTestFormMsg;
        public bool rxMsgTunnelFlag;
        public bool bootTunnelFlag;
        public byte bootFrameForm;
		public bool getBroadcastNumFlag;
		public List<byte> receiveRespDevsId = new List<byte>();
		public byte broadcastNum;

	}
}
