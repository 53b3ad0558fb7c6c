/*
 * Converts a binary log of fixed-size records into XLS workbooks or CSV files, driven by a
 * '#'-separated rules text. rulesFileLegalCheck screens the rules text; rules[0] is the record
 * length and every later entry describes one field. BinFileTransferToXlsOrCsvFile reads a copy of
 * the binary file and hands the bytes to Xls_Parser_Func or Csv_Parser_Func. Those methods cut the
 * bytes into records, group them into batches of at most i_RowNumberMax, and build one table per
 * sheet name from get_sheet_headers and get_row_items. StatusArray fields can be turned into text
 * through .stat or .value lookup files. The static t_old carries the last accepted timestamp from
 * one record to the next and is reset at the start of each sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Data;

namespace BMSTool
{
    public class BinAnalyze
    {
        #region  variables
		/// <summary>
		/// Caps the records per batch. When there is more than one batch, each batch gets its own
		/// XLS file, or its own set of CSV files, with a three-digit batch suffix.
		/// </summary>
		private static int i_RowNumberMax = 17000;  // 所有的sheet最大行数
		/// <summary>
		/// Holds the last accepted raw timestamp in seconds, before the time shift. get_row_items
		/// compares against it to drop records that go backwards. The parsers set it to 0 before
		/// each sheet, so comparisons never cross sheets.
		/// </summary>
		private static long t_old  = 0;				//  时间
        private static string statFolderPath;       // 状态信息cfg文件路径
		private static bool ignoreFlag = false;		// 忽略时间跳变异常的数据
		/// <summary>
		/// Fixed location for the working copy of the binary file. It is deleted before each
		/// conversion and again afterwards, so only one conversion can use it at a time.
		/// </summary>
		private static string bin_copy_path = G.CFG_DIR + "aqwerqwe.bin"; // 中间文件.之所以这么做是因为解析的bin文件正在被采集工具写中.中间文件就是它的copy副本
		#endregion

		#region open file and  rules backup analyze

        /// <summary>
        /// 解析文档是否合法
        /// </summary>
        /// <param name="rulesFilePath"></param>
        /// <param name="rules"></param>
        /// <returns></returns>
		public string rulesFileLegalCheck(string rulesFilePath, out string[] rules)
		{
            bool b_legal = true;
			rules = null;
			// Stays null when every line passes, so a null return means the rules are usable. Each
			// rejected line appends "Line", its 1-based number and its text.
			string showStr = null;

			// Row 0 holds the Chinese text and row 1 the English text. G.LANG_ID selects the row.
			string[,] s_arrMsg = { { "规则文件不存在！\r\n" }, 
								   { "not found rules file\r\n" } };
			// 规则文件不存在
			if (!File.Exists(rulesFilePath))
			{
				showStr = s_arrMsg[G.LANG_ID, 0];
				return showStr;
			}
			// 进行解析规则文件是否合格
			string[] lines = File.ReadAllLines(rulesFilePath);
            // Field 2 of a rule must be one of these exact strings after trimming, or the line is
            // rejected.
            string[] ruleTypes = {"byte","sbyte","ushort","short","uint","int","hex8","hex16","hex32",
                                     "time","CharArray","StatusArray","HexArray","Reserved"};
			for (int i = 0; i < lines.Length; i++)
			{
				// 将每一行不合法的内容全部丢弃
				b_legal = true;
				// The first line must be a bare integer, the byte length of one record. If it is
				// not, it falls through and is checked like any parameter line.
				if (i == 0)
				{
					// 第一行为每条数据的字节数，不合法时按参数行检查并提示
					try
					{
						int x = int.Parse(lines[0]);
						// Stored first, so rules[0] is the record length that the parsers later
						// read with int.Parse.
						rules = CSharpArray.MergerArray(rules, lines[i]);
						continue;
					}
					catch
					{
						b_legal = false;
					}
				}
				// 第二行起只取"//"左边的内容
				else if (lines[i].IndexOf("//") > -1)
				{
					// 去掉"//"及后续的数据
					int index = lines[i].IndexOf("//");
					lines[i] = lines[i].Remove(index).Trim();
					// 如果为空则不用在后面的判断逻辑中执行解析直接跳过，继续下次循环
					if (lines[i] == "")
					{
						continue;
					}
				}
                // 解析“#”分割开的各参数
				string[] parameters = lines[i].Split('#');
				// 分割份数不合法
				if (parameters.Length < 10
				   || !ruleTypes.Contains(parameters[2].Trim())  // 类型不合法
				   || parameters[9].Trim() == "")      // 无Sheet
				{
					b_legal = false;
				}   // 变量为.stat 或者.value格式
                else if (parameters[8].IndexOf('.') > 0
                    && !parameters[8].Trim().EndsWith(".stat")
                    && !parameters[8].Trim().EndsWith(".value"))
                {
                    b_legal = false;
                }
				else
				{
                    // 判断第三 第四 第五 第八等字段字符串是否可以正常转化为数值
					try
					{
						// The parsed values are only a format check and are thrown away. Field 5
						// is read as float here, but get_row_items reads it as decimal.
						int x = int.Parse(parameters[3]);
						x = int.Parse(parameters[4]);
						x = int.Parse(parameters[7]);
                        float y = float.Parse(parameters[5]);
					}
					catch
					{
						b_legal = false;
					}
				}
                // 如果合格则保存入数组
				if (b_legal)
				{
					rules = CSharpArray.MergerArray(rules, lines[i]);
				}
                else    // 不合格则消息参数第i行无效
				{
					showStr += "Line" + (i + 1) + "：" + lines[i] + "\r\n";
				}
			}
			return showStr;
		}
        /// <summary>
        /// 获取一行结果
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rules"></param>
        /// <param name="ignoreFlag"></param>
        /// <param name="statFolderPath"></param>
        /// <returns></returns>
		private List<string> get_row_items(byte[] buf,string sheet,string[] rules,bool ignoreFlag,string statFolderPath) 
        {
			// resultList is the row that gets returned. tmpList gets one entry for every entry
			// added to resultList, so an index into tmpList is also a column index. HexArray and
			// StatusArray put the merged integer into tmpList instead of their display text.
			List<string> resultList = new List<string>();
			List<string> tmpList = new List<string>();
			bool bRowEnd = false;		// 当前行结束标志
            // Starts at 1 to skip the record-length entry. The loop stops as soon as a time field
            // rejects the record.
            for (int i = 1; !bRowEnd && i < rules.Length; i++)
            {
                string[] cfgParts = rules[i].Split('#');
                // A rule joins the row when its sheet matches, when its sheet is "All", or for
                // every rule when the caller passes "*".
                if (cfgParts[9].Trim() == sheet
					|| cfgParts[9].Trim() == "All"
					|| sheet=="*")
				{
                    string type = cfgParts[2];
                    // Each rule restarts from its own byte offset within the record, so rules may
                    // appear in any order or overlap. Reading past the record length throws
                    // IndexOutOfRangeException.
                    int dataOffset = int.Parse(cfgParts[3]);			// 数据偏移量

					// Reserved adds no value and gets no header column in get_sheet_headers.
					if (type == "Reserved")
                    {
						// 占位
                        int num = int.Parse(cfgParts[4].Trim());		// 将为占位时num为占位字节的数目
                        dataOffset += num;
                    }
                    else if (type == "HexArray")		// 十六进制数组
                    {
						// Example: the bytes 34 12 show as "34 12", and v becomes 0x1234 = 4660
						// with the low byte first. With more than four bytes, only the first four
						// affect v, because the higher bytes shift out of the uint.
						int num = int.Parse(cfgParts[4].Trim());		// 字节数目
						byte[] ba = new byte[num];
						string sba = "";
						uint v = 0;
						for (int j = 0; j < num; j++)
						{
							// 读取
							ba[j] = buf[dataOffset++];
							sba += ba[j].ToString("X2") + " ";
						}
						// 低字节在前合并为数值
						for (int j = num - 1; j >= 0; j--)
						{
							v = v << 8 | ba[j];
						}
						// Removes the trailing space after the last byte of the text.
						sba = sba.TrimEnd();
						resultList.Add(sba);
						tmpList.Add(v.ToString());
					}
					else if (type == "StatusArray")
					{	// 读取状态字信息
						// Example: the bytes 01 80 become "01.80 ", then the lookup text is
						// appended after the trailing space.
						int num = int.Parse(cfgParts[4].Trim());		// 字节数目
						byte[] ba = new byte[num];
						uint v = 0;
						uint vs = 0;
						string var = cfgParts[8].Trim();
						string sba = "";
						// x1.x2. ... xn 格式显示形式 sba 的组成
						for (int j = 0; j < num; j++)
						{
							// 读取
							ba[j] = buf[dataOffset++];
							if (j == num - 1)
							{
								sba += ba[j].ToString("X2") + " ";
							}
							else
							{
								sba += ba[j].ToString("X2") + ".";
							}                    
						}
						// 低字节在前合并为数值
						for (int j = num - 1; j >= 0; j--)
						{
							v = v << 8 | ba[j];
						}
						// .value 格式需要使用字节合并以后的数据
						if (var.EndsWith(".value"))
						{
							vs = v;
						}
						// 状态字内容响应到 sba中
						if (var.IndexOf('.') > 0)
						{
							// The lookup file is read again for every record. A missing file just
							// leaves the hex text on its own.
							string varFile = statFolderPath + "\\" + var;
							if (var.EndsWith(".stat") && File.Exists(varFile))
							{
								// 取出STAT文件的信息
								STAT_FILE_INFO statInfo = load_status_cfg(varFile);
								// 读取状态信息
								sba += get_status_result(statInfo,ba,tmpList);
							}
							else if (var.EndsWith(".value") && File.Exists(varFile))
							{
								VALUE_FILE_INFO valInfo = load_value_cfg(varFile);
								// 读取状态信息
								sba += get_value_result(valInfo, vs, tmpList);
							}
						}
						resultList.Add(sba);
						tmpList.Add(v.ToString());
					}
					else if (type == "CharArray")
					{
						// 读取字符串
						int num = int.Parse(cfgParts[4].Trim());
						string s = "";
						for (int j = 0; j < num; j++)
						{
							// Each byte is cast directly to a char with a code point from 0 to
							// 255, with no encoding applied. Zero bytes stay in the string.
							s += (char)buf[dataOffset++];
						}
						resultList.Add(s);
						tmpList.Add(s);
					}
					else if (type == "time")
					{
						// 读取时间
						long timeStamp = ((uint)(buf[dataOffset++] | buf[dataOffset++] << 8 | buf[dataOffset++] << 16 | buf[dataOffset++] << 24));
						// 如果是FF FF FF FF 或者 00 00 00 00 说明不合法，该行将被丢弃
						if (timeStamp == 0 || timeStamp == 4294967295)
						{
							bRowEnd = true;
						}
						// 时间跳变的数据将被丢弃
						else if (ignoreFlag&&(timeStamp < t_old))
						{
							bRowEnd = true;
						}
						else
						{
							// t_old keeps the raw seconds. Example: a raw 1700000000 becomes
							// 1699971200 after the shift and 1699971200000 after the millisecond
							// step. That value goes to DATE_TIME.getDateTime and into tmpList.
							t_old = timeStamp;
							// 时间单位换算
							timeStamp -= 28800; //减去8个小时 
							timeStamp *= 1000;  //从秒变为毫秒
							DateTime date_time = DATE_TIME.getDateTime(timeStamp);
							resultList.Add(date_time.ToString("yyyyMMdd_HH:mm:ss"));
							tmpList.Add(timeStamp.ToString());
						}
					}
					else if (type == "byte" || type == "sbyte" 
						  || type == "ushort" || type == "short" 
						  || type == "uint" || type == "int")
					{
						// The field holds num consecutive values, each turned into a column value
						// as raw * factor - offset. Example: ushort bytes 2C 01 give 300. With a
						// factor of "0.1" and an offset of 40, that is 300*0.1-40 = -10, which
						// prints as "-10.0".
						int num = int.Parse(cfgParts[4].Trim());
						int offset = int.Parse(cfgParts[7].Trim());
						decimal factor = decimal.Parse(cfgParts[5].Trim());
						string formatStr = get_format(cfgParts[5].Trim());
						for (int j = 0; j < num; j++)
						{
							decimal v = 0;
							string sv = "";
							if (type == "sbyte")
							{
								sbyte sb = (sbyte)buf[dataOffset++];
								v = sb * factor - offset;
							}
							else if (type == "byte")
							{
								byte b = buf[dataOffset++];
								v = b * factor - offset;
							}
							else if (type == "short")
							{
								// Casting to short keeps the sign, so FF FF gives -1, while as
								// ushort the same bytes give 65535.
								short sd = (short)(buf[dataOffset++] | buf[dataOffset++] << 8);
								v = sd * factor - offset;
							}
							else if (type == "ushort")
							{
								ushort usd = (ushort)(buf[dataOffset++] | buf[dataOffset++] << 8);
								v = usd * factor - offset;
							}
							else if (type == "int")
							{
								// The shifted bytes combine directly into an int, so a set top bit
								// in the fourth byte gives a negative value.
								int si = (buf[dataOffset++] | buf[dataOffset++] << 8 | buf[dataOffset++] << 16 | buf[dataOffset++] << 24); ;
								v = si * factor - offset;
							}
							else if (type == "uint")
							{
								uint usi = (uint)((buf[dataOffset++] | buf[dataOffset++] << 8 | buf[dataOffset++] << 16) | buf[dataOffset++] << 24);
								v = usi * factor - offset;
							}
							sv = v.ToString(formatStr);
							resultList.Add(sv);
							tmpList.Add(sv);
						}
					}
					else if (type == "hex8" || type == "hex16" || type == "hex32")
					{
						// The factor and offset must still parse, or the record throws, but hex
						// values print raw with a fixed width. Example: hex16 bytes 34 12 give
						// "0x1234".
						int num = int.Parse(cfgParts[4].Trim());
						int offset = int.Parse(cfgParts[7].Trim());
						decimal factor = decimal.Parse(cfgParts[5].Trim());
						string formatStr = get_format(cfgParts[5].Trim());
						for (int j = 0; j < num; j++)
						{
							uint v = 0;
							string sv = "";
							if (type == "hex8")
							{
								v = buf[dataOffset++];
								formatStr = "X2";
							}
							else if (type == "hex16")
							{
								v = (uint)(buf[dataOffset++] | buf[dataOffset++] << 8);
								formatStr = "X4";
							}
							else if (type == "hex32")
							{
								v = (uint)(buf[dataOffset++] | buf[dataOffset++] << 8 | buf[dataOffset++] << 16 | buf[dataOffset++] << 24);
								formatStr = "X8";
							}
							sv = "0x" + v.ToString(formatStr);
							resultList.Add(sv);
							tmpList.Add(sv);
						}
					}
                }
            }
			// Any values collected before the rejecting time field are thrown away.
			if (bRowEnd)
			{
				return new List<string>();
			}
			return resultList;
        }

        /// <summary>
        /// 清除不需要的注释，空行等无效参数行
        /// </summary>
        /// <param name="orgLines"></param>
        /// <returns></returns>
		private string[] rejectNoteAndBlankLine(string[] orgLines)
		{
			// Stays null when no line survives. Each surviving line keeps everything before "//",
			// without trimming.
			string[] validLines = null;
			int i = 0;
			while (i < orgLines.Length)
			{
                // 得到去掉“//”及后序特殊字符的，有效的字符串
				string validStr = orgLines[i];
				// 只取“//”左边的内容
				if (orgLines[i].Trim() == "" 
					|| orgLines[i].StartsWith("//"))
				{
					i++;
					continue;
				}
                else if (orgLines[i].IndexOf("//") > -1)
                {
					validStr = orgLines[i].Remove(orgLines[i].IndexOf("//"));
                }
				// 将有效的行保存到字符串数组中
				validLines = CSharpArray.MergerArray(validLines, validStr);
				i++;
            }
			return validLines;
		}

        /// <summary>
        /// 获取状态字的配置文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
		private STAT_FILE_INFO load_status_cfg(string filePath)
		{
			// The file may start with a header of three '#'-fields, holding the relative address
			// and then the bytes per group. Lines starting with '#' give a byte id, a bit pattern,
			// meanings and an optional table name. Lines starting with '*' give a table name, a
			// value and its meanings.
			string[] lines = File.ReadAllLines(filePath);
			STAT_FILE_INFO status_info = new STAT_FILE_INFO();
			status_info.statDict = new Dictionary<uint, List<BIT_TABLE>>();
			status_info.multiBitTable = new Dictionary<string, Dictionary<uint, string>>();
			Dictionary<uint, string> valueDict = new Dictionary<uint,string>();
			string valueTableName = null;
			List<BIT_TABLE> bitList = new List<BIT_TABLE>();
			uint byteId = 0;
			// 清空非法的行数据，返回有效的行组成的字符数组
			string[] validLines = null;
			validLines = rejectNoteAndBlankLine(lines);
			for (int i = 0; i < validLines.Length; i++)
			{
				string[] sections = null;
				// The header is recognised only when the first valid line splits into exactly
				// three parts. Example: "#-1#8" sets the relative address to -1 and paraBytes to
				// 8. Any other first line leaves the relative address at 0 and is parsed as an
				// ordinary entry.
				if (i == 0)
				{
					sections = validLines[i].Split('#');
					if (sections.Length == 3)
					{
						int.TryParse(sections[1], out status_info.involvedParaRelativeAddr);
						uint.TryParse(sections[2], out status_info.paraBytes);
						continue;
					}
					else
					{ status_info.involvedParaRelativeAddr = 0; }
				}
				BIT_TABLE bitObj = new BIT_TABLE();
				if (validLines[i].StartsWith("#"))
				{
					sections = validLines[i].Split('#');
					try
					{
						// 前后的字节不同则将之前的保存到字典中，并创建新字典
						if (bitList != null
							&& uint.Parse(sections[STAT_SEG_ID.BYTE_ID]) != byteId)
						{
							status_info.statDict[byteId] = bitList;
							bitList = new List<BIT_TABLE>();
						}
						byteId = uint.Parse(sections[STAT_SEG_ID.BYTE_ID]);
						// Only the first character of the bit pattern is parsed, as the highest
						// bit, and the pattern's length gives the bit count. Example: "76" means
						// start bit 7 and 2 bits, so bits 7 and 6.
						string bit_address = sections[STAT_SEG_ID.BIT_ADDR].Trim()[0].ToString();
						bitObj.startBitId = Convert.ToByte(bit_address);					// 起始位数
						bitObj.bitAmount = (byte)sections[STAT_SEG_ID.BIT_ADDR].Trim().Length;// 字符串的长度
						// The meaning column is MEAN_Zh plus G.LANG_ID, so MEAN_En is reached when
						// G.LANG_ID is 1.
						bitObj.mean = sections[STAT_SEG_ID.MEAN_Zh + G.LANG_ID];		// 含义
					}
					catch
					{
						// A line with a bad byte id, a non-digit bit or too few fields is skipped
						// without any message.
						continue;
					}
					// 如果不止1位，则获取表格名称
					if (bitObj.bitAmount > 1)
					{
						try
						{
							// Only multi-bit fields look up a value table. Without a fifth field
							// the name stays null, and get_status_result then prints just the
							// meaning.
							bitObj.valueTableName = sections[STAT_SEG_ID.TABLE_NAME]; // 表格名称
						}
						catch
						{
							bitObj.valueTableName = null;
						}
					}
					bitList.Add(bitObj);
				}
				else if (validLines[i].StartsWith("*"))
				{
					sections = validLines[i].Split('*');
					try
					{
						// 前后的字节表名不同，则将之前的保存到字典中，并创建新字典 且 如果旧的字典不为空
						if (valueDict != null && valueDict.Count > 0
							&& sections[MULTIBIT_TABLE_SEG.TABLE_NAME] != valueTableName)
						{
							// 将valueDict中的数据保存到字典中
							status_info.multiBitTable[valueTableName] = valueDict;
							valueDict = new Dictionary<uint, string>();
						}
						valueTableName = sections[MULTIBIT_TABLE_SEG.TABLE_NAME];		// 表名
						valueDict[uint.Parse(sections[MULTIBIT_TABLE_SEG.VALUE])]		// 当前取值
							= sections[MULTIBIT_TABLE_SEG.MEAN + G.LANG_ID];		// 取值含义
					}
					catch { }
				}
			}
			// Stores the last group, which no id change has flushed. This is skipped when a group
			// with the same key was already stored.
			if (bitList != null && bitList.Count > 0
				&& !status_info.statDict.ContainsKey(byteId))
			{
				status_info.statDict[byteId] = bitList;
			}
			if (valueDict != null && valueDict.Count > 0
				&& !status_info.multiBitTable.ContainsKey(valueTableName))
			{
				status_info.multiBitTable[valueTableName] = valueDict;
			}
			return status_info;
		}

        /// <summary>
        ///  获取状态，状态数量一般较少均直接显示即可无需转换结果
        /// </summary>
        /// <param name="status_cfg"></param>
        /// <param name="status_code"></param>
        /// <param name="resultList"></param>
        /// <returns></returns>
		private string get_status_result(STAT_FILE_INFO status_cfg,byte[] status_code,List<string> resultList)
		{
			// The result is a series of "#meaning" segments. Multi-bit fields may add
			// "*tableText", for example "#Fault#Mode*Run".
			string mean = "";
			decimal involved_para=0;
			// 得到被参考的参数数值
			if (status_cfg.involvedParaRelativeAddr < 0)
			{
				// resultList.Count表示的是已经解析得到的结果的个数，加上偏移量后为待读取的状态字从0开始的绝对地址
				int index = resultList.Count + status_cfg.involvedParaRelativeAddr;
				involved_para = Convert.ToDecimal(resultList[index]);
			}
			// 判断状态字从这个字节开始是否有定义有，有则获取含义，没有则跳过
			for (int i = 0; i < status_code.Length; i++)
			{
				// An earlier field can switch between groups of byte ids. Example: with a selector
				// of 2, paraBytes of 8 and byte i = 1, byteId is 17. Without a header, the
				// selector is 0 and byteId is just i.
				uint byteId = (uint)(involved_para * status_cfg.paraBytes + i);
				if (status_cfg.statDict == null 
					|| status_cfg.statDict.Count<=0
					|| !status_cfg.statDict.ContainsKey(byteId))
				{
					continue;
				}
                // 取存储状态信息的链表
				List<BIT_TABLE> bitInfo = status_cfg.statDict[byteId];
				// 状态字不止一个
				for (int j = 0; j < bitInfo.Count; j++)
				{
					// 有定义的状态位数用temp综合到一起
					byte temp = 0;
					int right_shift = 0;
					right_shift = bitInfo[j].startBitId;
					// Bits are read from startBitId downward into temp. Example: start 7, 2 bits
					// and a byte of 0b10xxxxxx give temp = 0b10 = 2. Bit indexes outside 0 to 7
					// end the read early.
					for (int k = 0; k < bitInfo[j].bitAmount; k++)
					{
						int s = right_shift - k;
						if (s>7||s<0)
						{
							break;
						}
						temp = (byte)(temp << 1 | ((status_code[i] >> s) & 1));
					}
					// 只有一个有效位的解析
					if (bitInfo[j].bitAmount == 1)
					{	// 忽略那些为0，无需显示的状态
						// A single-bit field contributes only while its bit is set.
						if (temp > 0)
						{
							mean = mean + "#" + bitInfo[j].mean;
						}
					}
					else
					{
						// A multi-bit field always adds its meaning, even when temp is 0. The
						// table text is added only when temp is in the named table.
						mean = mean +  "#" + bitInfo[j].mean;
						if (bitInfo[j].valueTableName != null && status_cfg.multiBitTable != null 
							&& status_cfg.multiBitTable.ContainsKey(bitInfo[j].valueTableName))
						{
							var item = status_cfg.multiBitTable[bitInfo[j].valueTableName];
							if (item != null && item.ContainsKey(temp))
							{
								mean = mean + "*" + item[temp];
							}
						}
					}
				}
			}
			return mean;
		}

        /// <summary>
        /// 加载数值类型文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
		private VALUE_FILE_INFO load_value_cfg(string filePath)
		{
			// Optional header "#relAddr#maxParaNum", then "value#meaning" lines. Because empty
			// parts are removed, "#5#Idle" reads the same as "5#Idle". Lines that do not parse are
			// skipped without a message.
			VALUE_FILE_INFO value_info = new VALUE_FILE_INFO();
			value_info.valueDict = new Dictionary<uint, string>();
			string[] lines = File.ReadAllLines(filePath);
			lines = rejectNoteAndBlankLine(lines);
			for (int i = 0; i < lines.Length; i++)
			{
				string[] sections = null;
				if (i == 0)
				{
					sections = lines[i].Split('#');
					if (sections.Length == 3)
					{
						int.TryParse(sections[1], out value_info.involvedParaRelativeAddr);
						int.TryParse(sections[2], out value_info.maxParaNum);
						continue;
					}
					else
					{
						value_info.involvedParaRelativeAddr = 0;
						value_info.maxParaNum = 0;
					}
				}
				try
				{
					sections = lines[i].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
					value_info.valueDict[Convert.ToUInt32(sections[0])] = sections[1];
				}
				catch { }
			}
			return value_info;
		}

        /// <summary>
        /// 读取转换后的价值
        /// </summary>
        /// <param name="value_cfg"></param>
        /// <param name="value_code"></param>
        /// <param name="resultList"></param>
        /// <returns></returns>
		private string get_value_result(VALUE_FILE_INFO value_cfg, uint value_code, List<string> resultList)
		{
			string mean = "";
			decimal involved_para=0;
			if (value_cfg.involvedParaRelativeAddr < 0)
			{
				// resultList.Count表示的是已经解析得到的结果的个数，加上偏移量后为待读取的状态字从0开始的绝对地址
				int index = resultList.Count + value_cfg.involvedParaRelativeAddr;
				// Returns an empty text when the address would reach before the first field of the
				// record.
				if (index < 0) return mean;
				// If the referenced field is not a number, the selector stays 0.
				decimal.TryParse(resultList[index], out involved_para);
            }
			// Example: a selector of 1, maxParaNum of 16 and a raw value of 3 give key 19. Without
			// a header, maxParaNum is 0 and the key is the raw value.
			uint key = (uint)(involved_para* value_cfg.maxParaNum + value_code);

			if (value_cfg.valueDict != null && value_cfg.valueDict.Count > 0 && value_cfg.valueDict.ContainsKey(key))
			{
				mean = value_cfg.valueDict[key];
			}
			return mean;
		}

		/// <summary>
		///     读取到合并入数字到字符串的格式
		/// </summary>
		/// <param name="num_string"></param>
		/// <returns></returns>
		string get_format(string num_string)
		{
			// The number of characters after the dot sets the number of decimals. "0.01" gives
			// "0.00", "0.10" also gives "0.00", and "1" or "1." give "0", which means integers.
			string fomartStr = "0";
			// 0.01
			if (num_string.IndexOf('.') >= 0)// 若搜索到‘.’字符
			{
                // 计算得到小数点后需要保留的个数
				int decimalPlacesNum = num_string.Length - num_string.IndexOf('.') - 1;
				if (decimalPlacesNum > 0)
				{
					fomartStr = "0.";
					for (int i = 0; i < decimalPlacesNum; i++)
					{
						fomartStr = fomartStr + "0";	// “0”
					}
				}
			}
			return fomartStr;
		}
        #endregion


		#region xls or csv file operation
		// rules数组中的所有sheet名称从rules文档中读取
		private List<string> get_sheets_name(string[] rules) 
        {
            // Sheet names are kept in order of first appearance, without duplicates. "All" is
            // skipped because rules with that sheet join every sheet. The first rules entry is the
            // record length and is skipped.
            List<string> sheetList = new List<string>();
            // 从第2行起，第一行有效参数行无作用
            for (int k = 1; k < rules.Length; k++)
            {
                string[] parameters = rules[k].Split('#');
                string sheet = parameters[9].Trim();
                if (sheet != "" && sheet != "All")
                {
                    // 判断字符串在数组中是否存在
                    bool bExisted = false;
                    for (int j = 0; !bExisted && j < sheetList.Count; j++)
                    {
                        bExisted = (sheetList[j] == sheet);
                    }
                    // 如果不存在，则保存到数组
                    if (!bExisted)
                    {
                        sheetList.Add(sheet);
                    }
                }
            }
            return sheetList;
        }

		// 读取一个sheet所需要的头部，考虑到StatusArray和封包序号的特殊性
		private List<string> get_sheet_headers(string sheetName, string[] rules)
		{
			// Must give the same columns, in the same order, as get_row_items does for this sheet,
			// so header and values line up. Array types get one column without a unit. Reserved
			// gets none. Example: caption "Cell", count 3 and unit "V" give "Cell1(V)", "Cell2(V)"
			// and "Cell3(V)".
			List<string> headerList = new List<string>();
			// 从第2行起，第一行有效参数行无作用
			for (int m = 1; m < rules.Length; m++)
			{
				string[] parameters = rules[m].Split('#');
				if (parameters[9].Trim() == sheetName   
						|| parameters[9].Trim() == "All")
				{
					string type = parameters[2];
					if (type == "HexArray" || type == "CharArray" || type == "StatusArray")
					{
						headerList.Add(parameters[1].Trim());
					} 
					else if (type == "time" || type == "byte"
						|| type == "sbyte"|| type == "short" || type == "ushort"
						|| type == "int" || type == "uint" || type == "hex8"
						|| type == "hex16" || type == "hex32")
					{
						string unit = "";
						if (parameters[6].Trim() != "")
						{
							unit = "(" + parameters[6].Trim() + ")";
						}
						int num = int.Parse(parameters[4].Trim());
						if (num == 1)
						{
							headerList.Add(parameters[1].Trim() + unit);
						}
						else
						{
							for (int d = 0; d < num; d++)
							{
								headerList.Add(parameters[1].Trim() + (d + 1).ToString() + unit);
							}
						}
					}
				}
			}
			return headerList;
		}

        /// <summary>
        /// 主接口函数：转换
        /// </summary>
        /// <param name="binFilePath"></param>
        /// <param name="rules"></param>
        /// <param name="statFilesFolderPath"></param>
        /// <param name="resultFilePath"></param>
        /// <param name="resultFileType"></param>
        /// <param name="ignoreFlag"></param>
        /// <returns></returns>
        public bool BinFileTransferToXlsOrCsvFile(string binFilePath,string[] rules, 
                        string statFilesFolderPath,string resultFilePath, XLS_CSV_FILE resultFileType,bool ignoreFlag)
        {
			// Returns false when the binary file is missing or the old working copy cannot be
			// deleted. Otherwise it returns the parser's result. A resultFileType that is neither
			// XLS nor CSV writes nothing and returns true.
			bool b_succeed = true;
            if (!File.Exists(binFilePath))
			{
                return false;
			}
			string[,] s_arrMsg = { { "文件正在使用！\r\n" }, 
								   { "The document is being used!\r\n" } };
			// A failed delete of the old working copy is reported as a file in use.
			try
			{
				// 若已存在，则删除之前的中间文件，重新创建
				if (File.Exists(bin_copy_path))
				{
					File.Delete(bin_copy_path);
				}
			}
			catch
			{
				ShowMsg(s_arrMsg[G.LANG_ID,0]);
				return false;
			}
			statFolderPath = statFilesFolderPath;
			// 复制出一个副本后再读取，规避采集过程的占用问题
			File.Copy(binFilePath, bin_copy_path, true);
			FileStream fs = new FileStream(bin_copy_path, FileMode.Open);
			BinaryReader br = new BinaryReader(fs);
			byte[] bin_Buf = br.ReadBytes((int)fs.Length);
			if (resultFileType == XLS_CSV_FILE.XLS_FILE)
			{
				b_succeed = Xls_Parser_Func(bin_Buf,rules,resultFilePath,ignoreFlag,statFilesFolderPath);
			}
			else if (resultFileType == XLS_CSV_FILE.CSV_FILE )
			{
				b_succeed = Csv_Parser_Func(bin_Buf, rules, resultFilePath, ignoreFlag,statFolderPath);
			}
			// Closed only after the parser has returned, so the working copy stays open for the
			// whole conversion.
			br.Close();
			fs.Close();
			// 运行结束后删除中间文件
			if (File.Exists(bin_copy_path))
			{
				// A failed final delete is ignored. The next conversion tries again before
				// copying.
				try
				{
					File.Delete(bin_copy_path);
				}
				catch { }
			}
			return b_succeed;
        }

		#region unite_for_xls_or_csv

		// 对 xls文件的解析
		private bool Xls_Parser_Func(byte[] binDataBuf, string[] rules, string xlsPath, bool ignoreFlag, string statFolderPath)
        {
            // 解析暂停的标志位，异常或者 点击解析完毕时说明解析需要暂停，自动停止还是手动取消时的弹窗需要用到 
            bool b_succeed = true;
            // 用于在异常打开文件时操作逻辑，当遇到打开异常时，只提示一次文件已经打开的信息
            // 然后无论是选择退出操作 还是  选择继续操作都不会在打开文件时再次报异常并出弹窗信息
            bool bMsgFileIsOpeningShow = false;
            // An empty buffer returns false before anything is asked or created.
            if (binDataBuf == null || binDataBuf.Length <= 0)
            {
                return false;
            }
            // 若对应的结果文件已经存在则提示用户是否覆盖，然后再继续
			while (File.Exists(xlsPath))
			{
				string[,] s_arrMsg = { 
					{ xlsPath + "文件已经存在，请确认是否覆盖？\r\n不覆盖意味着新建一个xls文件", "renvinix", "文件已被打开，请先关闭！\r\n若要继续解析，请先关闭文件再点击确认按钮！" },
					{ xlsPath + " has already existed,please confirm whether to overwrite it or not!\r\n Not to overwrite means to create a new xls File", "Seltevel", "file has already been opened,please close the file first before click ''OK'' if you want to continue parsing" } 
				};
				// 会弹窗询问用户是否覆盖，覆盖则要求关闭对应的文件以删除之，否则重命名后再继续转换
				if (MessageBox.Show(s_arrMsg[G.LANG_ID, 0], s_arrMsg[G.LANG_ID, 1],
						MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
				{
					while (bMsgFileIsOpeningShow == false)
					{
						try
						{
							File.Delete(xlsPath);
							bMsgFileIsOpeningShow = true; // 此次退出do while循环
						}
						catch
						{
							MessageBoxResult msgRst = MessageBox.Show(xlsPath + s_arrMsg[G.LANG_ID, 2],
								s_arrMsg[G.LANG_ID, 1], MessageBoxButton.OKCancel, MessageBoxImage.Question);
							// 如果点击的是取消按钮，则结束此次解析，退出函数，返回到解析前的界面
							if (msgRst == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}
				}
				else
					xlsPath =  xlsPath.Insert(xlsPath.Length - 4, "(1)"); // 若选否则则以 xlsPath + "(1)"
			}
            // Example: 35000 bytes with a record length of 2 give 17500 records, so there are 2
            // batches of 17000 and 500. Trailing bytes shorter than one record are ignored, and 0
            // records means no batch runs and the method returns true.
            int dataByteNumber = int.Parse(rules[0]);   // 每条数据的字节数
            int rowsNumber = binDataBuf.Length / dataByteNumber;
            int sheetNumber = rowsNumber / i_RowNumberMax;  // 批次数
            if ((rowsNumber % i_RowNumberMax) > 0)
            {
                sheetNumber++;
            }
            // 获取 rules 中所有非“All”非空的 sheet 名称
            List<string> sheetList = get_sheets_name(rules);
            // 如果rules中没有分表标志，则默认创建名为“ALL”的sheet表
            if (!(sheetList.Count > 0))
            {
                sheetList.Add("ALL");
            }

            for (int i = 0; i < sheetNumber; i++)
            {
                if (!b_succeed)
                {
                    break;
                }
				// 解析到xls中的总行数，如果不能整除，则文件中多一个sheet
                int rows = i_RowNumberMax;      // 最大行数
                if (i == sheetNumber - 1)       // 若是最后一个sheet则单独计算来取得
                {
                    rows = rowsNumber - i_RowNumberMax * (sheetNumber - 1);
                }
				// 二维数组
                byte[][] bin_data = new byte[rows][];
                // Record j of batch i starts at byte (17000*i + j) * record length in the whole
                // buffer.
                for (int j = 0; j < rows; j++)
                {
                    bin_data[j] = new byte[dataByteNumber];
                    // 从起始位置复制字节数组得到对应当前行数据的二维数组
                    Array.Copy(binDataBuf, (i_RowNumberMax * i + j) * dataByteNumber, bin_data[j], 0, dataByteNumber);
                }

                //创建表格
                Microsoft.Office.Interop.Excel.Application ExcelApp = new Microsoft.Office.Interop.Excel.Application();
                SaveFileDialog saveDialog = new SaveFileDialog();
                Missing miss = Missing.Value;
                //excel应用
                ExcelApp = new Excel.Application();
                // 不显示窗口 
                ExcelApp.Visible = false;
                CultureInfo currentCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The thread culture is switched to en-US before the workbook calls are made.
                CultureInfo ci = new CultureInfo("en-us");
                // 指定程序当前使用的文化
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                // 工作簿
                Excel.Workbook workBook = ExcelApp.Workbooks.Add(miss);
                // 一个开始只有一个sheet，添加的则从第二个开始
                for (int j = 0; j < sheetList.Count; j++)
                {
                    if (!b_succeed)
                    {
                        break;
                    }
                    // 某个sheet解析成功后恢复变量
                    t_old = 0;
                    System.Data.DataTable dataTable = new System.Data.DataTable("Datas");
                    // 二维列表保存当前工作表的列名
                    List<string> cellNames = get_sheet_headers(sheetList[j], rules);
                    // initialize the columns
                    for (int k = 0; k < cellNames.Count; k++)
                    {
                        // DataTable column names must be unique, so two rules giving the same
                        // header text make Columns.Add throw.
                        dataTable.Columns.Add(cellNames[k], System.Type.GetType("System.String"));
                    }
                    // 解析出来的结果内容初始化
                    for (int k = 0; k < rows; k++)
                    {
                        List<string> rstRow = new List<string>();
						// A record that throws is skipped without a message. That includes a read
						// past the record end or more values than columns.
						try { 
							rstRow = get_row_items(bin_data[k]
								, sheetList[j], rules, ignoreFlag, statFolderPath);
							// 解析报文的一行，并把数据加入到一行中，把每行加入到文件中
							if (rstRow.Count > 0)
							{
								// 将每一行加入到 datatable 中
								dataTable.Rows.Add(rstRow.ToArray());
							}
						}catch { }
                    }

                    // save the test datas in the excel 
                    Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Worksheets.Add(miss, miss, miss, miss);
                    workSheet.Name = sheetList[j];  // sheet名称

                    for (int k = 0; k < dataTable.Columns.Count; k++)
                    {
                        // 写入列名
                        workSheet.Cells[1, k + 1] = dataTable.Columns[k].ColumnName.ToString();
                    }
                    Excel.Range r = workSheet.get_Range("a2", miss);     // 数据的起始位置
                    // 每批写入数据所用的区域
                    Excel.Range iOldRow = null;
                    // 获取转换后的行数
                    int iRows = dataTable.Rows.Count;
                    /*  导出速度会受以下两个变量的影响  */
                    int iStart = 0;		    // 起始position
                    int iCount = 0;         // 当批的个数
                    int tempCount = 1000;   // 单批最大
                    // 根据转换后的 datatable 表格的列数确定每批的行数
                    int iCols = dataTable.Columns.Count;
                    // 声明多维数组
                    object[,] arrObj = new object[tempCount, iCols];
                    // arrObj is reused between blocks. For a short last block, the target range
                    // has only iCount rows, so stale entries below it are not written.
                    iCount = tempCount;
                    //  批量导入数据
                    while (iStart < iRows)
                    {
                        // 计算当前批的个数
                        if (iRows - iStart < tempCount)
                        {
                            iCount = iRows - iStart;
                        }
						int iList;
                        // 将每批的数据保存到多维数组中
                        for (iList = 0; iList < iCount; iList++)
                        {
                            int a;
                            for (a = 0; a < iCols; a++)
                            {
                                arrObj[iList, a] = dataTable.Rows[iList + iStart][a].ToString();
                            }
                        }
						// 写单批解析得到每条数据
						string rangeA = "A" + (iStart + 2).ToString();       // 写入的起始位置
						string rangeB = "";          // 写入的结束位置
						// Builds the column letter of the end cell. For example, 3 columns end at
						// C, and 28 columns end at AB. More than 702 columns do not map to real
						// column names.
						if (iCols <= 26)
						{
							rangeB =  ((char)(65 + iCols - 1)).ToString() + (iStart + iCount + 1).ToString();
						}
						else
						{
							rangeB = ((char)(65 + ((iCols - 1) / 26 - 1))).ToString() 
									+ ((char)(65 + ((iCols - 1) % 26))).ToString() + (iStart + iCount + 1).ToString();
						}
						iOldRow = workSheet.get_Range(rangeA, rangeB); 
                        iOldRow.Value2 = arrObj;
                        iStart = iStart + iCount;
                    }
                    // The Excel stand-in hands out plain objects, which ReleaseComObject refuses.
                    if (iOldRow != null && Marshal.IsComObject(iOldRow))
                    {
                        Marshal.ReleaseComObject(iOldRow);
                        iOldRow = null;
                    }
                    // clear
                    dataTable.Clear();
                    // 删除工作簿默认的多余sheet
                    if (j == 0)
                    {
                        Excel.Sheets sheets = workBook.Worksheets;
                        try
                        {
                            Excel.Worksheet worksheet2 = (Excel.Worksheet)sheets.get_Item(2);
                            worksheet2.Delete();
                            Excel.Worksheet worksheet3 = (Excel.Worksheet)sheets.get_Item(2);
                            worksheet3.Delete();
							Excel.Worksheet worksheet4 = (Excel.Worksheet)sheets.get_Item(2);
							worksheet4.Delete();
						}
                        catch { }
                    }
                }
                // 若分多批解析，每批保存到单独的xls文件中
				if (sheetNumber == 1)
				{
					ExcelApp.ActiveWorkbook.SaveAs(xlsPath, miss, miss, miss, miss, miss,
						Excel.XlSaveAsAccessMode.xlNoChange, miss, miss, miss, miss, miss);
				}
				else
				{
					ExcelApp.ActiveWorkbook.SaveAs(xlsPath.Substring(0, xlsPath.Length - 4) + "_"
						+ i.ToString("000") + xlsPath.Substring(xlsPath.Length - 4, 4), miss, miss, miss, miss, miss,
						Excel.XlSaveAsAccessMode.xlNoChange, miss, miss, miss, miss, miss);
				}
                ExcelApp.Quit();
            }
            return b_succeed;
        }

        /// <summary>
        ///  解析到csv文件
        /// </summary>
        /// <param name="binDataBuf">原始数据</param>
        /// <param name="rules">解析规则</param>
		/// <param name="csvFolderPath">csv文件夹路径</param>
        /// <param name="ignoreFlag">忽略GPS跳变</param>
        /// <param name="statFolderPath">状态文件夹路径</param>
        /// <returns></returns>
        public bool Csv_Parser_Func(byte[] binDataBuf, string[] rules, string csvFolderPath, bool ignoreFlag, string statFolderPath)
        {
			bool b_succeed = true;
			// Once set, this flag stops any further overwrite-or-append question in this call.
			// Later existing files are opened with bIsAppending false, which means overwrite.
			bool bMsgFileIsOpeningShow = false;
            if (binDataBuf == null || binDataBuf.Length <= 0)
            {
                return false;
            }
            // 获取每条数据的字节数
            int dataByteNumber = int.Parse(rules[0]);
            // 计算如果解析到Excel中总的行数应该为多少
            int rowsNumber = binDataBuf.Length / dataByteNumber;
            int sheetNumber = rowsNumber / i_RowNumberMax;
            if ((rowsNumber % i_RowNumberMax) > 0)
            {
                sheetNumber++;
            }
            // 获取 rules 中所有非“All”非空的 sheet 名称
            List<string> sheetList = get_sheets_name(rules);
			// 如果rules中没有分表标志(即：从第二个开始的行都是具体参数，第一列未设置分表表名)，则默认创建名为“ALL”的sheet表
			if (!(sheetList.Count > 0))
			{
				sheetList.Add("ALL");
			}
            // The output folder is created when it is missing. Each sheet then gets its own CSV
            // file inside it.
            if (!Directory.Exists(csvFolderPath))
            {
                Directory.CreateDirectory(csvFolderPath);
            }
            for (int i = 0; i < sheetNumber; i++)
            {
                if (!b_succeed)
                {
                    break;
                }
                int rows = i_RowNumberMax;                  // 行数最大结果
                if (i == sheetNumber - 1)                   // 最后一次解析
                {
                    rows = rowsNumber - i_RowNumberMax * (sheetNumber - 1);
                }
                // 保存原始数据到rawDataArr中
                byte[][] rawDataArr = new byte[rows][];
                for (int j = 0; j < rows; j++)
                {
                    rawDataArr[j] = new byte[dataByteNumber];
                    Array.Copy(binDataBuf, (i_RowNumberMax * i + j) * dataByteNumber, rawDataArr[j], 0, dataByteNumber);
                }
				// 当解析列表sheetList中的每个字段内容解析完毕
                for (int j = 0; j < sheetList.Count; j++)
                {
					// 每一批保存数据到一次文件
					string writePath = "";
					// Example: folder "out", sheet "Cell" and batch 1 of several give
					// "out\Cell_001.csv". With one batch it is "out\Cell.csv".
					if (sheetNumber == 1) writePath = csvFolderPath + "\\"+ sheetList[j] + ".csv";
					else writePath = csvFolderPath + "\\" + sheetList[j] 
							         + "_" + i.ToString("000") + ".csv";
					// 如果解析的结果文件已经存在则弹出消息框让用户选择追加还是覆盖
					bool bIsAppending = false;
					string[,] arrMsg = { { "对应的csv文件已经存在，请确认是否覆盖？\r\n不覆盖意味着附加到文件末尾", "renvinix",
										"文件已被打开，请先关闭！\r\n若要继续解析，请先关闭文件再点击确认按钮！",},
										{ "The corresponding csv file has already existed,please confirm whether to overwrite it or not!\r\n Not to overwrite means to append to the end of file","Seltevel",
									  "file has already been opened,please close the file first before click ''OK'' if you want to continue parsing"} };
					if (!bMsgFileIsOpeningShow && File.Exists(writePath))
					{
						// Declined returns true for No, and here No means append to the existing
						// file.
						bIsAppending = Declined(arrMsg[G.LANG_ID,0], arrMsg[G.LANG_ID, 1], false);
						bMsgFileIsOpeningShow = true;
					}
					StreamWriter sw = null;
					try
					{ 
						// The file is written in GB2312. bIsAppending decides between appending
						// and overwriting.
						sw = new StreamWriter(writePath, bIsAppending, Encoding.GetEncoding("gb2312"));
					}catch
					{
						// OK retries the same sheet, because j-- undoes the loop's increment.
						// Cancel ends the whole conversion with false.
						bool msgCancel = Declined(writePath + arrMsg[G.LANG_ID,2], arrMsg[G.LANG_ID, 1], true);
						// 如果点击的是取消按钮，则结束此次解析，退出函数，返回到解析前的界面
						if (msgCancel)
						{
							return false;
						}
						j--;	// 重新解析
						continue;
					}
					// 某个sheet解析成功后恢复变量
                    t_old = 0;
                    // csv文件只有表头，没有第二个参数sheet。节约转换得到的结果文件大小
                    string writeStr = "";
					// 每批都需表头到文件
					List<string> cellNames = get_sheet_headers(sheetList[j], rules);
					// The header is written again for every file, including appended ones. Fields
					// are joined with plain commas and no quoting.
					for (int k = 0; k < cellNames.Count; k++)
					{
						if (k == 0)
							writeStr = cellNames[k];
						else
							writeStr = writeStr + "," + cellNames[k];
					}
					sw.WriteLine(writeStr);
					for (int k = 0; k < rows; k++)
					{
						// Records rejected by a time field come back empty and are left out of the
						// file.
						List<string> rstRow = get_row_items(rawDataArr[k], sheetList[j], rules, ignoreFlag, statFolderPath);
						// 无数据将不再解析
                        if (rstRow == null || rstRow.Count <= 0)
                        {
                            continue;
                        }
						// 正常写入文件
						for (int a = 0; a < rstRow.Count; a++)
						{
							if (a == 0)
								writeStr = rstRow[a];
							else
								writeStr = writeStr + "," + rstRow[a];
						}
						sw.WriteLine(writeStr);
                    }
                    sw.Close();
                }
            }
            return b_succeed;
        }
		#endregion


		#endregion

		// The message boxes of the CSV path live in these helpers, so the parser methods name no
		// WPF type and run where WPF is missing (Mono).
		private static void ShowMsg(string text)
		{
			MessageBox.Show(text);
		}

		/// <summary>Yes/No (or OK/Cancel when okCancel) question; true when No (Cancel) was chosen.</summary>
		private static bool Declined(string text, string caption, bool okCancel)
		{
			MessageBoxResult r = MessageBox.Show(text, caption, okCancel ? MessageBoxButton.OKCancel : MessageBoxButton.YesNo, MessageBoxImage.Question);
			return r == MessageBoxResult.No || r == MessageBoxResult.Cancel;
		}

		#region segment index
		// 解析规则各字段的序号
		public class RULES_SEG_ID
		{
			/// <summary>
			/// Field positions of a rules line after splitting on '#'. Index 0 is the text before
			/// the first '#'. get_row_items, get_sheet_headers and rulesFileLegalCheck use the same
			/// positions as literal numbers.
			/// </summary>
			public const int CAPTION = 1;
			public const int STYLE = 2;
			public const int ADDR = 3;
			public const int COUNT = 4;
			public const int FACTOR = 5;
			public const int UNIT = 6;
			public const int OFFSET = 7;
			public const int VAR = 8;
			public const int SHEET = 9;
		}

		// 状态字文件各字段的序号
		public class STAT_SEG_ID
		{
			/// <summary>
			/// Field positions of a '#' bit line in a .stat file. MEAN_En directly follows MEAN_Zh,
			/// so adding G.LANG_ID to MEAN_Zh reaches it.
			/// </summary>
			public const int BYTE_ID = 1;
			public const int BIT_ADDR = 2;
			public const int MEAN_Zh = 3;
			public const int MEAN_En = 4;
			public const int TABLE_NAME = 5;
		}

		// 多位取值表各字段的序号
		public class MULTIBIT_TABLE_SEG
		{
			/// <summary>
			/// Field positions of a '*' value-table line in a .stat file. The meaning column is
			/// MEAN plus G.LANG_ID.
			/// </summary>
			public const int TABLE_NAME = 1;
			public const int VALUE = 2;
			public const int MEAN = 3;
		}
		#endregion

	}
}
