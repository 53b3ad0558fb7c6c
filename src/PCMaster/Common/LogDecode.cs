/*
 * Turns a binary device log into text lines, optionally resolving message formats from a separate
 * dictionary file. Decode reads both files whole, then walks the log on 4-byte boundaries; each
 * record is a marshalled LOG_HEADER_INFO_t followed by 32-bit arguments for a dictionary format
 * (type 12) or inline UTF-8 text (type 13). Every decoded record becomes one output line with
 * timestamp, Sn, level, message and its start offset in hex. Decode returns a LOG_CODE_e status
 * and leaves failure details in the static infomation field.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PCMaster.Common
{
    /// <summary>
    /// 日志解码模块 - 将二进制日志转换为可读文本
    /// </summary>
    internal class LogDecode
    {
        // ---- 结构体定义 ----

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LOG_TIMESTAMP_INFO_t
        {
            /// <summary>
            /// Pack = 1 keeps these six one-byte fields contiguous, so the nested struct takes
            /// exactly six bytes of the header; each field reads a whole byte.
            /// </summary>
            public byte Second;    // 6 bits
            public byte Minute;    // 6 bits
            public byte Day;       // 5 bits
            public byte Hour;      // 5 bits
            public byte Month;     // 4 bits
            public byte Year;      // 6 bits
        }

        /// <summary>
        /// Size = 8 fixes the marshalled size, but the fields add up to 14 bytes (2+1+1+1+1+1+6,
        /// padded to the ushort's 2), so Marshal.SizeOf returns the larger of the two; Decode uses that value
        /// as the header stride.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct LOG_HEADER_INFO_t
        {
            /// <summary>
            /// In type 12 records Addr is a byte offset into the dictionary; in type 13 records
            /// Decode uses it as the inline text length.
            /// </summary>
            public ushort Addr;       // 0-15
            public byte Sn;           // 16-23
            public byte Type;         // 24-27
            public byte Level;        // 28-29
            public byte Count;        // 30-33
            public byte SourType;     // 34-36
            public LOG_TIMESTAMP_INFO_t Timestamp;
        }

        /// <summary>
        /// Decode gives data 15 zeroed words per record and fills only the first Count before
        /// formatting.
        /// </summary>
        public struct LOG_DATA_t
        {
            public LOG_HEADER_INFO_t header;
            // data指向原始日志数据（32位对齐，_u32数组开始地址）
            public uint[] data;
        }

        /// <summary>
        /// Decode returns LOG_END on the all-ones end word but LOG_SUCCESS when it runs out of
        /// bytes or a type 12 record's arguments are cut short, so callers should treat both as
        /// finished.
        /// </summary>
        public enum LOG_CODE_e
        {
            LOG_SUCCESS = 0,
            LOG_LOG_OPEN_FAIL = 1,
            LOG_LOGSTR_OPEN_FAIL = 2,
            LOG_OUTPUT_OPEN_FAIL = 3,
            LOG_PARSING_ERROR = 4,
            LOG_END = 5,
            LOG_LOGSTR_NOT_MATCHED = 6,
        }

        /// <summary>
        /// Assigned on failures but not reset when Decode starts.
        /// </summary>
        public static string infomation = "";

        // 级别字符串映射
        private static readonly string[] LevelStrings = new string[]
        {
            "ERRO", "WARN", "INFO", "DEBG"
        };

        /// <summary>
        /// 解码日志文件
        /// </summary>
        public static LOG_CODE_e Decode(string logName, string logstrName, string outputName)
        {
            int index = 0;
            int pos = 0;
            int code = 0; // LOG_SUCCESS
            byte[] logdata = null;
            byte[] logstrdata = null;
            StringBuilder stringBuf = new StringBuilder(256);
            StringBuilder strBuf = new StringBuilder(256);

            FileStream logFile = null;
            FileStream logstrFile = null;
            StreamWriter outputStream = null;

            try
            {
                if (!File.Exists(logName))
                {
                    infomation = "打开日志文件失败";
                    return LOG_CODE_e.LOG_LOG_OPEN_FAIL;
                }

                // 读取日志文件
                logFile = new FileStream(logName, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader br = new BinaryReader(logFile, Encoding.UTF8, true))
                {
                    logdata = br.ReadBytes((int)logFile.Length);
                }
                int logsize = logdata.Length;

                // 读取字典文件
                bool withStr = !string.IsNullOrEmpty(logstrName);
                int logstrsize = 0;
                // Without a dictionary, type 12 records fail the check below and reach the
                // unknown-type branch, which skips them four bytes at a time.
                if (withStr)
                {
                    if (!File.Exists(logstrName))
                    {
                        infomation = "打开字典文件失败";
                        return LOG_CODE_e.LOG_LOGSTR_OPEN_FAIL;
                    }

                    logstrFile = new FileStream(logstrName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    using (BinaryReader br = new BinaryReader(logstrFile, Encoding.UTF8, true))
                    {
                        logstrdata = br.ReadBytes((int)logstrFile.Length);
                    }
                    logstrsize = logstrdata.Length;
                }

                Console.WriteLine($"log size: {logsize}, logstr size: {logstrsize}");

                // 打开输出文件
                outputStream = new StreamWriter(outputName, false, Encoding.UTF8);
                // The output is truncated on open, and AutoFlush writes each line at once, so
                // lines decoded before an exception or early stop stay in the file.
                outputStream.AutoFlush = true;

                // Taken from the marshalled layout rather than a constant; it is both the minimum
                // bytes needed to parse a record and the step from header to payload.
                int headerSize = Marshal.SizeOf<LOG_HEADER_INFO_t>();

                while (pos < logsize)
                {
                    stringBuf.Clear();
                    strBuf.Clear();

                    LOG_DATA_t log = new LOG_DATA_t();
                    log.data = new uint[15];
                    Array.Clear(log.data, 0, log.data.Length);

                    // 按照 _u32 对齐
                    pos = ((pos + 3) / 4) * 4;
                    index = pos;

                    // 检查边界：防止读取越界
                    if (pos + headerSize > logsize)
                    {
                        // A tail shorter than a header is an error, not a clean end: with logsize
                        // 100, header 14 and pos 88, 88 + 14 = 102 exceeds 100, so decoding stops
                        // with LOG_PARSING_ERROR.
                        Console.WriteLine($"读取越界 offset:{pos}");
                        infomation = $"读取头越界 offset:{pos} logsize:{logsize}";
                        code = (int)LOG_CODE_e.LOG_PARSING_ERROR;
                        break;
                    }

                    // 读取头
                    uint v = BitConverter.ToUInt32(logdata, pos);
                    // The all-ones word is checked before marshalling, so the end marker is never
                    // formatted as a record.
                    if (v == 0xFFFFFFFF)
                    {
                        Console.WriteLine("读取到结束符");
                        code = (int)LOG_CODE_e.LOG_END;
                        break;
                    }

                    byte[] headerBytes = new byte[headerSize];
                    Buffer.BlockCopy(logdata, pos, headerBytes, 0, headerSize);

                    // Pinning lets PtrToStructure read the copied bytes through a raw pointer;
                    // freeing in finally keeps an exception from leaving the array pinned.
                    GCHandle handle = GCHandle.Alloc(headerBytes, GCHandleType.Pinned);
                    try
                    {
                        log.header = Marshal.PtrToStructure<LOG_HEADER_INFO_t>(handle.AddrOfPinnedObject());
                    }
                    finally
                    {
                        handle.Free();
                    }

                    // 格式化头：YYYY-MM-DD HH:MM:SS [SN][LEVEL]
                    string levelStr = log.header.Level < LevelStrings.Length
                        ? LevelStrings[log.header.Level]
                        : "NONE";
                    // Year is an offset from 2000 printed with four digits; levels outside 0 to 3
                    // print as NONE.
                    stringBuf.Append(
                        $"{log.header.Timestamp.Year + 2000u:D4}-{log.header.Timestamp.Month:D2}-{log.header.Timestamp.Day:D2} " +
                        $"{log.header.Timestamp.Hour:D2}:{log.header.Timestamp.Minute:D2}:{log.header.Timestamp.Second:D2} " +
                        $"[{log.header.Sn:D2}][{levelStr}]");

                    int strBufHeadLength = stringBuf.Length;
                    int printlen = 0;

                    if (log.header.Type == 12 && withStr) // MSG_STR
                    {
                        // 使用32位对齐 - _u32数组
                        int dataSize = 4 * log.header.Count;
                        // Count 3 means 12 argument bytes; if they run past the log's end the loop
                        // breaks without setting a code, so this truncated tail reports success.
                        if (pos + headerSize + dataSize > logsize)
                        {
                            // 数据不足
                            break;
                        }

                        byte[] dataBytes = new byte[dataSize];
                        Buffer.BlockCopy(logdata, pos + headerSize, dataBytes, 0, dataSize);

                        for (int i = 0; i < log.header.Count; i++)
                        {
                            log.data[i] = BitConverter.ToUInt32(dataBytes, i * 4);
                        }

                        // Addr must fall inside the dictionary; otherwise the dictionary is
                        // treated as not matching this log and decoding stops.
                        if (!(log.header.Addr < logstrsize))
                        {
                            Console.WriteLine("读取超过文件大小，logstr不匹配");
                            infomation = $"读取超过文件大小，logstr不匹配 log.header.Addr:{log.header.Addr} logstrsize:{logstrsize}";
                            code = (int)LOG_CODE_e.LOG_LOGSTR_NOT_MATCHED;
                            break;
                        }

                        // 错位检查 - 需要前一个字符是0（表示上一条记录结束）
                        if (log.header.Addr > 0)
                        {
                            // A format must begin right after a NUL, so a non-zero preceding byte
                            // means Addr lands mid-string. Only the header is skipped, so the
                            // argument words are examined next as a possible header.
                            if (logstrdata[log.header.Addr - 1] != 0)
                            {
                                Console.WriteLine("logstr不匹配 (前一个字符非0)");
                                pos += headerSize;
                                continue;
                            }
                        }

                        // 找到结尾/表达式 - 限制最大读取长度
                        int byteIndex = 0;
                        // At most 255 bytes and never past the dictionary end; each byte becomes a
                        // char of the same code, so multi-byte UTF-8 text is not reassembled.
                        int maxLen = Math.Min(255, logstrsize - log.header.Addr);
                        while (byteIndex < maxLen)
                        {
                            byte val = logstrdata[log.header.Addr + byteIndex];
                            if (val == 0) break;
                            strBuf.Append((char)val);
                            byteIndex++;
                        }

                        // 输出字符串
                        string format = strBuf.ToString();
                        // String arguments are not resolved; the raw 32-bit word is printed as
                        // eight hex digits instead.
                        format = format.Replace("%s", "%08X"); // %s转换为%08X

                        // With no arguments the format is written as is, bypassing
                        // CFormat.Snprintf; otherwise all 15 slots are passed, unused ones zero.
                        if (log.header.Count > 0)
                        {
                            string formatted = CFormat.Snprintf(format, log.data);
                            formatted = formatted.TrimEnd();
                            stringBuf.Append(formatted);
                            printlen = formatted.Length;
                        }
                        else
                        {
                            format = format.TrimEnd();
                            stringBuf.Append(format);
                            printlen = format.Length;
                        }

                        pos += headerSize + dataSize;
                    }
                    else if (log.header.Type == 13) // MSG_BUFFER
                    {
                        // Clamped to what the file holds: with logsize 100, pos 80 and header 14,
                        // an Addr of 10 gives 80 + 14 + 10 = 104, so dataLen becomes 6.
                        int dataLen = log.header.Addr;
                        if (pos + headerSize + dataLen > logsize)
                        {
                            dataLen = logsize - (pos + headerSize);
                        }

                        if (dataLen > 0)
                        {
                            string text = Encoding.UTF8.GetString(logdata, pos + headerSize, dataLen);
                            stringBuf.Append(text);
                            printlen = text.Length;
                        }

                        // dataLen may not be a multiple of 4; the alignment at the top of the loop
                        // rounds pos up, e.g. 8+5=13 becomes 16.
                        pos += headerSize + dataLen;
                    }
                    else
                    {
                        // Unknown types advance one word and retry, letting the loop resynchronise
                        // on the next aligned header; nothing is written for them.
                        Console.WriteLine($"匹配错误 type:0x{log.header.Type:X2} offset:{pos}");
                        pos += 4;
                        continue;
                    }

                    // 输出偏移地址
                    stringBuf.Append("       (0x" + index.ToString("X") + ")");

                    if (printlen != -1)
                    {
                        outputStream.WriteLine(stringBuf.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while code is still LOG_SUCCESS is reported as
                // LOG_OUTPUT_OPEN_FAIL, with the message kept in infomation.
                infomation = "异常: " + ex.Message;
                Console.WriteLine("异常: " + ex.Message);
                if (code == (int)LOG_CODE_e.LOG_SUCCESS)
                {
                    code = (int)LOG_CODE_e.LOG_OUTPUT_OPEN_FAIL;
                }
            }
            finally
            {
                logFile?.Close();
                logstrFile?.Close();
                outputStream?.Close();
            }

            return (LOG_CODE_e)code;
        }

        /// <summary>
        /// 安全的类printf格式化
        /// </summary>
        private static string SafeSprintf(string format, int[] args, int count)
        {
            // Handles %d, %u, %i, %x, %X, %% and %s; %s consumes an argument but prints nothing,
            // and a specifier with no argument left prints nothing. Example: "v=%x %s%%" with
            // {255, 7} and count 2 gives "v=ff %".
            if (string.IsNullOrEmpty(format)) return "";

            StringBuilder result = new StringBuilder();
            int argIndex = 0;

            for (int i = 0; i < format.Length; i++)
            {
                if (format[i] == '%' && i + 1 < format.Length)
                {
                    char next = format[i + 1];
                    if (next == 'd' || next == 'u' || next == 'i' || next == 'x' || next == 'X')
                    {
                        if (argIndex < count)
                        {
                            int val = args[argIndex];
                            if (next == 'x')
                                result.Append(val.ToString("x"));
                            else if (next == 'X')
                                result.Append(val.ToString("X"));
                            else
                                result.Append(val.ToString());
                            argIndex++;
                        }
                        i++;
                    }
                    else if (next == '%')
                    {
                        result.Append('%');
                        i++;
                    }
                    else if (next == 's')
                    {
                        if (argIndex < count) argIndex++; // 跳过字符串参数
                        i++;
                    }
                    else
                    {
                        // For an unrecognised pair only the % is appended here; the next character
                        // is copied on the following pass, so "%c" stays "%c".
                        result.Append(format[i]);
                    }
                }
                else
                {
                    result.Append(format[i]);
                }
            }

            return result.ToString();
        }
    }
}
