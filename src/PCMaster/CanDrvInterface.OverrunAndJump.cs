/*
 * Handles three CAN response frames: each logs its bytes with the time of day and posts a window
 * message numbered as the frame ID (5918 is 0x171E) to UpgradeProtrol.m_hwnd, with the first data
 * byte as wParam.
 */
using System;
namespace PCMaster
{
    public partial class CanDrvInterface
    {  
      
        // CAN读171E响应
        public void Parse0x171E(CANMSG msg)
        {
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + "============= parse 0x171E " + BitConverter.ToString(msg.Data));

            // 发送171e 命令通知主界面
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5918, (int)msg.Data[0], 0);
        }

        // CAN读171F响应
        public void Parse0x171F(CANMSG msg)
        {
                System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + "============= parse 0x171F " + BitConverter.ToString(msg.Data));
                // A first byte of 0xFF is stored as 0, so 0x05 gives 5 and 0xFF gives 0; the
                // posted message still carries the raw byte.
                SerialUpgrade.m_intOverrunProtect = (msg.Data[0] == 0xFF ? 0 : msg.Data[0]);

            // 发送171f 命令通知主界面
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5919, (int)msg.Data[0], 0);
        }



        // CAN V2APP程序响应应答
        public void Parse0x1720(CANMSG msg)
        {
            System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + "============= parse 0x1720 " + BitConverter.ToString(msg.Data));
            // Other BMS types get only the log line.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 5920, (int)msg.Data[0], 0);

            }
        }



    }
}
