/*
 * Builds text debug commands that write or read an 8-byte temperature sensor ID at address 0x3000
 * plus an offset on a board, and sends them as UTF-8 bytes through the comm object with m_sendId.
 * The write methods split the 16-character ID into two 32-bit hex words. SendIdCommand then reads
 * the same address back and compares the result. The reply is read from comm.tte_se_info_byte,
 * which is polled and then set back to null. Every call blocks the caller with Thread.Sleep
 * pauses.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using System.Data;

namespace BMSTool.UI
{
    /// <summary>
    /// 多功能板Id配置
    /// </summary>
    public class Ds18B20IdConfig
    {
        // 每次查询最大ID 数据
        public const uint INQURY_MUC_DATA_NUM = 8;

        private Communication.Communication comm;
        private uint m_brdId;
        private uint m_mainBrId;
        
        // 发送命名 ID
        private uint m_sendId;

        /// <summary>
        /// 多功能板Id配置构造方法
        /// </summary>
        /// <param name="mainBrId">主板 ID</param>
        /// <param name="slaveBrdId">多功能板 ID</param>
        /// <param name="sendId">用于调试内核发送命令时使用 类 0xEF07 id 上发送</param>
        public Ds18B20IdConfig(uint mainBrId, uint slaveBrdId,uint sendId)
        {
            comm = Communication.Communication.GetInstance;
            m_brdId = slaveBrdId;
            m_mainBrId = mainBrId;
            m_sendId = sendId;
        }

        /// <summary>
        /// 修改 STM8 ID number
        /// </summary>
        public bool SetCommandSendIdCommand(string command, uint address)
        {
            uint toAddress;
            uint hwId;
            string strMessage;
            string str1;
            string str2;

            // Only the length is checked, so characters that are not hex digits are sent
            // unchanged.
            if (command.Length != 16)   // STM8 ID number'87f80027ff064748'
            {
                return false;           // 如果 ID number长度不够16,则直接返回
            }
            // For example, "87f80027ff064748" gives " 0x87f80027" and " 0xff064748".
            str1 = " 0x" + command.Substring(0, 8);
            str2 = " 0x" + command.Substring(8, 8);

            // For example, address 8 gives 0x3008, which is printed with "X" and no padding as
            // "3008".
            toAddress = 0x00003000 + address;
            hwId = comm.Debug_GetHwId(m_mainBrId, m_brdId, false);

            // With hwId 0x12 and the example above, this yields "0x00000012 SetTempId 0x3008
            // 0x0004 0x87f80027 0xff064748".
            strMessage = "0x" + hwId.ToString("X8") + " SetTempId 0x" + toAddress.ToString("X") + " 0x0004" + str1 + str2;

            SendStrCommand(strMessage);
            // Returns true after the pause, whatever the board replies.
            System.Threading.Thread.Sleep(100);

            return true;
        }

        /// <summary>
        /// 修改 STM8 ID number
        /// </summary>
        public bool SendIdCommand(string command, uint address)
        {
            uint toAddress;
            uint hwId;
            string strMessage;
            string str1;
            string str2;

            if (command.Length != 16)   // STM8 ID number'87f80027ff064748'
            {
                return false;           // 如果 ID number长度不够16,则直接返回
            }
            str1 = " 0x" + command.Substring(0, 8);
            str2 = " 0x" + command.Substring(8, 8);

            toAddress = 0x00003000 + address;
            hwId = comm.Debug_GetHwId(m_mainBrId, m_brdId, false);

            strMessage = "0x" + hwId.ToString("X8") + " SetTempId 0x" + toAddress.ToString("X") + " 0x0004" + str1 + str2;

            SendStrCommand(strMessage);
            System.Threading.Thread.Sleep(100);

            // Verifies the write by reading back the same offset and comparing the reply with the
            // ID that was sent.
            return SendExaneOneMcuId(address, command);
        }

        /// <summary>
        /// 发送字符串命令(str) 往0XEF0D 前面添加 Hw id
        /// </summary>
        /// <param name="strCommand">0xAABBCCDD    SetHW 0xEE000001</param>
        public void SendStrCommand(string strCommand)
        {
            // 转换为字符编码
            byte[] byterCommand = Encoding.UTF8.GetBytes(strCommand);
            // The UTF-8 bytes of the text are sent on the id given to the constructor.
            comm.CANRBUS_FawardDebugMsg(byterCommand, m_sendId);
        }

        /// <summary>
        /// 查询STM 8 ID
        /// </summary>
        /// <param name="startAddress">ID 地址</param>
        /// <param name="comparadata">设定想要比较的数据</param>
        public bool SendExaneOneMcuId(uint startAddress, string comparadata)
        {
            bool flag;
            string str = "";   // 缓存将要传递的数据
            // The reply check starts after this query and roughly 200 ms of waiting; the loop
            // gives up after 20 polls, about 2.1 s in total.
            SendCommandQuryStm8Id(startAddress);
            System.Threading.Thread.Sleep(100);

            // 依次读取 STM 8 ID,一次可读取8个数据(最大)
            for (uint k = 0; k < 20; ++k)
            {
                System.Threading.Thread.Sleep(100);

                // 没有从指定 ID 返回信息,则继续等待
                if (comm.tte_se_info_byte == null)
                {
                    // A null field means no reply has arrived yet.
                    continue;
                }

                // 如果已经收到数据,长度为8,则进行处理
                if (comm.tte_se_info_byte.Length == INQURY_MUC_DATA_NUM)
                {
                    // 将数据进行转换
                    for (uint j = 0; j < comm.tte_se_info_byte.Length; ++j)
                    {
                        // Each byte becomes two uppercase hex digits, so 0x87, 0xF8 become "87F8".
                        // The case-insensitive compare below still matches lowercase input.
                        str = str + comm.tte_se_info_byte[j].ToString("X2");
                    }
                    // Cleared so the next query cannot read this stale reply.
                    comm.tte_se_info_byte = null; // 将信息置 null

                     // 比较接受到的数据与本地数据是否相等, 如果相等,则返回 true
                    if (string.Compare(str, comparadata, true) == 0)
                    {
                        flag = true;
                        return flag;
                    }
                    else
                    {
                        flag = false;
                    }

                    // Any reply of exactly 8 bytes ends the wait, match or not. Replies of other
                    // lengths are left in place and the polling continues.
                    return flag;
                }
            }// for (uint k = 0; k < 20; ++k)

            // After a timeout, the field is cleared so a late reply is not taken for the next
            // query.
            comm.tte_se_info_byte = null; // 将信息置 null

            return false;
        }

        /// <summary>
        /// 发送查询 STM 18B20 ID 指令
        /// </summary>
        public void SendCommandQuryStm8Id(uint idAddress)
        {
            string write = " ReadOrWriteMsg 0x03 ";   // read
            string number = " 0x0004";

            string str1 = " 0x";
            uint tt_se_address = (0x00003000 + idAddress); // id address
            uint hwId = comm.Debug_GetHwId(m_mainBrId, m_brdId, false);
            // For offset 8 and hwId 0x12, this yields "0x00000012 ReadOrWriteMsg 0x03  0x3008
            // 0x0004".
            string strMessage = "0x" + hwId.ToString("X8") + write + str1 + tt_se_address.ToString("X") + number;
            SendStrCommand(strMessage);   // 发送
        }
    }
}
