/*
 * Validates a rule script line by line and returns the accumulated error text, or null when
 * nothing is found. fileLegalityDetect reads the file and runs moduleRuleDetect over all lines to
 * check #moduleStart/#moduleEnd pairing and moduleTitle. It then passes each remaining line to
 * grammerStrDetect and then variablesStrDetect, which share two values carried by ref across
 * lines: grammType, which enforces the block order #func, {, #condition, #result, #check, }, and
 * checkContentType, which tracks the kind of the last #check line. variablesStrDetect hands body
 * lines to conditionOrderDetect, resultOrderDetect or checkOrderDetect by block, and these use the
 * bracket, value and index helpers and resolve $ names against the define file through
 * getDefineValue and DefineReplaceLegality. Most messages start with the 1-based line number, then
 * 行：, then the trimmed line.
 */
using SharpConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BMSTool.UI
{
    public class TTE_LegalityDetect
    {

        /// <summary>
        /// Path of the define file that every $ lookup in this class reads; DefineReplaceLegality
        /// reports an error when it does not exist. It is built from G.SOFTWARE_DIR.
        /// </summary>
        static string def_filepath = G.SOFTWARE_DIR + "testFile\\0define.ini";

        #region "文件规则检测"
        /// <summary>
        /// Kind of the most recent body line under #check: canFail lines set COMM_STATE_TYPE, data
        /// lines DATA_CHECK_TYPE, and a bare and/or LOGIC_TYPE. The value 0, which is not a member,
        /// means no body line has been seen since the last #check.
        /// </summary>
        public enum CHECK_CONTENT_TYPE
        {
            COMM_STATE_TYPE = 1,
            DATA_CHECK_TYPE = 2,
            LOGIC_TYPE = 3,
        }

        /// <summary>
        /// Values of grammType as grammerStrDetect walks a block, with 0 meaning nothing seen yet.
        /// The legal order is funcType, leftBigBracket, conditionType, resultType, checkType,
        /// rightBitBracket, after which a new #func may start.
        /// </summary>
        private const byte funcType = 1;
        private const byte leftBigBracket = 2;
        private const byte conditionType = 3;
        private const byte resultType = 4;
        private const byte checkType = 5;
        private const byte rightBitBracket = 6;

        private uint[] funcStrLineId;
        private byte bigBracketCount;

        /// <summary>
        /// Checks module framing over the whole file: #moduleStart and #moduleEnd must alternate,
        /// and each module needs a moduleTitle with a value. Each line of the caller's array is
        /// trimmed and loses its trailing // note in place, so later passes over the same array see
        /// the cleaned text; whole-line comments are trimmed but otherwise kept.
        /// </summary>
        public static string moduleRuleDetect(string[] lines)
        {
            // Starts null and stays null when the file passes; appending to it works because C#
            // string concatenation treats null as empty.
            string errInfo = null;
            bool ModuleStart = false;
            bool BMSTitle = false;
            // Open-module counter kept as a byte. A #moduleEnd with no open module wraps it from 0
            // to 255, and a second #moduleStart before an end makes it 2; the greater-than-1 test
            // below reports both.
            byte Mod_start_end_count = 0;
            for (UInt32 r = 0; r < lines.Length; r++)
            {
                lines[r] = lines[r].Trim();
                if (lines[r].StartsWith("//"))
                {
                    continue;
                }

                lines[r] = abandonTrailNote(lines[r]);
                if (lines[r].StartsWith("#moduleStart"))
                {
                    ModuleStart = true;
                    // Reset so each module must declare its own title before its #moduleEnd.
                    BMSTitle = false;
                    Mod_start_end_count++;
                }
                else if (lines[r].StartsWith("#moduleEnd"))
                {
                    Mod_start_end_count--;
                    // BMSTitle is only set by a moduleTitle line after the latest #moduleStart, so
                    // a title in an earlier module does not count.
                    if (!BMSTitle)
                        errInfo = errInfo + (r + 1).ToString() + "行：   " + lines[r] + "  该模块缺少moduleTitle\r\n";
                }
                else if (lines[r].StartsWith("moduleTitle"))
                {
                    BMSTitle = true;
                    // For example moduleTitle = BMS gives BMS, while an empty value or two pieces
                    // such as moduleTitle = A = B yields null and is reported.
                    string moduleStr = extract_valid_value(lines[r], new string[] { "moduleTitle", "=" });
                    if (string.IsNullOrEmpty(moduleStr))
                    {
                        errInfo = errInfo + (r + 1).ToString() + "行：   " + lines[r] + "\r\n";
                    }
                }
                // Runs after the counter update for either #moduleStart or #moduleEnd, so the
                // count tested is the one after this line.
                if (lines[r].StartsWith("#module"))
                {
                    if (Mod_start_end_count < 0 || Mod_start_end_count > 1)
                    {
                        errInfo = errInfo + (r + 1).ToString() + "行：   " + lines[r] + "  moduleStart和moduleEnd未成对出现\r\n";
                    }
                }
            }
            // A module still open at the end of the file is reported against the line number just
            // past the last line.
            if (Mod_start_end_count == 1)
            {
                errInfo = errInfo + (lines.Length + 1) + "行：     请检查是否缺少moduleEnd\r\n";
            }
            return errInfo;
        }

        /// <summary>
        /// Checks one structural line against the block order held in grammType and advances
        /// grammType to this line's kind even when the line is reported, so the following lines are
        /// judged as if it were correct. Body lines change nothing here; fileLegalityDetect hands
        /// them next to variablesStrDetect with the updated grammType. Returns one message line or
        /// null.
        /// </summary>
        public static string grammerStrDetect(string lineStr, UInt32 lineNum, ref byte grammType, ref CHECK_CONTENT_TYPE checkContentType)
        {
            string errInfo = null;
            string errSuffix = null;
            bool errFlag = false;//是否有错误标记
            if (lineStr.StartsWith("#func"))
            {
                // A #func may only start the file or follow a closing }.
                if (grammType != 0 && grammType != rightBitBracket)
                {
                    errFlag = true;
                    errSuffix = "  前是否缺少“}”";
                }
                bool haveSmallBracket = false;
                bool haveMidBracket = false;
                // The header must hold exactly one balanced ( ) pair and no [ ].
                string errStr = midAndSmallBracketsDetect(lineStr, lineNum, ref haveSmallBracket, ref haveMidBracket);
                if (!haveSmallBracket || haveMidBracket)
                {
                    errFlag = true;
                }
                else if (errStr != null)
                {
                    errFlag = true;
                }
                // The text between #func, ( and ) must be the single flag Y or N: #func(Y) gives
                // Y, while #func(Y) x leaves two pieces and gives null.
                string isRecord = extract_valid_value(lineStr, new string[] { "#func", "(", ")" });
                if (isRecord == null)
                {
                    errFlag = true;
                }
                else if(isRecord!="Y" && isRecord != "N")
                {
                    errFlag = true;
                }

                grammType = funcType;
            }
            else if (lineStr.StartsWith("{"))
            {
                // Each marker line must be the marker alone, so { with anything after it is
                // reported even when it is in the right place.
                if (lineStr != "{" || grammType != funcType)
                {
                    errFlag = true;
                    errSuffix = "  前是否缺少“#func”";
                }
                grammType = leftBigBracket;
            }
            else if (lineStr.StartsWith("#condition"))
            {
                if (lineStr != "#condition" || grammType != leftBigBracket)
                {
                    errFlag = true;
                    errSuffix = "  前是否缺少“{”";
                }
                grammType = conditionType;
            }
            else if (lineStr.StartsWith("#result"))
            {
                if (lineStr != "#result" || grammType != conditionType)
                {
                    errFlag = true;
                    errSuffix = "  前是否缺少“#condition”";
                }
                grammType = resultType;
            }
            else if (lineStr.StartsWith("#check"))
            {
                if (lineStr != "#check" || grammType != resultType)
                {
                    errFlag = true;
                    errSuffix = "  前是否缺少“#result”";
                }
                grammType = checkType;
                // Restarts line-kind tracking so the and/or rules in checkOrderDetect apply afresh
                // within each #check block.
                checkContentType = 0;
            }
            else if (lineStr.StartsWith("}"))
            {
                if (lineStr != "}" || grammType != checkType)
                {
                    errFlag = true;
                    errSuffix = "  前是否缺少“#check”";
                }
                else if (checkContentType == CHECK_CONTENT_TYPE.LOGIC_TYPE)
                {
                    errFlag = true;
                    errSuffix = "  “#check”下的最后一行不能为逻辑定义行";
                }
                grammType = rightBitBracket;
            }
            else if (lineStr.StartsWith("#") && !lineStr.StartsWith("#module"))
            {
                errFlag = true;
            }
            if (errFlag)
            {
                // errSuffix stays null for faults found only inside a #func header, so just the
                // line itself is shown.
                errInfo = errInfo + (lineNum + 1).ToString() + "行：   " + lineStr + errSuffix + "\r\n";
            }
            return errInfo;
        }
        //下一行判断类型，上一行标记变量类型，如果标记为三，判断是否符合条件的格式，如果标记为四，判断是否符合结果的格式
        //如果标记为五，判断该行变量和值是否属于正确的、应该出现的
        public static string variablesStrDetect(string lineStr, UInt32 lineNum, byte grammType, ref CHECK_CONTENT_TYPE checkContentType)
        {
            string errInfo = null;
            CHECK_CONTENT_TYPE lastCheckContenType = checkContentType;

            if (lineStr.StartsWith("#") || lineStr.StartsWith("{") || lineStr.StartsWith("}") || lineStr.StartsWith("moduleTitle") || lineStr.StartsWith("$"))
                return null;
            else
            {
                if (grammType == conditionType)
                {
                    errInfo = conditionOrderDetect(lineStr, lineNum);
                }
                else if (grammType == resultType)
                {
                    errInfo = resultOrderDetect(lineStr, lineNum);
                }
                else if (grammType == checkType)
                {
                    // Only the #check handler gets checkContentType, since only that block tracks
                    // line kinds.
                    errInfo = checkOrderDetect(lineStr, lineNum, ref checkContentType);
                }
                else
                {
                    errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + "\r\n";
                }
            }
            return errInfo;
        }

        //判断Condition是否按照条件的格式来定义的
        public static string conditionOrderDetect(string lineStr, UInt32 lineNum)
        {
            string errInfo = null;
            bool errFlag = false;//是否有错误标记

            if (lineStr.StartsWith("title"))
            {
                string isRight = extract_valid_value(lineStr, new string[] { "title", "=" });
                string errStr = DefineReplaceLegality(isRight, def_filepath);
                if (errStr != null)
                {
                    errFlag = true;
                    errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                    return errInfo;
                }
                else if (isRight == null)
                {
                    errFlag = true;
                }
            }
            else
            {
                errFlag = true;
            }

            if (errFlag)
            {
                errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + "\r\n";
            }

            return errInfo;
        }
        //判断Result里面的是否和缩写，Timeout和Holdtime是否是值，而且是数字；CanTx是把ID和DATA设置在定义了，且有长度；sleeptime等不高于65535
        public static string resultOrderDetect(string lineStr, UInt32 lineNum)
        {
            string errInfo = null;
            bool errFlag = false;//是否有错误标记
            try
            {
                if (lineStr.StartsWith("timeout"))
                {
                    string valueStr = extract_valid_value(lineStr, new string[] { "timeout", "=" });

                    // A null value from extract_valid_value throws here and is reported through
                    // the catch.
                    if (valueStr.StartsWith("$"))
                    {
                        string errStr = DefineReplaceLegality(valueStr, def_filepath);
                        if (errStr != null)
                        {
                            errFlag = true;
                            errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                            return errInfo;
                        }
                        valueStr = getDefineValue(valueStr, def_filepath);
                    }

                    if (valueStr == null)
                    {
                        errFlag = true;
                    }
                    else
                    {
                        // Parses only to prove the value is a non-negative integer that fits in 32
                        // bits; timeout=abc or timeout=-1 throws and is reported.
                        UInt32 timeout = Convert.ToUInt32(valueStr);
                    }
                }
                else if (lineStr.StartsWith("holdTime"))
                {
                    string valueStr = extract_valid_value(lineStr, new string[] { "holdTime", "=" });

                    if (valueStr.StartsWith("$"))
                    {
                        string errStr = DefineReplaceLegality(valueStr, def_filepath);
                        if (errStr != null)
                        {
                            errFlag = true;
                            errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                            return errInfo;
                        }
                        valueStr = getDefineValue(valueStr, def_filepath);
                    }

                    if (valueStr == null)
                    {
                        errFlag = true;
                    }
                    else
                    {
                        // Same 32-bit unsigned rule as timeout.
                        UInt32 holdTime = Convert.ToUInt32(valueStr);
                    }
                }
                else if (lineStr.StartsWith("can_tx"))
                {
                    bool haveSmallBracket = false;
                    bool haveMidBracket = false;
                    CAN_MSG msgStruct = new CAN_MSG();
                    string errStr = midAndSmallBracketsDetect(lineStr, lineNum, ref haveSmallBracket, ref haveMidBracket);
                    if (errStr != null)
                    {
                        errFlag = true;
                    }
                    else if (!haveSmallBracket || haveMidBracket)
                    {
                        errFlag = true;
                    }
                    else
                    {
                        // Splitting on the keyword and punctuation leaves the frame type, ID and
                        // data: can_tx=std(123,11223344) gives std, 123 and 11223344. Spaces are
                        // not separators, so can_tx = std(123,11223344) leaves extra blank pieces
                        // and fails the count of three below.
                        string[] segs = lineStr.Split(new string[] { "can_tx", "=", "(", ",", ")" }, StringSplitOptions.RemoveEmptyEntries);
                        // Each $ piece is replaced in place inside segs, so the checks below see
                        // the defined values rather than the names.
                        errStr = DefineReplaceLegality(segs, def_filepath);
                        if (errStr != null)
                        {
                            errFlag = true;
                            errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                            return errInfo;
                        }

                        if (segs.Length != 3)
                        {
                            errFlag = true;
                        }
                        else
                        {
                            // The ID is read as hex; in the example 123 is 0x123 = 291, inside the
                            // 11-bit standard limit of 0x7FF, while ext allows up to the 29-bit
                            // limit 0x1FFFFFFF.
                            msgStruct.ID = Convert.ToUInt32(segs[1].Trim(), 16);
                            if (segs[0] == "std")
                            {
                                msgStruct.ExternFlag = 0;
                                if (msgStruct.ID > 0x7FF)
                                    errFlag = true;
                            }
                            else if (segs[0] == "ext")
                            {
                                msgStruct.ExternFlag = 1;
                                if (msgStruct.ID > 0x1fffffff)
                                    errFlag = true;
                            }
                            // Data is hex text of whole bytes, at most 16 characters, so at most 8
                            // bytes: 11223344 passes as 4 bytes, while 112 (odd length) or 18
                            // characters is reported. DataLen takes the length of the converted
                            // array.
                            if (segs[2].Length > 16 || segs[2].Length < 0 || segs[2].Length % 2 != 0)
                            {
                                errFlag = true;
                            }
                            else
                            {
                                msgStruct.ByteData = CONFIG_FILE.msgStrTransferToByteData(segs[2]);
                                msgStruct.DataLen = (byte)msgStruct.ByteData.Length;
                            }
                        }
                    }
                }
                else if (lineStr.StartsWith("can_rx"))
                {
                    bool haveSmallBracket = false;
                    bool haveMidBracket = false;
                    CAN_MSG msgStruct = new CAN_MSG();
                    string errStr = midAndSmallBracketsDetect(lineStr, lineNum, ref haveSmallBracket, ref haveMidBracket);
                    if (errStr != null)
                    {
                        errFlag = true;
                    }
                    else if (!haveSmallBracket || haveMidBracket)
                    {
                        errFlag = true;
                    }
                    else
                    {
                        string[] segs = lineStr.Split(new string[] { "can_rx", "=", "(", ",", ")" }, StringSplitOptions.RemoveEmptyEntries);
                        errStr = DefineReplaceLegality(segs, def_filepath);
                        if (errStr != null)
                        {
                            errFlag = true;
                            errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                            return errInfo;
                        }

                        // can_rx accepts an ID alone, as in can_rx=ext(1ABC), or an ID with data;
                        // data here has no length cap, only an even length.
                        if (segs.Length < 2 || segs.Length>3)
                        {
                            errFlag = true;
                        }
                        else
                        {
                            msgStruct.ID = Convert.ToUInt32(segs[1].Trim(), 16);
                            if (segs[0] == "std")
                            {
                                msgStruct.ExternFlag = 0;
                                if (msgStruct.ID > 0x7FF)
                                    errFlag = true;
                            }
                            else if (segs[0] == "ext")
                            {
                                msgStruct.ExternFlag = 1;
                                if (msgStruct.ID > 0x1fffffff)
                                    errFlag = true;
                            }

                            if (segs.Length == 3)
                            {
                                if (segs[2].Length < 0 || segs[2].Length % 2 != 0)
                                {
                                    errFlag = true;
                                }
                                else
                                {
                                    msgStruct.ByteData = CONFIG_FILE.msgStrTransferToByteData(segs[2]);
                                    msgStruct.DataLen = (byte)msgStruct.ByteData.Length;
                                }
                            }
                        }
                    }
                }
                else if (lineStr.StartsWith("uart_tx"))
                {
                    // uart_tx only needs a single non-empty value after =, which is not inspected
                    // further.
                    string segStr = extract_valid_value(lineStr, new string[] { "uart_tx", "=" });
                    if (segStr == null)
                    {
                        errFlag = true;
                    }
                }
                else if (lineStr.StartsWith("sleepTime"))
                {

                    // Same define handling as timeout, but the value must fit in UInt16.
                    string valueStr = extract_valid_value(lineStr, new string[] { "sleepTime", "=" });
                    if (valueStr.StartsWith("$"))
                    {
                        string errStr = DefineReplaceLegality(valueStr, def_filepath);
                        if (errStr != null)
                        {
                            errFlag = true;
                            errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                            return errInfo;
                        }
                        valueStr = getDefineValue(valueStr, def_filepath);
                    }

                    if (valueStr == null)
                    {
                        errFlag = true;
                    }
                    else
                    {
                        // Parsing as UInt16 caps sleepTime at 65535; sleepTime=70000 overflows and
                        // is reported through the catch.
                        UInt16 sleepTime = Convert.ToUInt16(valueStr);
                    }
                }
                else
                {
                    errFlag = true;
                }

            }
            catch
            {
                // Any exception above, such as a null value or a failed Convert, becomes the
                // generic line message.
                errFlag = true;
            }

            if (errFlag)
            {
                errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + "\r\n";
            }

            return errInfo;
        }
        //判断Check里面变量，逻辑中and同时出现，合法变量区间；
        public static string checkOrderDetect(string lineStr, UInt32 lineNum, ref CHECK_CONTENT_TYPE checkContentType)
        {
            string errInfo = null;
            bool errFlag = false;//是否有错误标记

            try
            {
                if (lineStr.StartsWith("canFail"))
                {
                    checkContentType = CHECK_CONTENT_TYPE.COMM_STATE_TYPE;
                    string valueStr = extract_valid_value(lineStr, new string[] { "canFail", "=" });
                    if (valueStr.StartsWith("$"))
                    {
                        string errStr = DefineReplaceLegality(valueStr, def_filepath);
                        if (errStr != null)
                        {
                            errFlag = true;
                            errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + " " + errStr;
                            return errInfo;
                        }
                        valueStr = getDefineValue(valueStr, def_filepath);
                    }

                    // An unsigned suffix is dropped first, so canFail=1U counts as 1; only 0 or 1
                    // is accepted below.
                    if (valueStr.EndsWith("U"))
                    {
                        valueStr = valueStr.Substring(0, valueStr.Length - 1);
                    }

                    if (valueStr == null)
                    {
                        errFlag = true;
                    }
                    else if (valueStr != "0" && valueStr != "1")
                    {
                        errFlag = true;
                    }
                }
                else if (lineStr.StartsWith("data"))
                {
                    checkContentType = CHECK_CONTENT_TYPE.DATA_CHECK_TYPE;
                    bool haveSmallBracket = false;
                    bool haveMidBracket = false;
                    // data lines need [ ] and must not use ( ).
                    string errStr = midAndSmallBracketsDetect(lineStr, lineNum, ref haveSmallBracket, ref haveMidBracket);
                    if (errStr != null)
                    {
                        errFlag = true;
                    }
                    else if (haveSmallBracket || !haveMidBracket)
                    {
                        errFlag = true;
                    }
                    else
                    {
                        // Splitting on data and [ leaves the byte index first: data1[2]==0x60
                        // gives 1 and 2]==0x60, and the first piece goes straight to
                        // Convert.ToByte, so it must be a bare number.
                        string[] segs = lineStr.Split(new string[] { "data", "[" }, StringSplitOptions.RemoveEmptyEntries);//data[1][1]==0x61  [0x61,0x62] //data[1][1]==0x60 
                        string addressStr1 = "";
                        byte byteIndex = 0;
                        if (segs.Length < 2 || segs.Length > 3)
                        {
                            errFlag = true;
                        }
                        else if (segs.Length == 2)//如果[个数为一个的情况，则只有当做值使用才需要CHARNUM和CHARBIT
                        {
                            // Byte indexes start at 1, so 0 is reported; a value above 255 or
                            // non-numeric text throws into the catch.
                            byteIndex = Convert.ToByte(segs[0]);

                            if (byteIndex <= 0)
                            {
                                errFlag = true;
                            }
                            else
                            {
                                // For 2]==0x60 this returns ==0x60 and sets addressStr1 to 2, the
                                // bit index checked below by byteOrBitIndexDetect.
                                string valueStr = extract_valid_value(segs[1], new string[] { "]" }, ref addressStr1);
                                if (valueStr == null)
                                {
                                    errFlag = true;
                                }
                                else
                                {
                                    // The value is checked before the address, so a bad value is
                                    // reported without looking at the bit index.
                                    errFlag = checkValueRangeDetect(valueStr);
                                    if (!errFlag)
                                    {
                                        if (addressStr1 == null)
                                        {
                                            errFlag = true;
                                        }
                                        else
                                        {
                                            errFlag = byteOrBitIndexDetect(addressStr1);
                                        }
                                    }
                                }
                            }
                        }
                        else if (segs.Length == 3)    //data[1][1]==0x60 的形式，字节序号从1开始
                        {
                            // With two bracket groups, as in data1[1,8][3]==0x60, the first group
                            // 1,8 is a bit range and the second 3 a bit index, each checked by
                            // byteOrBitIndexDetect, while ==0x60 comes from the last group.
                            byteIndex = Convert.ToByte(segs[0]);
                            if (byteIndex <= 0)
                            {
                                errFlag = true;
                            }
                            else
                            {
                                string addressStr2 = "";
                                addressStr1 = extract_valid_value(segs[1], new string[] { "]" });
                                string valueStr = extract_valid_value(segs[2], new string[] { "]" }, ref addressStr2);
                                if (valueStr == null)//如果不符合上面的式子，直接退出
                                {
                                    errFlag = true;
                                }
                                else //否则对上面的两个式子，即第一个中括号中数只能是0x61或者0x61,0x62的形式，第二个中括号的值应该0x61==0x62
                                {
                                    errFlag = checkValueRangeDetect(valueStr);
                                    if (!errFlag)
                                    {
                                        if (addressStr1 == null)
                                        {
                                            errFlag = true;
                                        }
                                        else
                                        {
                                            errFlag = byteOrBitIndexDetect(addressStr1);
                                        }
                                    }
                                    if (!errFlag)
                                    {
                                        if (addressStr2 == null)
                                        {
                                            errFlag = true;
                                        }
                                        else
                                        {
                                            errFlag = byteOrBitIndexDetect(addressStr2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (lineStr == "or" || lineStr == "and")//如果是and or逻辑的话
                {
                    // and/or directly after #check, or right after another and/or, is reported;
                    // the kind becomes LOGIC_TYPE either way, so a } on the next line is also
                    // reported by grammerStrDetect.
                    if (checkContentType == 0)
                    {
                        errFlag = true;
                    }
                    else if (checkContentType == CHECK_CONTENT_TYPE.LOGIC_TYPE)
                    {
                        errFlag = true;
                    }
                    checkContentType = CHECK_CONTENT_TYPE.LOGIC_TYPE;
                }
                else
                {
                    errFlag = true;
                }
            }
            catch
            {
                errFlag = true;
            }

            if (errFlag)
            {
                errInfo = (lineNum + 1).ToString() + "行：   " + lineStr + "\r\n";
            }
            return errInfo;
        }

        //检测中括号和小括号是否完整
        public static string midAndSmallBracketsDetect(string lineStr, UInt32 lineNum, ref bool haveSmallBracket, ref bool haveMidBracket)
        {
            string errInfo = null;
            Byte midcount = 0, smallcount = 0;
            haveSmallBracket = false;
            haveMidBracket = false;
            for (UInt32 i = 0; i < lineStr.Length; i++)
            {
                if (midcount < 0 || midcount > 1 || smallcount < 0 || smallcount > 1)
                {
                    break;
                }

                if (lineStr.Substring((int)i, 1) == "(")
                {
                    // A second ( on the same line is reported at once.
                    if (haveSmallBracket)
                    {
                        errInfo = (lineNum + 1).ToString() + "行：   " + lineStr;
                        break;
                    }

                    haveSmallBracket = true;
                    smallcount++;
                }
                else if (lineStr.Substring((int)i, 1) == ")")
                {

                    smallcount--;
                }
                else if (lineStr.Substring((int)i, 1) == "[")
                {
                    haveMidBracket = true;
                    midcount++;
                }
                else if (lineStr.Substring((int)i, 1) == "]")
                {
                    midcount--;
                }
            }

            if (midcount != 0 || smallcount != 0)
                errInfo = (lineNum + 1).ToString() + "行：   " + lineStr;

            return errInfo;
        }

        //检测比较符号后的值是否为合法的数值
        public static bool checkValueRangeDetect(string valueStr)//AAA=20
        {
            bool errFlag = false;
            string[] valuebound = valueStr.Split(new string[] { ">=", "<=", ">", "<", "=" }, StringSplitOptions.RemoveEmptyEntries);
            string errStr = DefineReplaceLegality(valuebound, def_filepath);
            if (errStr != null)
            {
                errFlag = true;
                return errFlag;
            }

            Int64 value = 0;
            Decimal newValue = 0;
            if (valuebound.Length != 1)//只允许一个值，多了则不算
                return true;
            try
            {
                valuebound[0] = valuebound[0].Trim();
                // After trimming and dropping a U suffix, 0x values are read as hex into Int64, so
                // 0x60U passes as 96; any other text must parse as a decimal number, such as 20.
                if (valuebound[0].EndsWith("U"))
                {
                    valuebound[0] = valuebound[0].Remove(valuebound[0].Length - 1, 1);
                }

                if (valuebound[0].StartsWith("0x"))
                {
                    value = Convert.ToInt64(valuebound[0].Remove(0, 2), 16);
                    newValue = Convert.ToDecimal(value);
                }
                else
                {
                    newValue = Convert.ToDecimal(valuebound[0]);
                }

            }
            catch
            {
                errFlag = true;
            }
            return errFlag;
        }

        /// <summary>
        /// Returns true when bit index text breaks the rules: a single number must be 1 to 8, and a
        /// comma list must have an even count with each entry 1 to 8 and no smaller than the one
        /// before. For example 3 and 1,8 pass, 1,2,3 fails on count and 5,2 on order. Entries are
        /// parsed as plain decimal by Convert.ToByte, so other text throws to the caller's catch;
        /// an empty string passes.
        /// </summary>
        public static bool byteOrBitIndexDetect(string addressStr)//这是针对data[1][0x01,0x02]或者data[]的两种情况，data[1][3]!=0x46不属于两种情况内的
        {
            bool errFlag = false;
            string[] allstr = addressStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (allstr.Length > 1)//如果情况为data[1][0x01,0x02]，则具体判断0x01,0x02是否为要求的
            {
                if (allstr.Length % 2 != 0)
                {
                    return true;
                }

                Byte bitValue;
                for (Byte i = 0; i < allstr.Length; i++)
                {
                    bitValue = Convert.ToByte(allstr[i]);
                    if (bitValue < 1 || bitValue > 8)
                    {
                        errFlag = true;
                        break;
                    }
                    else if (i + 1 < allstr.Length && Convert.ToByte(allstr[i + 1]) < bitValue)
                    {
                        errFlag = true;
                        break;
                    }
                }
            }
            else if (allstr.Length > 0)
            {
                Byte bitValue = Convert.ToByte(allstr[0]);
                if (bitValue < 1 || bitValue > 8)
                {
                    errFlag = true;
                }
            }
            return errFlag;
        }

        /// <summary>
        /// Returns the one value left after splitting off the given keywords and separators,
        /// trimmed, or null when zero or several non-blank pieces remain. When = is a separator the
        /// original text must also end with that value, so a trailing separator as in timeout=5=
        /// gives null. For example timeout = 20 gives 20, and title = a = b gives null.
        /// </summary>
        public static string extract_valid_value(string originalStr, string[] splitStr)//这个提取分割出来的数据，分割的内容，比如xxx=yyyy则xxx和=分离，比如（zzzz）则（]分离
        {
            string convertStr = "";
            string[] strs = originalStr.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);
            string[] newStrs = null;
            for (Byte i = 0; i < strs.Length; i++)
            {
                strs[i] = strs[i].Trim();
                if (!string.IsNullOrWhiteSpace(strs[i]))
                    newStrs = CSharpArray.MergerArray(newStrs, strs[i]);
            }
            if (newStrs != null && newStrs.Length == 1)
            {
                convertStr = newStrs[0];
                if (splitStr.Contains("=") && !originalStr.EndsWith(convertStr))//这个是判断等于号右边是否有大于号或者小于号的情况，如果有则不符合
                {
                    convertStr = null;
                }

            }
            else//虽然分开来是1个，但是他们含有重复的或者关键字，直接算错误--data[2][1][2][1]==0x62
            {
                convertStr = null;
            }
            return convertStr;
        }//它和下面的重载函数有个区别，如果大于一个以上的，1=2那么函数直接返回空了，而下面那个函数还有indexPara等于1，value等于2，两个值

        /// <summary>
        /// Splits like the overload above but expects exactly two non-blank pieces, returning the
        /// second and passing the first out through indexPara: 2]==0x60 split on ] gives indexPara
        /// 2 and the value ==0x60. One piece, or three or more, sets both to null.
        /// </summary>
        public static string extract_valid_value(string originalStr, string[] splitStr, ref string indexPara)//检测前面的变量是否是大于一个有效的
        {
            string value = "";
            string[] strs = originalStr.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);
            string[] newStrs = null;
            for (Byte i = 0; i < strs.Length; i++)
            {
                strs[i] = strs[i].Trim();
                if (!string.IsNullOrWhiteSpace(strs[i]))
                    newStrs = CSharpArray.MergerArray(newStrs, strs[i].Trim());
            }

            if (value.Length == 1)//解决data[1][0x01]的情况，第一种情况
            {
                indexPara = null;
                value = newStrs[0];
            }
            else if (newStrs.Length == 2)
            {
                indexPara = newStrs[0];
                value = newStrs[1];
            }
            else
            {
                indexPara = null;
                value = null;
            }

            return value;

        }


        /// <summary>
        /// Cuts the text at the first // and trims it, so timeout=5 //ms becomes timeout=5; a //
        /// inside a value is cut the same way.
        /// </summary>
        public static string abandonTrailNote(string originalStr)//去掉尾部的//注释，比如“CHANNEL=//dewdew0.X2”则会变成CHANNEL=
        {
            string convertStrs = originalStr;
            if (originalStr.IndexOf("//") > -1)
            {
                int noteIndex = originalStr.IndexOf("//");
                convertStrs = originalStr.Remove(noteIndex).Trim();
            }
            return convertStrs;
        }

        /// <summary>
        /// Looks defineStr up in the define file through SL.load_string and strips any trailing
        /// note. When the result contains -, each piece split on - that starts with $ is looked up
        /// once more and the pieces are joined with the - removed: if $A gives $B-$C, $B gives 1
        /// and $C gives 2, the result is 12. Otherwise a result that itself starts with $ is looked
        /// up one further level; text still starting with $ after that is returned as is, which
        /// DefineReplaceLegality reports.
        /// </summary>
        public static string getDefineValue(string defineStr, string filePath)
        {
            string outputStr = SL.load_string(defineStr, filePath);
            if (outputStr.Contains("//"))
            {
                outputStr = abandonTrailNote(outputStr);
            }

            if (outputStr.Contains("-"))
            {
                string[] segs1 = outputStr.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                outputStr = "";
                for (int i = 0; i < segs1.Length; i++)
                {
                    string tempStr = segs1[i];
                    if (segs1[i].StartsWith("$"))
                    {
                        tempStr = SL.load_string(segs1[i], filePath);
                        tempStr = abandonTrailNote(tempStr);//宏定义的第一个是数字，后面有多个空格再注释的话，要先在内部去掉注释
                    }
                    outputStr += tempStr;
                }//最后出来的字符串中不含有空格等注释
            }
            else if (outputStr.StartsWith("$"))
            {
                outputStr = SL.load_string(outputStr, filePath);
                if (outputStr.Contains("//"))
                {
                    outputStr = abandonTrailNote(outputStr);
                }
            }
            return outputStr;
        }
        /// <summary>
        /// Resolves every $ entry of segs in place through getDefineValue, so callers go on to
        /// parse the resolved values. Returns a message at once if the define file is missing; an
        /// entry that resolves to empty text or to text still starting with $ sets a message, and
        /// the loop continues, so a later failure overwrites an earlier one.
        /// </summary>
        public static string DefineReplaceLegality(string[] segs, string filePath)
        {
            string errInfo = null;
            for (UInt32 i = 0; i < segs.Length; i++)
            {
                if (segs[i].StartsWith("$"))
                {
                    if (!System.IO.File.Exists(filePath))
                    {
                        errInfo = "宏定义文件不存在！\r\n";
                        return errInfo;
                    }

                    string errOrigin = segs[i];
                    segs[i] = getDefineValue(segs[i], filePath);
                    if (segs[i].StartsWith("$") || segs[i] == "")
                    {
                        errInfo = errOrigin + "没有找到宏定义的替换值\r\n";
                    }
                }
            }
            return errInfo;
        }
        /// <summary>
        /// Single-value form: it checks that a $ name resolves, but the resolved text stays local,
        /// so callers that need the value call getDefineValue themselves afterwards.
        /// </summary>
        public static string DefineReplaceLegality(string segs, string filePath)
        {
            string errInfo = null;
            if (segs.StartsWith("$"))
            {
                if (!System.IO.File.Exists(filePath))
                {
                    errInfo = "宏定义文件不存在！\r\n";
                    return errInfo;
                }

                string errOrigin = segs;
                segs = getDefineValue(segs, filePath);
                if (segs.StartsWith("$") || segs == "")
                {
                    errInfo = errOrigin + "没有找到宏定义的替换值\r\n";
                }
            }
            return errInfo;
        }


        /// <summary>
        /// Entry point: returns null when the file is missing or no rule is broken, otherwise the
        /// concatenated messages. moduleRuleDetect runs first on the same array and leaves each
        /// line trimmed and without trailing notes, and grammType and checkContentType then persist
        /// across lines for the whole file. An exception from either per-line check ends the loop
        /// and replaces every message gathered so far with one parse-failure message naming the
        /// file.
        /// </summary>
        public static string fileLegalityDetect(string filePath)
        {

            bool errNotOccur = true;
            string errInfo = null;

            //为产品信息准备
            PRODUCE_ANALYZE_RESULT[] produce_library = new PRODUCE_ANALYZE_RESULT[100];

            if (System.IO.File.Exists(filePath))
            {
                string[] lines = System.IO.File.ReadAllLines(filePath);
                byte grammType = 0;
                CHECK_CONTENT_TYPE checkContentType = 0;

                errInfo = errInfo + moduleRuleDetect(lines);
                for (uint lineIndex = 0; errNotOccur && lineIndex < lines.Length; lineIndex++)
                {
                    lines[lineIndex] = lines[lineIndex].Trim();
                    // Blank lines are passed over without touching grammType or checkContentType.
                    if (lines[lineIndex] != "")
                    {
                        try
                        {
                            // Whole-line comments, a bare "//" included, are skipped here.
                            if (lines[lineIndex].Length >= 2 && lines[lineIndex].Substring(0, 2) == "//") continue;
                            //去掉行末的注释
                            lines[lineIndex] = abandonTrailNote(lines[lineIndex]);
                            // grammerStrDetect must run first so variablesStrDetect reads the
                            // block type set by this line; a null from either call appends
                            // nothing.
                            errInfo = errInfo + grammerStrDetect(lines[lineIndex], lineIndex, ref grammType, ref checkContentType);
                            errInfo = errInfo + variablesStrDetect(lines[lineIndex], lineIndex, grammType, ref checkContentType);
                        }
                        catch
                        {
                            errNotOccur = false;
                        }
                    }
                }
            }
            // The parse-failure text replaces, rather than adds to, the messages already
            // collected.
            if (!errNotOccur)
            {
                errInfo = filePath + "  文件解析出错！！";
            }

            return errInfo;
        }
        #endregion



    }
}
