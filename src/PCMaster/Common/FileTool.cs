/*
 * Static helpers for the WinForms tool: copy a file through a save dialog, pick the newest
 * matching file in a folder, append part of a byte buffer to a file, read a whole file, and render
 * bytes as a hex-and-ASCII dump. The methods are independent of each other. Prompts are chosen by
 * comparing a language string with "en-US", and any other value gives Chinese. The only shared
 * state is the static information field, which ReadAllBytesFromFile sets when a read fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace PCMaster.Common
{
    /// <summary>
    /// 文件工具类，提供文件操作相关的静态方法
    /// </summary>
    public class FileTool
    {
        /// <summary>
        /// Assigned only when ReadAllBytesFromFile fails and never cleared, so an old message can
        /// outlive a later successful read; check the null return before reading it.
        /// </summary>
        public static string information = "";
        /// <summary>
        /// 打开文件保存对话框，允许用户选择保存位置和文件名
        /// </summary>
        /// <param name="sourceFilePath">源文件路径</param>
        /// <param name="lang">界面语言 ("zh-CN"=中文, "en-US"=英文)</param>
        public static void CopyFileWithSaveDialog(string sourceFilePath, string lang = "zh-CN")
        {
            // 根据语言设置提示信息
            string notFoundError, errorTitle;
            // Only the exact string "en-US" selects English; null, "en" or any other value falls
            // through to Chinese.
            if (lang == "en-US")
            {
                notFoundError = "Source file does not exist！";
                errorTitle = "Error";
            }
            else
            {
                notFoundError = "源文件不存在！";
                errorTitle = "错误";
            }

            // 检查原文件是否存在
            if (!File.Exists(sourceFilePath))
            {
                // A missing source ends the method before any dialog opens, and the method returns
                // nothing, so the caller cannot tell this case from a cancelled dialog.
                System.Windows.Forms.MessageBox.Show(notFoundError, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // 创建保存文件对话框

            using (var saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                // 设置对话框标题
                if (lang == "en-US")
                {
                    // errorTitle is reused as the dialog caption because its error text is no
                    // longer needed once the existence check has passed.
                    errorTitle = "Select save location and filename";
                }
                else
                {
                    errorTitle = "选择保存位置和文件名";
                }
                saveFileDialog.Title = errorTitle;
                // 设置文件过滤器
                saveFileDialog.Filter = "Csv File(*.csv) | *.csv |Excel File(*.xlsx) | *.xlsx |Excel 97 - 2003 File(*.xls) | *.xls | All File(*.*) | *.* ";
                // 默认文件名（取原文件名）
                saveFileDialog.FileName = Path.GetFileName(sourceFilePath);
                // 设置默认保存目录（取原文件所在目录）
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(sourceFilePath);
                // 提示是否覆盖已有文件
                saveFileDialog.OverwritePrompt = true;
                // 默认选择第一个过滤器
                saveFileDialog.FilterIndex = 1;
                // 关闭对话框前还原当前目录
                saveFileDialog.RestoreDirectory = true;

                // 显示对话框并检查用户是否点击了保存
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The copy and its success message share the try, so any exception from
                    // File.Copy, such as a locked target or a denied path, is shown in a message
                    // box and never reaches the caller. Overwrite is passed as true because
                    // OverwritePrompt has already asked the user; without it a confirmed overwrite
                    // would throw IOException.
                    try
                    {
                        // 获取用户选择的保存路径
                        string destFilePath = saveFileDialog.FileName;

                        // 执行文件复制操作（覆盖已存在的同名文件）
                        System.IO.File.Copy(sourceFilePath, destFilePath, true);

                        if (lang == "en-US")
                        {
                            System.Windows.Forms.MessageBox.Show($"File has been successfully copied：\n{destFilePath}", "successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show($"文件已成功复制到：\n{destFilePath}", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (lang == "en-US")
                        {
                            System.Windows.Forms.MessageBox.Show($"Error occurred while copying the file：\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show($"复制文件时发生错误：\n{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查找指定目录中包含特定关键字且后缀指定的文件中修改时间最新的文件
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="swNo">SWNO</param>
        /// <param name="suffix">文件后缀</param>
        /// <returns>最新修改的文件路径</returns>
        public static string FindLatestFile(string path, string swNo, string suffix)
        {
            // A missing directory shows a prompt and returns null, which is also the result when
            // nothing matches.
            if (!Directory.Exists(path))
            {
                if (FrmMain.m_lang == "en-US")
                    MessageBox.Show("The directory does not exist.: " + path, "System Prompt");
                else
                    MessageBox.Show("文件不存在: " + path, "系统提示");
                return null;
            }

            // "csv" and ".csv" both give the search pattern "*.csv". A null suffix throws here.
            if (!suffix.StartsWith("."))
                suffix = "." + suffix;

            // Starting at DateTime.MinValue lets the first match win; the strict > keeps the
            // earlier-enumerated file when two share a write time, and enumeration order is not
            // sorted.
            DateTime latestModifiedTime = DateTime.MinValue;
            string latestFilePath = null;

            foreach (string filePath in Directory.EnumerateFiles(path, "*" + suffix))
            {
                string fileName = Path.GetFileName(filePath);

                // Ordinal, case-sensitive match on the file name only; an empty swNo matches every
                // file and a null one throws.
                if (fileName.Contains(swNo))
                {
                    DateTime modifiedTime = File.GetLastWriteTime(filePath);

                    if (modifiedTime > latestModifiedTime)
                    {
                        latestModifiedTime = modifiedTime;
                        latestFilePath = filePath;
                    }
                }
            }

            return latestFilePath;
        }

        /// <summary>
        /// Writes from offset to the end minus two bytes: a 10-byte array with offset 2 writes
        /// indices 2 to 7, six bytes. If fewer than two bytes follow offset the count is negative
        /// and FileStream.Write throws ArgumentOutOfRangeException, which is not caught here.
        /// FileShare.Read lets other readers keep the file open meanwhile.
        /// </summary>
        public static void AppendBinaryLog(string directoryPath, string fileName,
                                           byte[] dataToWrite, int offset)
        {
            string filePath = directoryPath;
            // 以追加模式打开文件（文件不存在时自动创建）
            using (FileStream fs = new FileStream(
                filePath,
                FileMode.Append,
                FileAccess.Write,
                FileShare.Read))
            {
                // 写入二进制数据（排除最后2字节）
                fs.Write(dataToWrite, offset, dataToWrite.Length - offset - 2);
            }

            Console.WriteLine($"成功写入日志: {filePath} (大小: {dataToWrite.Length} 字节)");
        }

        /// <summary>
        /// 读取文件的二进制内容
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>包含文件二进制内容的字节数组；读取失败时返回 null</returns>
        public static byte[] ReadAllBytesFromFile(string filePath)
        {
            // An empty path only shows the prompt; execution continues, File.ReadAllBytes throws
            // ArgumentException, and the catch returns null. A null path skips the prompt and ends
            // the same way.
            if(filePath == "")
            {
                if(FrmMain.m_lang == "en-US")
                    MessageBox.Show("The file does not find.: " + filePath, "System Prompt");
                else
                    MessageBox.Show("文件未找到: " + filePath, "系统提示");
            }
            try
            {
                return File.ReadAllBytes(filePath);
            }
            catch (Exception)
            {
                information = "读取文件失败: " + filePath;
                return null;
            }
        }

        /// <summary>
        /// 将字节数组转换为16进制格式的字符串（带ASCII对照），便于查看日志
        /// </summary>
        /// <param name="bytes">二进制数组</param>
        /// <param name="bytesPerLine">每行显示的字节数（默认32个）</param>
        /// <returns>格式化的16进制+ASCII字符串</returns>
        public static string BytesToHexAndAscii(byte[] bytes, int bytesPerLine = 32)
        {
            // Null and empty input both return a fixed marker text, not an empty string, so the
            // result can be shown directly.
            if (bytes == null || bytes.Length == 0)
                return "空文件";

            StringBuilder sb = new StringBuilder();
            // 添加表头
            sb.AppendLine("Offset        00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F   ASCII");
            sb.AppendLine("--------------------------------------------------------------------------------------------------------------------------------");

            // Each pass builds one row: the offset as eight hex digits, each byte as two hex
            // digits and a space, then the ASCII column. With 40 bytes and the default 32, rows
            // start at 00000000 and 00000020, and the second row has 8 bytes and 24 blank cells.
            // The header always labels 32 columns, whatever bytesPerLine is.
            for (int i = 0; i < bytes.Length; i += bytesPerLine)
            {
                // 添加偏移地址
                sb.Append($"{i:X8}   ");

                // 处理每行的每个字节
                StringBuilder asciiBuilder = new StringBuilder();
                for (int j = 0; j < bytesPerLine; j++)
                {
                    // Missing cells are padded with three spaces in the hex part and one in the
                    // ASCII part, so the last row's ASCII column lines up with full rows.
                    if (i + j < bytes.Length)
                    {
                        byte currentByte = bytes[i + j];
                        // 添加16进制表示（两位大写，不足补0）
                        sb.Append($"{currentByte:X2} ");

                        // 处理ASCII字符（可打印字符显示原字符，其余显示.）
                        if (currentByte >= 32 && currentByte <= 126)
                        {
                            // Bytes outside 32 to 126 include CR and LF, which would break the
                            // one-line-per-row layout, hence the dot.
                            asciiBuilder.Append((char)currentByte);
                        }
                        else
                        {
                            asciiBuilder.Append('.');
                        }
                    }
                    else
                    {
                        // 补充空格使表格对齐
                        sb.Append("   ");
                        asciiBuilder.Append(" ");
                    }
                }

                // 添加ASCII部分
                sb.Append("   " + asciiBuilder.ToString());
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
