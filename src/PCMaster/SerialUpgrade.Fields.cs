using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        public SerialPort m_serialPort;
        public List<byte> rcv_buffer = new List<byte>();
        // Reset by the receive parser when a file-data ack (0F 02 AA) arrives; counts upgrade passes otherwise.
        public int RecvF02TimeOutCnt;
        // SendMsgProc polls only while this is true.
        public bool serialAutoInquireFlag = true;

        public Queue<ParaSet0x06> queueSet0x06 = new Queue<ParaSet0x06>();
        public Queue<ParaSet0x10> queueSet0x10 = new Queue<ParaSet0x10>();
        public Queue<ParaGet0x03> queueGet0x03 = new Queue<ParaGet0x03>();
        private ParaSet0x06 paraOut0x06;
        private ParaSet0x10 paraOut0x10;
        private ParaGet0x03 paraGet0x03;

        // First three bytes of the last received read (FrmParallel looks at them).
        public static byte[] ParallelBuffer = new byte[3];
        public static int CanParallelBoardID;

        private E_REAL_SEARCH_STEP m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
        private E_REAL_SEARCH_STEP m_LastSearchStep;
        private E_UPGRADE_STEP m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
        private FrmBluetoothCommSet m_FrmBtCommSet;
        private FrmUDPCommSet m_FrmUdpCommSet;
        private FrmSerialCommSet m_FrmCommSet;

        private int m_RealDataRecvTimeOutCnt;
        private int m_UpragdeFinishRecvTimeOutCnt;
        private int lineErrCount;
        private int curBaudRate;
        private int frameLen = 128;
        private int CanParallelBoardNum = 1;
        private int m_CurrentLineNo = 1;
        private int m_CurrentFrmNo = 1;
        private int m_bUpgradeFlag;
        private bool m_bSettingAll;
        private bool m_bSetActiveBalParam;

        private string m_strFilePath;
        private uint m_Crc32;
        private uint m_BinId;
        private uint m_binFileXorCheckSum;
        private long m_FileLength;
        private long m_FileDataLine;
        private List<string> m_readFileStream = new List<string>();

        // The history (0x3000) reads and the 0x3000/0xF000 writes have no caller; their replies
        // only put the poll back on its usual block.
        private void CheckModbusRead0x3000Data(byte[] readBuf)
        {
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
        }

        private void CheckModbusWrite0x3000Data(byte[] readBuf)
        {
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
        }

        // One runtime-log block: its data bytes (and the 2 CRC bytes after them) go to
        // UpgradeProtrol.runtimeLogData and msg 0xF000 carries the data byte count to the More page.
        // Only a function-3 reply of 0x82 bytes (the 0x41 registers asked for) is a block; any other
        // reply, such as a late poll reply, leaves the step waiting for it.
        private void CheckModbusRead0xF000Data(byte[] readBuf)
        {
            if (readBuf[1] == 0x03 && readBuf[2] == 0x82)
            {
                int n = readBuf[2];
                if (UpgradeProtrol.runtimeLogData.Length < n + 2)
                    UpgradeProtrol.runtimeLogData = new byte[n + 2];
                Array.Copy(readBuf, 3, UpgradeProtrol.runtimeLogData, 0, n + 2);
                // The step moves on before the post: over serial this runs on the receive thread, and the
                // page may ask for the next block (setting the log step) before PostMessage returns.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                Win32API.PostMessage(m_hwnd, 0xF000, n, 0);
            }
        }

        private void CheckModbusWrite0xF000Data(byte[] readBuf)
        {
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
        }
    }
}
