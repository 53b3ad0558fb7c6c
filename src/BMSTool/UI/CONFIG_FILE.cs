/*
 * Reads and writes SharpConfig INI files for parameter pages, main-screen register tables,
 * test-bench lookup tables and the control panel, and also parses a line-based test script format.
 * Most INI readers load a file, read counts from a catalog section, then walk sections whose
 * numbered names are built from those counts, producing Parameter lists or small structs.
 * string_classify splits a script into test cases made of condition, result and check lines.
 * condition_value_analyze, result_value_analyze and check_value_analyze then turn those line
 * arrays into structs, looking up $ names through def_filepath. Several methods read or reset
 * static fields and the SuperAdmin page flag, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SharpConfig;
using System.Windows;

namespace BMSTool.UI
{
    /// <summary>
    /// Every member is static, and the script parser keeps its progress in static fields that all
    /// calls share.
    /// </summary>
    public class CONFIG_FILE
    {
        #region define

        /// <summary>
        /// These are the analyze_type states in string_classify. Its switch uses defineTye through
        /// checkType, but the {, } and check-comment branches compare the literals 4, 6 and 7, so
        /// these values and those literals must stay equal.
        /// </summary>
        private const byte defineTye = 1;
        private const byte conditionType = 2;
        private const byte resultType = 3;
        private const byte checkType =   4;
        private const byte funcType = 5;
        private const byte funcStartType = 6;
        private const byte funcEndType = 7;

        public const byte dbValue = 1;
        public const byte sendData = 2;

        /// <summary>
        /// check_value_analyze stores one of these in CHECK_STRUCT.checkType: checkData for
        /// data[...] lines and checkCanState for canFail lines. The last line that matches decides
        /// the value.
        /// </summary>
        public const byte checkData = 1;
        public const byte checkCanState = 2;

        /// <summary>
        /// These fill CHECK_DETAILS.checkDataType: byteType for one-bracket checks such as
        /// data1[3]X and bitType for two-bracket checks such as data1[3][5]X.
        /// </summary>
        public const byte byteType = 1;
        public const byte bitType = 2;

        /// <summary>
        /// This joins a check line to the one before it and is taken from a standalone or/and line
        /// just above it.
        /// </summary>
        public const byte logicAndType = 1;
        public const byte logicOrType = 2;

        /// <summary>
        /// canState values: canFail=1 gives CAN_FailState, and any other value gives
        /// CAN_NormalState.
        /// </summary>
        public const byte CAN_NormalState = 0;
        public const byte CAN_FailState = 1;

        /// <summary>
        /// This marks the last kind of message sent in result_value_analyze, so a following
        /// sleepTime knows which message list its index points into. It is also stored per entry in
        /// sleepMsgType.
        /// </summary>
        public const byte canTxType = 1;
        public const byte uartTxType = 2;
        #endregion

        #region Entity
        public struct CHACK_DBVALUE
        {
            public string[] valueStr;
            public string[] dataScope;
        }

        /// <summary>
        /// result_value_analyze resets these to null; it builds its parsed messages in the
        /// RESULT_STRUCT it returns.
        /// </summary>
        static CAN_MSG[] txMsg = null;
        static CAN_MSG[] rxMsg = null;

        static uint timeout = 0;
        static uint holdTime = 0;
        static string[] dbValueStr = null;
        /// <summary>
        /// condition_value_analyze replaces this with a fixed seven-entry table on every call,
        /// including calls with a null array.
        /// </summary>
        static byte[] alarmLshNum = null;

        /// <summary>
        /// Holds parse messages from string_classify, one entry per problem, each starting with the
        /// 1-based source line. It is reset to null when each parse starts, copied into the
        /// summary, and must still be null for the final define_value_analyze call to run.
        /// </summary>
        public static string[] errorStr = null;

        /// <summary>
        /// check_value_analyze replaces this shared value with an empty one at the start of every
        /// call.
        /// </summary>
        public static CHACK_DBVALUE checkDbAnalyzeResult = new CHACK_DBVALUE();
        #endregion

        #region Ini格式文件共用函数

        /// <summary>
        /// 根据指定文件的头和文件内容获取key
        /// </summary>
        /// <param name="file_path">文件绝对路径</param>
        /// <param name="header">文件的头的信息，例如：[Electrode1]中的Electrode1</param>
        /// <param name="key">文件头中key值，例如：[Electrode1]中的fault</param>
        /// <returns></returns>
        public static string Get_ConfigValue(string file_path, string header, string key)
        {
            // A missing file gives an empty string instead of an exception; any failure inside
            // LoadFromFile still propagates.
            if (!File.Exists(file_path))
            {
                return "";
            }

            Configuration cfg = Configuration.LoadFromFile(file_path);
            // SharpConfig's indexers create a missing section or setting, so an absent header or
            // key also reads as an empty value instead of throwing.
            return cfg[header][key].Value;
        }

        /// <summary>
        /// 参数文件读取到参数队列函数
        /// </summary>
        /// <param name="file_path">参数文件路径（完整路径包含文件名和后缀）</param>
        /// <returns>返回一个参数队列</returns>
        public static List<Parameter> ParamFile_To_ParamList(string file_path)
        {
            List<Parameter> param_list = new List<Parameter>();

            // A missing file gives an empty list after a message box.
            if (!File.Exists(file_path))
            {
                MessageBox.Show(file_path + "文件未找到!");
                return param_list;
            }

            // Title and description keys start with G.LANG_PRE, so the file needs keys for the
            // active prefix, or these fields read empty.
            string langHeader = G.LANG_PRE + "Title";
            string langDiscript = G.LANG_PRE + "Description";
            string isHex = "HexFlag";
            string rerNum = "RerNum";

            Configuration cfg = new Configuration();
            cfg = (Configuration)Configuration.LoadFromFile(file_path);

            int sectionCount = cfg.SectionCount - 1;
            // Catalog.GroupNumber gives the number of groups and Catalog.ParamNumberN the size of
            // group N; groups are numbered from 1.
            uint group_num = cfg["Catalog"]["GroupNumber"].GetValue<uint>();
            PARAM_GROUP_INFO[] group_infos = new PARAM_GROUP_INFO[group_num];

            // The first pass collects each group's title and size, so the second pass knows how
            // many GroupNParamM sections to read.
            for (uint group_index = 1; group_index <= group_num; group_index++)
            {
                group_infos[group_index - 1].Title = cfg["Group" + group_index.ToString()][langHeader].Value.Trim();
                group_infos[group_index - 1].Number = cfg["Catalog"]["ParamNumber" + group_index.ToString()].GetValue<uint>();
            }
            for (int group_index = 1; group_index <= group_num; group_index++)
            {
                // Example: GroupNumber=2, ParamNumber1=2 and ParamNumber2=1 read Group1Param1,
                // Group1Param2 and Group2Param1 in that order. Each parameter takes its group's
                // title as Group.
                for (int param_index = 1; param_index <= group_infos[group_index - 1].Number; param_index++)
                {
                    Parameter temp_param = new Parameter();
                    string para_name = "Group" + group_index.ToString() + "Param" + param_index.ToString();
                    temp_param.Group = group_infos[group_index - 1].Title;
                    // Value starts empty. Each of the three checks below may load the stored
                    // Value, and a later one simply writes the same text again.
                    temp_param.Value = "";
                    temp_param.Unit = cfg[para_name]["Unit"].Value;
                    temp_param.Title = cfg[para_name][langHeader].Value.Trim();
                    temp_param.Description = cfg[para_name][langDiscript].Value;
                    temp_param.RerNum = cfg[para_name][rerNum].Value;

                    // When the software name starts with TTE_AIO, the stored value and EnTitle are
                    // also loaded.
                    if (G.SOFTWARE.StartsWith("TTE_AIO"))
                    {
                        temp_param.Value = cfg[para_name]["Value"].Value;
                        temp_param.EnglishTitle = cfg[para_name]["EnTitle"].Value;
                    }
                    if (G.LoadConfigValue)
                    {
                        temp_param.Value = cfg[para_name]["Value"].Value;
                    }

                    // On the super-admin page, values are loaded only when the file is
                    // DebugCmd.ini.
                    if (SuperAdmin.IS_SUPER_ADMIN_PAGE)
                    {
                        if (file_path.EndsWith("DebugCmd.ini"))
                        {
                            temp_param.Value = cfg[para_name]["Value"].Value;
                        }
                    }

                    #region Power采到BMS方案参数读取时把addr取出，写入改参数的Parameter.Addr。并取出相应的HexFlag
                    // Addr is read as hex only when present: both 1A0 and 0x1A0 give 416, and
                    // non-hex text throws.
                    if (cfg[para_name]["Addr"].Value != "")
                        temp_param.Addr = Convert.ToUInt32(cfg[para_name]["Addr"].Value, 16);

                    // HexFlag keeps its default unless the key has a value.
                    if (cfg[para_name][isHex].Value != "")
                        temp_param.HexFlag = cfg[para_name][isHex].GetValue<bool>();
                    #endregion
                    param_list.Add(temp_param);
                }
            }
            // Clears the super-admin flag after one read, so it affects only the first load or
            // save that follows setting it.
            SuperAdmin.IS_SUPER_ADMIN_PAGE = false;
            return param_list;
        }

        /// <summary>
        /// 参数文件ID读取到数组id_array的函数
        /// </summary>
        /// <param name="file_path_value">参数文件路径</param>
        public static string[] ParamFile_Id_To_Array(string file_path_value)
        {
            string langHeader = G.LANG_PRE;
            string langDiscript = G.LANG_PRE + "Title";

            uint num = 0;

            // There is no existence check here, so a failure inside LoadFromFile propagates to the
            // caller.
            Configuration cfg = (Configuration)Configuration.LoadFromFile(file_path_value);
            int sectionCount = cfg.SectionCount - 1;
            uint group_num = cfg["Catalog"]["GroupNumber"].GetValue<uint>();
            PARAM_GROUP_INFO[] group_infos = new PARAM_GROUP_INFO[group_num];

            int number = 0;
            for (uint group_index = 1; group_index <= group_num; group_index++)
            {
                group_infos[group_index - 1].Title = cfg["Group" + group_index.ToString()][langDiscript].Value.Trim();
                group_infos[group_index - 1].Number = cfg["Catalog"]["ParamNumber" + group_index.ToString()].GetValue<uint>();
                // num adds up all group sizes, so id_array has exactly one slot per parameter
                // section.
                num += group_infos[group_index - 1].Number;
            }
            string[] id_array = new string[num];
            // Names come out in file order; for example ParamNumber1=2 and ParamNumber2=1 give
            // Group1Param1, Group1Param2, Group2Param1. ParamFile_To_ParamList uses the same
            // order, so index i in both refers to the same parameter.
            for (int group_index = 1; group_index <= group_num; group_index++)
            {
                for (int param_index = 1; param_index <= group_infos[group_index - 1].Number; param_index++)
                {
                    string para_name = "Group" + group_index.ToString() + "Param" + param_index.ToString();
                    id_array[number] = para_name;
                    number++;
                }
            }
            return id_array;
        }

        /// <summary>
        /// 根据文件路径file_path查找配置文件中各组的标题和"ParamNumber+组号"的值
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static PARAM_GROUP_INFO[] Get_GroupNum_From_ParamFile(string file_path)
        {
            PARAM_GROUP_INFO[] group_infos = null;
            // Returns null, not an empty array, when the file is missing.
            if (!File.Exists(file_path))
            {
                MessageBox.Show(file_path + "文件未找到!");
                return group_infos;
            }
            string langDescript = G.LANG_PRE + "Title";

            Configuration cfg = new Configuration();
            cfg = (Configuration)Configuration.LoadFromFile(file_path);
            uint group_num = cfg["Catalog"]["GroupNumber"].GetValue<uint>();
            group_infos = new PARAM_GROUP_INFO[group_num];

            // This is the same group pass as in ParamFile_To_ParamList: GroupN titles with the
            // language prefix, numbered from 1, and Catalog.ParamNumberN counts.
            for (uint group_index = 1; group_index <= group_num; group_index++)
            {
                group_infos[group_index - 1].Title = cfg["Group" + group_index.ToString()][langDescript].Value.Trim();
                group_infos[group_index - 1].Number = cfg["Catalog"]["ParamNumber" + group_index.ToString()].GetValue<uint>();
            }
            return group_infos;
        }

        /// <summary>
        /// 参数队列写参数文件的函数
        /// </summary>
        /// <param name="file_path_value">参数文件路径</param>
        public static bool ParamList_To_ParamFile(string file_path_value,List<Parameter> param_list)
		{
			bool result=true;
            // Starts from an empty Configuration, so the save replaces the whole file with only
            // what is written below. Keys such as Description, Addr or HexFlag from the old file
            // are not carried over.
            Configuration cfg = new Configuration();
			uint groupNum=0;
			string thisGroup="";
            // Counts groups as runs of equal neighbouring Group values, so parameters of one group
            // must sit together. For example, A, A, B, A counts three groups.
            for (int i = 0; i < param_list.Count; i++)
            {
                if (thisGroup != param_list[i].Group)
                {
                    thisGroup = param_list[i].Group;
                    groupNum++;
                }
            }
            PARAM_GROUP_INFO[] group_infos=new PARAM_GROUP_INFO[groupNum];
			
			groupNum=0;
			thisGroup="";
			// The second pass fills in each run's size. The Number != 0 test keeps the first run
			// in slot 0 instead of moving past it. Example: A, A, B gives sizes 2 and 1.
			for (int i = 0; i < param_list.Count; i++)
            {
                if (thisGroup != param_list[i].Group && group_infos[groupNum].Number != 0)
                {
                    groupNum++;
                }
				thisGroup=param_list[i].Group;
				group_infos[groupNum].Number++;
            }

            // Writes GroupNumber and ParamNumberN in the layout the readers expect; an empty list
            // saves GroupNumber 0 and no parameters.
            cfg["Catalog"].Name = "Catalog";
            cfg["Catalog"]["GroupNumber"].Value = group_infos.Length.ToString();
            for (uint group_index = 1; group_index <= group_infos.Length; group_index++)
            {
                cfg["Catalog"]["ParamNumber" + group_index.ToString()].Value = group_infos[group_index - 1].Number.ToString();
            }
            int number = 0;
            // number walks param_list in order while the loops rebuild GroupNParamM names, so list
            // order sets the section numbering.
            for (int group_index = 1; group_index <= group_infos.Length; group_index++)
            {
                for (int param_index = 1; param_index <= group_infos[group_index - 1].Number; param_index++)
                {
                    // For DebugCmd.ini on the super-admin page, each group also gets a GroupN
                    // section with its title and an empty Value. That section is rewritten with
                    // the same text once per parameter in the group.
                    if (SuperAdmin.IS_SUPER_ADMIN_PAGE)
                    {
                        if (file_path_value.EndsWith("DebugCmd.ini"))
                        {
                            string para_name1 = "Group" + group_index.ToString();
                            cfg[para_name1].Name = para_name1;
                            cfg[para_name1][G.LANG_PRE + "Title"].Value = param_list[number].Group;
                            cfg[para_name1]["Value"].Value = "";
                        }
                    }

                    string para_name = "Group" + group_index.ToString() + "Param" + param_index.ToString();
                    cfg[para_name].Name = para_name;
                    cfg[para_name][G.LANG_PRE + "Title"].Value = param_list[number].Title;
                    cfg[para_name]["Value"].Value = param_list[number].Value.ToString();
                    // Unit is written only when not on the super-admin page.
                    if (!SuperAdmin.IS_SUPER_ADMIN_PAGE)
                    {
                        cfg[para_name]["Unit"].Value = param_list[number].Unit;
                    }

                    number++;
                }
            }
            // Clears the super-admin flag just as the reader does. result is never set to false,
            // so the method returns true whenever it returns.
            SuperAdmin.IS_SUPER_ADMIN_PAGE = false;
            cfg.Save(file_path_value);
			return result;
        }
        

        /// <summary>
        /// 读取CAN_MSG结构体类型的List
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static List<CAN_MSG> Get_CanQuery(string file_path)
        {
            List<CAN_MSG> can_list = new List<CAN_MSG>();

            // A missing file gives an empty list, while a file that fails to load gives null after
            // a message, so callers see two different kinds of empty result.
            if (File.Exists(file_path))
            {
                Configuration cfg = new Configuration();

                #region
                try
                {
                    cfg = Configuration.LoadFromFile(file_path);
                }
                catch (Exception e)
                {
                    MessageBox.Show("CanQuery.ini has errors，"+e.Message);
                    return null;
                }
                #endregion
                int section_number = cfg.SectionCount;

                // Sections are named from "CanQuery1". The count includes the default section,
                // so the loop stops one short of it.
                for (int i = 1; (i < section_number); i++)//前面是从1开始，因为ini参数文件中存有一个默认段"[]"
                {
                    try
                    {
                        // Id and Data are hex text; for example, Id=18FF50E5 with
                        // Data=0102030405060708 becomes one CAN_MSG built with the fixed
                        // constructor arguments 0, 0 and 8.
                        string idStr = cfg["CanQuery"+i.ToString()]["Id"].Value;
                        uint id = Convert.ToUInt32(idStr.Trim(), 16);//字符串转整型
                        string dataStr = cfg["CanQuery" + i.ToString()]["Data"].Value;
                        ulong data = Convert.ToUInt64(dataStr.Trim(), 16);
                        can_list.Add(new CAN_MSG(id, 0, 0, 8, data));
                    }
                    catch
                    {
                        can_list.Clear();
                    }
                }
            }
            return can_list;
        }
        #endregion

/****************************************************************************三级主界面参数加载函数**********************************************************/
        #region 三级主界面参数加载

        /// <summary>
        /// 加载从应用笔记本位置获得的master_ui配置文件信息，用来决定主界面加载什么位置的什么配置文件
        /// </summary>
        public static Dictionary<string, uint> Master_Config_Load_MainUiCatalog(string filePath)
        {
            // Returns the four section counts read from Catalog; a missing file gives an empty
            // dictionary.
            Dictionary<string, uint> _masterCatalog = new Dictionary<string, uint>();
            if (File.Exists(filePath))
            {
                Configuration cfg = Configuration.LoadFromFile(filePath);
                if (cfg != null)
                {
                    // These key names are also the section name prefixes that
                    // Master_Config_load_MainUiPara reads; for example, NormalRegist=3 means
                    // sections NormalRegist0 to NormalRegist2.
                    _masterCatalog["NormalRegist"] = cfg["Catalog"]["NormalRegist"].GetValue<uint>();
                    _masterCatalog["WarnRegister"] = cfg["Catalog"]["WarnRegister"].GetValue<uint>();
                    _masterCatalog["WarnRankRegister"] = cfg["Catalog"]["WarnRankRegister"].GetValue<uint>();
                    _masterCatalog["MosSwitchState"] = cfg["Catalog"]["MosSwitchState"].GetValue<uint>();
                }
            }
            return _masterCatalog;
        }
        public static Dictionary<string, uint> Master_Config_Load_MainUiWarnCatalog(string filePath)
        {
            // Besides the two register counts, this dictionary holds one size per warn group, so
            // its Count is larger than the number of lists the bitmap loaders fill. They use it
            // only to size their arrays.
            Dictionary<string, uint> _warnCatalog = new Dictionary<string, uint>();
            if (File.Exists(filePath))
            {
                Configuration cfg = Configuration.LoadFromFile(filePath);
                if (cfg != null)
                {
                    _warnCatalog["WarnRegister"] = cfg["Catalog"]["WarnRegister"].GetValue<uint>();
                    _warnCatalog["WarnRankRegister"] = cfg["Catalog"]["WarnRankRegister"].GetValue<uint>();

                    // WarnLevel3Num is optional; when present,
                    // BackUpPower_Config_load_MainUiParaBitMap reads that many WarnLevel3ParaN
                    // sections.
                    if (cfg["Catalog"].Contains("WarnLevel3Num"))
                        _warnCatalog["WarnLevel3Num"] = cfg["Catalog"]["WarnLevel3Num"].GetValue<uint>();

                    // Group size keys count from 0: WarnRegister=2 reads WarnGroup0NUM and
                    // WarnGroup1NUM, and the rank groups follow the same pattern.
                    for (uint index = 0; index < _warnCatalog["WarnRegister"]; index++)
                    {
                        _warnCatalog["WarnGroup" + index.ToString() + "NUM"] = cfg["Catalog"]["WarnGroup" + index.ToString() + "NUM"].GetValue<uint>();
                    }

                    for (uint index = 0; index < _warnCatalog["WarnRankRegister"]; index++)
                    {
                        _warnCatalog["WarnRankGroup" + index.ToString() + "NUM"] = cfg["Catalog"]["WarnRankGroup" + index.ToString() + "NUM"].GetValue<uint>();
                    }
                }
            }
            return _warnCatalog;
        }
        /// <summary>
        /// 读取应用笔记本指定的方案配置文件
        /// </summary>
        /// <returns></returns>
        public static List<Parameter>[] Master_Config_load_MainUiPara(string filePath, Dictionary<string, uint> dicNum)
        {
            G g = G.GetInstance;

            // There is one list per catalog key. The blocks below fill slots from 0 in the fixed
            // order NormalRegist, WarnRegister, WarnRankRegister, MosSwitchState, and each block
            // except the last creates the list for the next slot.
            List<Parameter>[] _returnArray = new List<Parameter>[dicNum.Count];
            uint index = 0;
            // A missing file returns an array whose slots are all null.
            if (File.Exists(filePath))
            {
                Configuration cfg = Configuration.LoadFromFile(filePath);

                if (dicNum.ContainsKey("NormalRegist"))
                {
                    _returnArray[index] = new List<Parameter>();
                    for (uint num = 0; num < dicNum["NormalRegist"]; num++)
                    {
                        Parameter param = new Parameter();
                        // Cluster in NormalRegist sections is multiplied by G.CLUSTER_LENGTH, so
                        // Cluster=2 gives twice G.CLUSTER_LENGTH.
                        param.Cluster = cfg["NormalRegist" + num.ToString()]["Cluster"].GetValue<uint>()*G.CLUSTER_LENGTH;
                        param.Value = cfg["NormalRegist" + num.ToString()]["Value"].Value.Trim();
                        // Addr is optional hex text. Factor, Offset and RerNum below are likewise
                        // read only when non-empty; otherwise Parameter's defaults stay.
                        if (cfg["NormalRegist" + num.ToString()]["Addr"].Value != "") 
                            param.Addr = Convert.ToUInt32(cfg["NormalRegist" + num.ToString()]["Addr"].Value.Trim(), 16);
                        param.Title = cfg["NormalRegist" + num.ToString()][G.LANG_PRE + "Title"].Value;
                        param.Property = cfg["NormalRegist" + num.ToString()]["m_Property"].Value;
                        param.Unit = cfg["NormalRegist" + num.ToString()]["Unit"].Value;
                        param.HexFlag = cfg["NormalRegist" + num.ToString()]["HexFLag"].GetValue<bool>();

                        if (cfg["NormalRegist" + num.ToString()]["Factor"].Value != "") 
                            param.Factor = cfg["NormalRegist" + num.ToString()]["Factor"].GetValue<decimal>();
                        if (cfg["NormalRegist" + num.ToString()]["Offset"].Value != "") 
                            param.Offset = cfg["NormalRegist" + num.ToString()]["Offset"].GetValue<decimal>();
                        if (cfg["NormalRegist" + num.ToString()]["RerNum"].Value != "")
                            param.RerNum = cfg["NormalRegist" + num.ToString()]["RerNum"].Value;
                        _returnArray[index].Add(param);
                    }
                    // Moves to the next slot and creates its list, because the WarnRegister block
                    // adds into the list already at the current index.
                    index++;
                    _returnArray[index] = new List<Parameter>();
                }

                if (dicNum.ContainsKey("WarnRegister"))
                {
                    for (uint num = 0; num < dicNum["WarnRegister"]; num++)
                    {
                        Parameter param = new Parameter();
                        // Only the two BALANCE_V15 software names read Cluster from the file, as a
                        // plain number with no G.CLUSTER_LENGTH multiplier; all others use
                        // G.CLUSTER_LENGTH itself.
                        if (G.SOFTWARE == "BALANCE_V15" || G.SOFTWARE == "SLAVE_V36_BALANCE_V15")
                        {
                            param.Cluster = uint.Parse(cfg["WarnRegister" + num.ToString()]["Cluster"].Value.Trim());
                        }
                        else
                        {
                            param.Cluster = G.CLUSTER_LENGTH;
                        }
                        param.Value = cfg["WarnRegister" + num.ToString()]["Value"].Value.Trim();
                        if (cfg["WarnRegister" + num.ToString()]["Addr"].Value != "") 
                            param.Addr = uint.Parse(cfg["WarnRegister" + num.ToString()]["Addr"].Value.Trim(), System.Globalization.NumberStyles.HexNumber);
                        param.Title = cfg["WarnRegister" + num.ToString()][G.LANG_PRE + "Title"].Value;
                        param.Property = cfg["WarnRegister" + num.ToString()]["m_Property"].Value;
                        if (cfg["WarnRegister" + num.ToString()]["Factor"].Value != "") 
                            param.Factor = cfg["WarnRegister" + num.ToString()]["Factor"].GetValue<decimal>();
                        
                        _returnArray[index].Add(param);
                    }
                    index++;
                    _returnArray[index] = new List<Parameter>();
                }

                if (dicNum.ContainsKey("WarnRankRegister"))
                {
                    for (uint num = 0; num < dicNum["WarnRankRegister"]; num++)
                    {
                        Parameter param = new Parameter();
                        param.Cluster = G.CLUSTER_LENGTH;
                        param.Value = cfg["WarnRankRegister" + num.ToString()]["Value"].Value.Trim();
                        if (cfg["WarnRankRegister" + num.ToString()]["Addr"].Value != "")
                            param.Addr = uint.Parse(cfg["WarnRankRegister" + num.ToString()]["Addr"].Value.Trim(), System.Globalization.NumberStyles.HexNumber);
                        param.Title = cfg["WarnRankRegister" + num.ToString()][G.LANG_PRE + "Title"].Value;
                        param.Property = cfg["WarnRankRegister" + num.ToString()]["m_Property"].Value;
                        if (cfg["WarnRankRegister" + num.ToString()]["Factor"].Value != "")
                            param.Factor = cfg["WarnRankRegister" + num.ToString()]["Factor"].GetValue<decimal>();
                        _returnArray[index].Add(param);
                    }
                    index++;
                    // Creates the MosSwitchState list; when all four keys are present,
                    // dicNum.Count is 4 and this is slot 3.
                    _returnArray[index] = new List<Parameter>();
                }

                if (dicNum.ContainsKey("MosSwitchState"))
                {
                    for (uint num = 0; num < dicNum["MosSwitchState"]; num++)
                    {
                        Parameter param = new Parameter();
                        param.Cluster = G.CLUSTER_LENGTH;
                        param.Value = cfg["MosSwitchState" + num.ToString()]["Value"].Value.Trim();
                        if (cfg["MosSwitchState" + num.ToString()]["Addr"].Value != "")
                            param.Addr = uint.Parse(cfg["MosSwitchState" + num.ToString()]["Addr"].Value.Trim(), System.Globalization.NumberStyles.HexNumber);
                        param.Title = cfg["MosSwitchState" + num.ToString()][G.LANG_PRE + "Title"].Value;
                        param.Property = cfg["MosSwitchState" + num.ToString()]["m_Property"].Value;
                        if (cfg["MosSwitchState" + num.ToString()]["Factor"].Value != "")
                            param.Factor = cfg["MosSwitchState" + num.ToString()]["Factor"].GetValue<decimal>();
                        // MosSwitchState entries also carry an optional Unit.
                        if (cfg["MosSwitchState" + num.ToString()]["Unit"].Value != "")
                            param.Unit = cfg["MosSwitchState" + num.ToString()]["Unit"].Value;
                        _returnArray[index].Add(param);
                    }
                }
            }
            return _returnArray;
        }

        public static List<Parameter>[] Master_Config_load_MainUiParaBitMap(string filePath, Dictionary<string,uint> dicNum)
        {
            // The array size comes from the whole warn catalog, which holds more keys than there
            // are lists to fill.
            List<Parameter>[] _returnArray = new List<Parameter>[dicNum.Count];
            uint index = 0;
            if (File.Exists(filePath))
            {
                Configuration cfg = Configuration.LoadFromFile(filePath);
                // Slot 0 is skipped and stays null; warn bits go to slot 1 and warn-rank bits to
                // slot 2, so callers index from 1.
                index++;
                _returnArray[index] = new List<Parameter>();

                if (dicNum.ContainsKey("WarnRegister"))
                {
                    int cfgIndex = 0;
                    // cfgIndex runs across all groups, so section numbers are flat. For example,
                    // WarnGroup0NUM=3 and WarnGroup1NUM=2 read WarnRegister0 to WarnRegister4 into
                    // one list.
                    for (uint num = 0; num < dicNum["WarnRegister"]; num++)
                    {
                        for (uint normalNum = 0; normalNum < dicNum["WarnGroup" + num.ToString() + "NUM"]; normalNum++)
                        {
                            Parameter param = new Parameter();
                            param.Value = cfg["WarnRegister" + cfgIndex.ToString()]["Value"].Value.Trim();
                            param.Title = cfg["WarnRegister" + cfgIndex.ToString()][G.LANG_PRE + "Title"].Value.Trim();
                            param.Property = cfg["WarnRegister" + cfgIndex.ToString()]["m_Property"].Value.Trim();
                            _returnArray[index].Add(param);
                            cfgIndex++;
                        }
                    }
                    index++;
                    _returnArray[index] = new List<Parameter>();

                }

                if (dicNum.ContainsKey("WarnRankRegister"))
                {
                    int cfgIndex = 0;
                    for (uint num = 0; num < dicNum["WarnRankRegister"]; num++)
                    {
                        // Rank bits use the same flat numbering, starting again at
                        // WarnRankRegister0, and also pick up an optional hex Addr and a
                        // Description.
                        for (uint normalNum = 0; normalNum < dicNum["WarnRankGroup" + num.ToString() + "NUM"]; normalNum++)
                        {
                            Parameter param = new Parameter();
                            param.Value = cfg["WarnRankRegister" + cfgIndex.ToString()]["Value"].Value.Trim();
                            if (cfg["WarnRankRegister" + cfgIndex.ToString()]["Addr"].Value != "") 
                                param.Addr = Convert.ToUInt32(cfg["WarnRankRegister" + cfgIndex.ToString()]["Addr"].Value.Trim(), 16);
                            param.Description = cfg["WarnRankRegister" + cfgIndex.ToString()]["Description"].Value;
                            param.Title = cfg["WarnRankRegister" + cfgIndex.ToString()][G.LANG_PRE + "Title"].Value;
                            param.Property = cfg["WarnRankRegister" + cfgIndex.ToString()]["m_Property"].Value.Trim();
                            _returnArray[index].Add(param);
                            cfgIndex++;
                        }
                    }
                }
            }
            return _returnArray;
        }

        public static List<Parameter>[] BackUpPower_Config_load_MainUiParaBitMap(string filePath, Dictionary<string, uint> dicNum)
        {
            // Unlike the previous loader, lists start at slot 0: warn bits, then warn-rank bits,
            // then level-3 entries, with each block creating the next slot's list.
            List<Parameter>[] _returnArray = new List<Parameter>[dicNum.Count];
            uint index = 0;
            if (File.Exists(filePath))
            {
                Configuration cfg = Configuration.LoadFromFile(filePath);
                _returnArray[index] = new List<Parameter>();

                if (dicNum.ContainsKey("WarnRegister"))
                {
                    int cfgIndex = 0;
                    for (uint group = 0; group < dicNum["WarnRegister"]; group++)
                    {
                        for (uint groupNum = 0; groupNum < dicNum["WarnGroup" + group.ToString() + "NUM"]; groupNum++)
                        {
                            Parameter param = new Parameter();
                            // Values, titles and properties are stored without trimming here.
                            param.Value = cfg["WarnRegister" + cfgIndex.ToString()]["Value"].Value;
                            param.Title = cfg["WarnRegister" + cfgIndex.ToString()][G.LANG_PRE + "Title"].Value;
                            param.Property = cfg["WarnRegister" + cfgIndex.ToString()]["m_Property"].Value;
                            _returnArray[index].Add(param);
                            cfgIndex++;
                        }
                    }
                    index++;
                    _returnArray[index] = new List<Parameter>();
                }


                if (dicNum.ContainsKey("WarnRankRegister"))
                {
                    int cfgIndex = 0;
                    for (uint group = 0; group < dicNum["WarnRankRegister"]; group++)
                    {
                        for (uint groupNum = 0; groupNum < dicNum["WarnRankGroup" + group.ToString() + "NUM"]; groupNum++)
                        {
                            Parameter param = new Parameter();
                            param.Value = cfg["WarnRankRegister" + cfgIndex.ToString()]["Value"].Value;
                            param.Title = cfg["WarnRankRegister" + cfgIndex.ToString()][G.LANG_PRE + "Title"].Value;
                            param.Property = cfg["WarnRankRegister" + cfgIndex.ToString()]["m_Property"].Value;
                            _returnArray[index].Add(param);
                            cfgIndex++;
                        }
                    }
                    index++;
                    _returnArray[index] = new List<Parameter>();
                }

                if (dicNum.ContainsKey("WarnLevel3Num"))
                {
                    // Level-3 entries are read from WarnLevel3Para0 upward, one per count, with no
                    // grouping.
                    for (uint num = 0; num < dicNum["WarnLevel3Num"]; num++)
                    {
                        Parameter param = new Parameter();
                        param.Value = cfg["WarnLevel3Para" + num.ToString()]["Value"].Value;
                        param.Title = cfg["WarnLevel3Para" + num.ToString()][G.LANG_PRE + "Title"].Value;
                        param.Property = cfg["WarnLevel3Para" + num.ToString()]["m_Property"].Value;
                        _returnArray[index].Add(param);
                    }
                }

            }
            return _returnArray;
        }
        #endregion


//**************************************************三级主界面 字文件处理函数***********************************************//
        #region  三级主界面 子文件处理函数
        /// <summary>
        /// AIO测试ISO等级
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<ISO_CHANNEL_ID> LoadIsoChannelId(string filePath)
        {

            List<ISO_CHANNEL_ID> tempList = new List<ISO_CHANNEL_ID>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();

                // If loading fails, a message is shown and reading goes on with the empty
                // Configuration created above.
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["TEST_NUMBER"]["TEST_NUMBER"].GetValue<uint>();
                // Channel pairs count from 1: TEST_NUMBER=2 reads P1/N1 and P2/N2, each parsed as
                // a byte.
                for (uint i = 1; i <= num; i++)
                {
                    ISO_CHANNEL_ID temp = new ISO_CHANNEL_ID();
                    temp.pChannelId = cfg["TEST_NUMBER"]["P" + i.ToString()].GetValue<byte>();
                    temp.nChannelId = cfg["TEST_NUMBER"]["N" + i.ToString()].GetValue<byte>();
                    tempList.Add(temp);
                }
            }
            return tempList;
        }

        public static Dictionary<byte, int> LoadIsoChannelRes(string filePath)
        {
            Dictionary<byte, int> dic = new Dictionary<byte, int>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["ID_VALUE_MAP"]["ID_NUMBER"].GetValue<uint>();
                // Keys L1 to Ln become dictionary keys 1 to n. The byte cast wraps above 255, so
                // an ID_NUMBER over 255 reaches a repeated key, and Add throws.
                for (uint i = 1; i <= num; i++)
                {
                    dic.Add((byte)i, cfg["ID_VALUE_MAP"]["L" + i.ToString()].GetValue<int>());
                }
            }
            return dic;
        }

        /// <summary>
        /// AIO测试电阻值
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<GENERAL_PROPERTY> RESISTOR_TABLE_RELOAD(string filePath)
        {

            List<GENERAL_PROPERTY> tempList = new List<GENERAL_PROPERTY>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["ISOLATION_SETTING"]["RESISTOR_NUMBER"].GetValue<uint>();
                // This table counts from 0: RESISTOR_NUMBER=2 reads index 0 and 1 of the anode
                // text, cathode text, byte value and decimal value keys.
                for (uint i = 0; i < num; i++)
                {
                    GENERAL_PROPERTY temp = new GENERAL_PROPERTY();
                    temp.Name = cfg["ISOLATION_SETTING"]["ANODE_VALUE" + i.ToString()].Value;
                    temp.Name1 = cfg["ISOLATION_SETTING"]["CATHODE_VALUE" + i.ToString()].Value;
                    temp.Value = cfg["ISOLATION_SETTING"]["RESISTOR_VALUE" + i.ToString()].GetValue<byte>();
                    temp.Value2 = cfg["ISOLATION_SETTING"]["RESISTOR1_VALUE" + i.ToString()].GetValue<decimal>();
                    tempList.Add(temp);
                }
            }
            return tempList;
        }

        /// <summary>
        /// AIO测试电流值
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<GENERAL_PROPERTY> HALL_CURRENT_TABLE_RELOAD(string filePath)
        {

            List<GENERAL_PROPERTY> tempList = new List<GENERAL_PROPERTY>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["CURRENT_SETTING"]["CURRENT_NUMBER"].GetValue<uint>();
                // Reads pairs CURRENT_VALUEi and CURRENT_NAMEi counting from 0, with the value
                // parsed as a byte.
                for (uint i = 0; i < num; i++)
                {
                    GENERAL_PROPERTY temp = new GENERAL_PROPERTY();
                    temp.Value = cfg["CURRENT_SETTING"]["CURRENT_VALUE" + i.ToString()].GetValue<byte>();
                    temp.Name = cfg["CURRENT_SETTING"]["CURRENT_NAME" + i.ToString()].Value;
                    tempList.Add(temp);
                }
            }
            return tempList;
        }

        /// <summary>
        /// AIO测试电流值
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<GENERAL_PROPERTY> CC1_CURRENT_LOAD(string filePath)
        {

             List<GENERAL_PROPERTY> tempList = new List<GENERAL_PROPERTY>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["CC1_CURRENT"]["CC1_CURRENT_NUMBER"].GetValue<uint>();
                // Same layout as the current table above, read from the CC1_CURRENT section
                // counting from 0.
                for (uint i = 0; i < num; i++)
                {
                    GENERAL_PROPERTY temp = new GENERAL_PROPERTY();
                    temp.Name = cfg["CC1_CURRENT"]["CURRENT_NAME" + i.ToString()].Value;
                    temp.Value = cfg["CC1_CURRENT"]["CURRENT_VALUE" + i.ToString()].GetValue<byte>();
                    tempList.Add(temp);
                }
            }
            return tempList;
        }

        /// <summary>
        /// AIO测试电流值
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<GENERAL_PROPERTY> PWM_RATIO_LOAD(string filePath)
        {

            List<GENERAL_PROPERTY> tempList = new List<GENERAL_PROPERTY>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["PWM_RATIO"]["PWM_RATIO_NUMBER"].GetValue<uint>();
                // Reads RATIO_NAMEi and RATIO_VALUEi counting from 0, with the value parsed as a
                // byte.
                for (uint i = 0; i < num; i++)
                {
                    GENERAL_PROPERTY temp = new GENERAL_PROPERTY();
                   temp.Name = cfg["PWM_RATIO"]["RATIO_NAME" + i.ToString()].Value;
                    temp.Value = cfg["PWM_RATIO"]["RATIO_VALUE" + i.ToString()].GetValue<byte>();
                    tempList.Add(temp);
                }
            }
            return tempList;
        }
        public static List<GENERAL_PROPERTY> DIVERTER_CURRENT_TABLE_RELOAD(string filePath)
        {

            List<GENERAL_PROPERTY> tempList = new List<GENERAL_PROPERTY>();
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();
                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                uint num = cfg["DIVERTER_SETTING"]["DIVERTER_SETTING_NUMBER"].GetValue<uint>();
                // Like the resistor table: a name, a byte value and a decimal second value per
                // index, counting from 0.
                for (uint i = 0; i < num; i++)
                {
                    GENERAL_PROPERTY temp = new GENERAL_PROPERTY();
                    temp.Name = cfg["DIVERTER_SETTING"]["CURRENT_NAME" + i.ToString()].Value;
                    temp.Value = cfg["DIVERTER_SETTING"]["CURRENT_VALUE" + i.ToString()].GetValue<byte>();
                    temp.Value2 = cfg["DIVERTER_SETTING"]["CURRENT1_VALUE" + i.ToString()].GetValue<decimal>();
                    tempList.Add(temp);
                }
            }
            return tempList;
        }

        /// <summary>
        /// 保存DS18B20
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="id"></param>
        public static void DS118B20_ID_SAVE(string filePath,string id)
        {
            // A new Configuration holds only [ID] ID, so the save replaces whatever the file held
            // before.
            Configuration cfg = new Configuration();

            cfg["ID"]["ID"].Value = id;
            cfg.Save(filePath);
        }

        public static string DS18B20_ID_LOAD(string filePath)
        {
            // Returns an empty string when the file is missing or the key is absent.
            string id = "";
            if (File.Exists(filePath))
            {
                Configuration cfg = new Configuration();

                try
                {
                    cfg = Configuration.LoadFromFile(filePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("error in " + filePath + "\r\n" + e.Message);
                }
                id = cfg["ID"]["ID"].Value;

            }
            return id;
        }
        #endregion


        #region TTE_TestProgram

        /// <summary>
        /// Parser flags reset at the start of each string_classify: firstFunc lets the first #func
        /// skip the check that the previous block was closed, and haveDefine allows only one
        /// #define.
        /// </summary>
        private static bool firstFunc = true;
        private static bool haveDefine = false;

        /// <summary>
        /// Line stores for each section kind. string_classify clears conditionStr, resultStr and
        /// checkStr at each #func(Y), so every test case starts empty.
        /// </summary>
        private static string[] defineStr = null;
        private static string[] conditionStr = null;
        private static string[] resultStr = null;
        private static string[] checkStr = null;

        /// <summary>
        /// Counts the #func(Y) blocks seen so far, which is also the 1-based number of the case
        /// being filled.
        /// </summary>
        static ushort testCaseAmount = 0;

        /// <summary>
        /// Built once when the type is initialized, from G.SOFTWARE_DIR; every $ name lookup in the
        /// analyze methods passes it.
        /// </summary>
        public static string def_filepath = G.SOFTWARE_DIR + "testFile\\0define.ini";


        #region 字符串解析函数

        /// <summary>
        /// 字符串解析函数
        /// </summary>
        /// <param name="fp">文件全路径</param>
        /// <returns></returns>
        /// 
        public static SUMMARY_STRUCT string_classify(string fp)
        {
            bool analyze_successful = true;
            bool function_match = false;
            byte analyze_type = 0;
            testCaseAmount = 0; //必要
            errorStr = null;
            MODULE_STRUCT[] moduleStruct = null;

            firstFunc = true;
            haveDefine = false;

            SUMMARY_STRUCT summaryStruct = new SUMMARY_STRUCT();
            // There is room for 100 test cases; a 101st #func(Y) indexes past the end, and the
            // catch below turns that into a failed parse.
            PRODUCE_ANALYZE_RESULT[] detailStruct = new PRODUCE_ANALYZE_RESULT[100];            

            if (File.Exists(fp) == true)
            {
                string[] s = File.ReadAllLines(fp);
                // The loop stops after the first exception, and each line is trimmed in place
                // before any test.
                for (uint i = 0; (analyze_successful) && (i < s.Length); i++)
                {
                    s[i] = s[i].Trim();
                    if (s[i] != "")
                    {
                        try
                        {
                            if ((s[i].Length >= 2) && (s[i].Substring(0, 2) == "//")) //去掉双斜杠注释的行
                            {
                                continue;
                            }
                            else if (s[i] == "{")
                            {
                                analyze_type = 6; //{
                            }
                            else if (s[i] == "}")
                            {
                                // A lone } sets state 7, which the next #func checks to confirm
                                // the previous block was closed.
                                analyze_type = 7; //}
                                continue;
                            }
                            // Inside a check block, trailing // text is kept; check_value_analyze
                            // removes it later with abandonTrailNote.
                            if (analyze_type != 4) //除了check解析之外的其他双斜杠解析
                            {
                                if (s[i].IndexOf(@"//") > -1) //去掉双斜杠注释的行
                                {
                                    int m = s[i].IndexOf(@"//");
                                    s[i] = s[i].Remove(m).Trim();
                                }
                            }

                            // Whole-line comments were skipped above, so the line is not empty
                            // after trailing comment removal.
                            if (s[i].Substring(0, 1) == "#") 
                            {
                                // Splitting on # drops the marker, so #func(Y): becomes func(Y):.
                                // define, condition, result and check must equal the whole
                                // remaining text, while moduleStart, moduleEnd and func only need
                                // to appear in it.
                                string[] splitStr = s[i].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

                                if (splitStr[0] == "define") //"#define:"需特别处理，他必须是#define函数块的第一正常语句
                                {
                                    // A second #define is reported and its line skipped, leaving
                                    // analyze_type as it was.
                                    if (haveDefine)
                                    {
                                        errorStr = CSharpArray.MergerArray(errorStr, (i + 1).ToString() + "   " + s[i] + "       " + "只能有一个define\r\n");
                                        continue;
                                    }
                                    analyze_type = 1;
                                    haveDefine = true;
                                }
                                else if (splitStr[0].Contains("moduleStart")) //"#moduleStart:"
                                {
                                    // startIndex is the count of cases before the module, which is
                                    // the 0-based index of its first case. With 2 earlier cases
                                    // and 3 inside, moduleStart records 2 and moduleEnd records 4.
                                    MODULE_STRUCT moduleTemp = new MODULE_STRUCT();
                                    moduleTemp.startIndex = testCaseAmount;
                                    moduleStruct = MergerArray(moduleStruct, moduleTemp);
                                }
                                else if (splitStr[0].Contains("moduleEnd")) //"#moduleEnd:
                                {
                                    // A #moduleEnd with no module open is ignored; otherwise it
                                    // closes the most recent module.
                                    if (moduleStruct != null)
                                    {
                                        moduleStruct[moduleStruct.Length - 1].endIndex = (int)(testCaseAmount - 1);
                                    }
                                }
                                else if (splitStr[0].Contains("func")) //"#func(Y):"
                                {
                                    // Every #func after the first must come after a }; a violation
                                    // is recorded, but parsing continues.
                                    if ((analyze_type != 7) && (firstFunc == false))
                                    {
                                        errorStr = CSharpArray.MergerArray(errorStr, (i + 1).ToString() + "   " + s[i] + "       " + "上一个#func未结束\r\n");
                                    }
                                    // func(Y): splits into Y and :, so only the text inside the
                                    // parentheses is compared; any other letter keeps the previous
                                    // match state.
                                    string[] funcTemp = splitStr[0].Split(new string[] { "func(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (funcTemp[0] == "Y")
                                    {
                                        function_match = true;
                                    }
                                    else if (funcTemp[0] == "N")
                                    {
                                        function_match = false;
                                    }
                                    analyze_type = 5;

                                    // Only #func(Y) opens a new test case. Lines of a #func(N)
                                    // block find analyze_type at 5 or 6 and are dropped by the
                                    // switch below.
                                    if (function_match == true)
                                    {
                                        testCaseAmount++;
                                        conditionStr = null;
                                        resultStr = null;
                                        checkStr = null;
                                    }
                                    firstFunc = false;
                                }
                                else if (function_match == true)
                                {
                                    switch (splitStr[0])
                                    {
                                        case "condition":
                                            {
                                                // #condition must come right after the { of its
                                                // case; the message cites the previous line.
                                                if (analyze_type != 6)
                                                {
                                                    errorStr = CSharpArray.MergerArray(errorStr, i.ToString() + "   " + s[i - 1] + "缺少{\r\n");
                                                }
                                                analyze_type = 2;
                                                break;
                                            }
                                        case "result":
                                            {
                                                analyze_type = 3;
                                                break;
                                            }
                                        case "check":
                                            {
                                                analyze_type = 4;
                                                break;
                                            }
                                        // Unknown # keywords inside a matched case are reported
                                        // with their 1-based line.
                                        default:
                                            {
                                                errorStr = CSharpArray.MergerArray(errorStr, (i + 1).ToString() + "   " + s[i] + "\r\n");
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    // Outside a matched case, the known keywords define, func(Y),
                                    // func(N), condition, result and check pass silently; anything
                                    // else is reported.
                                    if ((!splitStr[0].EndsWith("define")) && (!splitStr[0].EndsWith("func(Y)")) && (!splitStr[0].EndsWith("func(N)")) && (!splitStr[0].EndsWith("condition")) && (!splitStr[0].EndsWith("result")) && (!splitStr[0].EndsWith("check")))
                                        errorStr = CSharpArray.MergerArray(errorStr, (i + 1).ToString() + "   " + s[i] + "\r\n");
                                }
                            }
                            else if (s[i].Trim().StartsWith("moduleTitle")) //"#moduleTitle:"
                            {
                                // A plain line such as moduleTitle = Charge sets the latest
                                // module's title to Charge; with no module open it is ignored.
                                if (moduleStruct != null)
                                {
                                    moduleStruct[moduleStruct.Length - 1].moduleTitle = extract_need_value(s[i], new string[] { "moduleTitle", "=" });
                                }
                            }
                            else
                            {
                                // Plain lines join the store of the current section; states 5, 6
                                // and 7 store nothing.
                                switch (analyze_type)
                                {
                                    case defineTye: { defineStr = CSharpArray.MergerArray(defineStr, s[i]); break; }   //1：define
                                    case conditionType: { conditionStr = CSharpArray.MergerArray(conditionStr, s[i]); break; } //2：condition
                                    case resultType: { resultStr = CSharpArray.MergerArray(resultStr, s[i]); break; } //3：result
                                    case checkType: { checkStr = CSharpArray.MergerArray(checkStr, s[i]); break; } //4：check

                                    default: break;
                                }
                                // After every plain line the current case's entry is pointed at
                                // the stores again, so it ends up with everything gathered before
                                // the next #func(Y) clears them.
                                if (testCaseAmount > 0)
                                {
                                    detailStruct[testCaseAmount - 1].conditionContent = conditionStr;
                                    detailStruct[testCaseAmount - 1].resultContent = resultStr;
                                    detailStruct[testCaseAmount - 1].checkContent = checkStr;
                                }
                            }
                        }
                        catch
                        {
                            // Any exception, such as a malformed #func or a case past 100, ends
                            // the loop at its next condition check.
                            analyze_successful = false;
                        }
                    }
                }

                // On failure the summary goes back as freshly constructed, with none of the parsed
                // data filled in.
                if (analyze_successful == false) 
                {
                    MessageBox.Show(fp + "  " + "文件解析出错！！");
                    return summaryStruct;
                }

                summaryStruct.testCaseAmount = testCaseAmount;
                summaryStruct.processStruct = detailStruct;
                summaryStruct.errorStr = errorStr;
                summaryStruct.moduleTest = moduleStruct;

                //重要！！！！！！！！！
                //所有检测都完成之后才赋值到各自的值上面，现在调用此函数放到后面是因为必须全部#define内容检测之后才做解析
                //如果直接在 define 类型的 case：后面调用，默认是检测一行进行赋值，其他不能检测出来，后面还是需要对全局变量进行更改，没必要多做额外工作量+++
                if(errorStr == null)
                define_value_analyze(defineStr);
            }
            return summaryStruct;
        }

        /// <summary>
        /// funcParamAnalyze fills this struct: paraIndex from the number before [, byteIndex from
        /// inside [...], and setValue from an &amp; list or a ~ range. That method leaves
        /// relativeCaseNum and paraType alone.
        /// </summary>
        public struct FUNC_PARAM
        {
            public byte relativeCaseNum;

            public byte paraType;
            public byte paraIndex;
            public string byteIndex;

            public uint[] setValue;
        }
        public static FUNC_PARAM[] funcParamStruct = new FUNC_PARAM[100];

        /// <summary>
        /// 函数解析：传入原始的字符串，传出索引和参数值；set_dc_voltage(2,10) 
        /// </summary>
        /// <param name="originalStr"></param>
        /// <param name="splitStr"></param>
        /// <param name="paramStruct">原始参数和参数值</param>
        public static void funcParamAnalyze(string originalStr, string[] splitStr, ref FUNC_PARAM paramStruct)
        {
            string tmpVal = null;
            string funcIndex = null;

            // The split must give two parts: the first (such as 3 or 3[2]) goes to tmpVal, and the
            // second (such as 2&5 or 2~4) comes back as funcIndex. With only one part, tmpVal
            // stays null.
            funcIndex = extract_need_value(originalStr, splitStr, ref tmpVal);

            // Example: tmpVal 3[2] gives byteIndex 2 and leaves tmpVal as 3, so paraIndex becomes
            // 3.
            if (tmpVal.Contains(@"["))
            {
                paramStruct.byteIndex = extract_need_value(tmpVal, new string[] { "[", "]" }, ref tmpVal);
            }
            paramStruct.paraIndex = Convert.ToByte(tmpVal);

            #region
            // 2&5 gives setValue {2, 5}; each item must fit a ushort.
            if (funcIndex.Contains(@"&")) //isms_set_can_msg_data(3,2&2,3);
            {
                string[] tempArray = funcIndex.Split(new string[] { "&" }, StringSplitOptions.RemoveEmptyEntries);
                paramStruct.setValue = new uint[tempArray.Length];
                for (byte j = 0; j < tempArray.Length; j++)
                {
                    paramStruct.setValue[j] = Convert.ToUInt16(tempArray[j]);
                }
            }
            else if (funcIndex.Contains(@"~"))//isms_set_can_msg_data(3,2~4,3);
            {
                // 2~4 expands to {2, 3, 4}. A range with anything other than two ends returns and
                // leaves setValue as it was.
                string[] tempArray = funcIndex.Split(new string[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
                if (tempArray.Length != 2) return;

                // The count is end − start + 1 in byte arithmetic, so an end below the start
                // wraps: 4~2 gives 255 entries counting up from 4.
                byte num = (byte)(Convert.ToByte(tempArray[1]) - Convert.ToByte(tempArray[0]) + 1);
                paramStruct.setValue = new uint[num];
                for (byte j = 0; j < num; j++)
                {
                    paramStruct.setValue[j] = (uint)Convert.ToByte(tempArray[0]) + (uint)(j);
                }
            }
            #endregion
        }

        /// <summary>
        /// 字符串解析函数---解析[]{}这两种形式的字符串，1、提取出中括号内的值，或者2、提取出花括号内的第一个值。
        /// </summary>
        /// <param name="originalStr"></param>
        /// <param name="splitStr"></param>
        /// <returns>[xx],{xx}</returns>
        public static string extract_need_value(string originalStr, string[] splitStr)
        {
            #region 主要是按照特性字符分割字符串，有括号还有变量标识符
                // Splits on any of the markers, trims, and drops blank pieces. The result is the
                // single piece left, or an empty string when more than one remains; for example,
                // title = Charge with markers title and = gives Charge.
                string retStr = "";
                //去除双括号中间的值
                string[] splitS = originalStr.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);
                string[] retArray = null;

                for (byte j = 0; j < splitS.Length; j++)
                {
                    splitS[j] = splitS[j].Trim();

                    if (!string.IsNullOrWhiteSpace(splitS[j])) retArray = CSharpArray.MergerArray(retArray, splitS[j]);
                }

                // If every piece is blank, retArray stays null and reading Length throws, so the
                // text must hold something besides the markers.
                if (retArray.Length == 1)//如果分割的长度只有一个的话，返回分割出来的一个（说明没有每数字标识符，那么下面的有）
                {
                    retStr = retArray[0];
                }
            #endregion
                return retStr;
        }
        /// <summary>
        /// 字符串解析函数---解析[]{}这两种形式的字符串，1、提取出中括号内的值，或者2、提取出花括号内的第一个值。
        /// </summary>
        /// <param name="originalStr"></param>
        /// <param name="splitStr"></param>
        /// <param name="indexPara">索引标识符</param>
        /// <returns></returns>
        public static string extract_need_value(string originalStr, string[] splitStr, ref string indexPara)
        {
            #region summary
            //"#define:Master<sys_vtgSample[138~159]SHORT=258.7;>
            //"#define:addr<$powerAddr:0x100;$CanCardAddr:0x200>" 例子，完成对addr进行解析赋值
            //"powerAddr:0x100" 例子，完成对addr中的内置内容解析赋值
            #endregion

            string retStr = "";
            
            // Example from the summary: powerAddr:0x100 split on : sets indexPara to powerAddr and
            // returns 0x100. One piece only sets the return value, and three or more return an
            // empty string with indexPara unchanged.
            string[] splitS = originalStr.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);

            string[] retArray = null; 

            for (byte j = 0; j < splitS.Length; j++)
            {
                splitS[j] = splitS[j].Trim();
                if (!string.IsNullOrWhiteSpace(splitS[j])) retArray = CSharpArray.MergerArray(retArray, splitS[j].Trim()); 
            }

            if (retArray.Length == 1) //如果分割的长度只有一个的话，返回分割出来的一个（说明没有每数字标识符，那么下面的有）
            {
                retStr = retArray[0];
            }
            else if (retArray.Length == 2)
            {
                indexPara = retArray[0]; //数字标识符
                retStr = retArray[1];
            }
            return retStr;
        }

        /// <summary>
        /// 字符串解析函数---extract_need_value的重载函数
        /// </summary>
        /// <param name="originalStr"></param>
        /// <param name="splitStr"></param>
        /// <param name="indexPara"></param>
        /// <returns></returns>
        public static string extract_need_value(string originalStr, string[] splitStr, ref byte msgIndex, ref string indexPara)
        {
            string retStr = "";

            // Works like the overload above but also accepts three pieces: 2, id, 5 gives msgIndex
            // 2, indexPara id, and returns 5. The first piece must parse as a byte.
            string[] splitS = originalStr.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);

            string[] retArray = null;

            for (byte j = 0; j < splitS.Length; j++)
            {
                splitS[j] = splitS[j].Trim(); 
                if (!string.IsNullOrWhiteSpace(splitS[j])) retArray = CSharpArray.MergerArray(retArray, splitS[j].Trim());
            }

            if (retArray.Length == 1)
            {
                retStr = retArray[0];
            }
            else if (retArray.Length == 2)
            {
                indexPara = retArray[0];
                retStr = retArray[1];
            }
            else if (retArray.Length == 3)
            {
                msgIndex = Convert.ToByte(retArray[0]); //第一个数字标识符，代表RX。TX消息的顺序
                indexPara = retArray[1];
                retStr = retArray[2];
            }
            return retStr;
        }

        /// <summary>
        /// 字符串解析函数---解析出#define中的变量协议
        /// </summary>
        /// <param name="strArray"></param>
        public static void define_value_analyze(string[] strArray)
        {
        }

        /// <summary>
        /// 条件函数解析----特别注意()括号里面的内容如果是中文，特别特别容易出错，一旦括号里面留下的是中文，里面的内容和后面的内容都不能被解析。而且中文和英文的括号很不好区分的，人眼现在控制不了的。
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns>title的值</returns>
        public static string condition_value_analyze(string[] strArray)
        {
            string title = "";
            
            List<CAN_MSG> canMsgList = new List<CAN_MSG>();
            // This runs before the null check, so even a call with no lines resets the table.
            alarmLshNum = new byte[7] { 0, 8, 0, 8, 0, 8, 0 }; //默认13个报警等级，页面显示8个级别

            string mainConditionCmd = null;

            if (strArray == null) return title;

            for (ushort i = 0; i < strArray.Length; i++)
            {
                // Lines are trimmed in place, which changes the caller's array.
                strArray[i] = strArray[i].Trim();

                Parameter defineParam = new Parameter();

                // Lines are matched by prefix, and a later title line overrides an earlier one.
                if (strArray[i].StartsWith("title")) //是title大小写的函数，则取出来
                {
                    title = extract_need_value(strArray[i], new string[] { "title", "=" });
                    // A $ name is looked up once against def_filepath.
                    if (title.StartsWith("$"))
                    {
                        title = TTE_LegalityDetect.getDefineValue(title,def_filepath);
                    }
                }

                else if (strArray[i].StartsWith("dbAmount"))
                {
                    // dbAmount replaces DataApiClass.DataApi.Bcu_vitalData with that many new
                    // Parameter objects; the count must fit a byte (0 to 255). Lines of any other
                    // kind are ignored.
                    byte num = Convert.ToByte(extract_need_value(strArray[i], new string[] { "dbAmount", "=" }));
                    DataApiClass.DataApi.Bcu_vitalData = new Parameter[num];
                    for (byte item = 0; item < num; item++)
                    {
                        DataApiClass.DataApi.Bcu_vitalData[item] = new Parameter();
                    }
                }
            }
            return title;
        }
        #endregion

        #region 数组扩展函数

        /// <summary>
        /// Returns a new array one element longer with Second appended. A null First gives a
        /// one-element array, and First itself is left unchanged.
        /// </summary>
        public static MODULE_STRUCT[] MergerArray(MODULE_STRUCT[] First, MODULE_STRUCT Second)
        {
            MODULE_STRUCT[] result;
            if (First == null)
            {
                result = new MODULE_STRUCT[1];
                result[0] = Second;
                return result;
            }
            result = new MODULE_STRUCT[First.Length + 1];
            First.CopyTo(result, 0);
            MODULE_STRUCT[] secondArray = new MODULE_STRUCT[1];
            secondArray[0] = Second;
            secondArray.CopyTo(result, First.Length);
            return result;
        }

        /// <summary>
        /// Same append as the MODULE_STRUCT overload, used to grow CHECK_STRUCT.checkDetails one
        /// line at a time.
        /// </summary>
        public static CHECK_DETAILS[] MergerArray(CHECK_DETAILS[] First, CHECK_DETAILS Second)
        {
            CHECK_DETAILS[] result;
            if (First == null)
            {
                result = new CHECK_DETAILS[1];
                result[0] = Second;
                return result;
            }
            result = new CHECK_DETAILS[First.Length + 1];
            First.CopyTo(result, 0);
            CHECK_DETAILS[] secondArray = new CHECK_DETAILS[1];
            secondArray[0] = Second;
            secondArray.CopyTo(result, First.Length);
            return result;
        }

        /// <summary>
        /// 将str字符串变为byte型数组
        /// </summary>
        /// <param name="msgStr"></param>
        /// <returns></returns>
        public static byte[] msgStrTransferToByteData(string msgStr)
        {
            byte[] msgArray = null;
            // Every 0x is removed, not only a leading one, and the hex digits are then read in
            // pairs: 0x1122 gives {0x11, 0x22}.
            msgStr = msgStr.Trim().Replace("0x", "");
            if ((msgStr.Length > 0) && (msgStr.Length <= 16))//当数据在0~16（最大长度），确保没有输入无效参数
            {
                // Empty text or more than 16 digits returns null. An odd digit count makes the
                // last Substring reach past the end and throw.
                msgArray = new byte[msgStr.Length / 2];
                for (byte j = 0; j < msgStr.Length; j += 2)
                {
                    msgArray[j / 2] = Convert.ToByte(msgStr.Substring(j, 2), 16);
                }
            }
            return msgArray;
        }

        #endregion
        /// <summary>
        /// 字符串解析函数---解析result
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns></returns>
        public static RESULT_STRUCT result_value_analyze(string[] strArray)
        {
            // These statics are only reset here; the parsed messages go into the returned struct
            // instead.
            txMsg = null; 
            rxMsg = null;
            timeout = 0;

            byte sendMsg = 0; //用于区分通讯类型，0，初始状态，1，can消息，2，uart消息，可用于下面#sleepTime用于定义字符

            RESULT_STRUCT resultStruct = new RESULT_STRUCT();

            // A null array gives a default struct.
            if (strArray == null) return resultStruct;

            for (ushort i = 0; i < strArray.Length; i++)
            {
                CAN_MSG tempCanMsg = new CAN_MSG();

                // Keywords are tested with Contains in the order timeout, holdTime, can_tx,
                // can_rx, uart_tx, sleepTime, so a line is handled by the first keyword it
                // contains.
                if (strArray[i].Contains("timeout")) //包含timeout字符的进行处理，注意#include等函数包含timeout的特别点
                {
                    string valueStr = extract_need_value(strArray[i], new string[] { "timeout", "=" });
                    // A $ value is looked up in def_filepath, and once more if that lookup returns
                    // another $ name. A longer chain stays unresolved and fails in Convert.
                    if (valueStr.StartsWith("$"))
                    {
                        valueStr = TTE_LegalityDetect.getDefineValue(valueStr, def_filepath);
                        if (valueStr.StartsWith("$"))
                        {
                            valueStr = TTE_LegalityDetect.getDefineValue(valueStr, def_filepath);
                        }
                    }
                    resultStruct.timeout = Convert.ToUInt32(valueStr);
                }

                else if (strArray[i].Contains("holdTime")) //包含holdTime字符的进行处理，注意#include等函数包含holdTime的特别点
                {
                    // holdTime must be a plain number; no $ lookup is done for it.
                    resultStruct.holdTime = Convert.ToUInt32(extract_need_value(strArray[i], new string[] { "holdTime", "=" }));
                }
                
                else if (strArray[i].Contains("can_tx"))//包含can_tx的函数判断处理
                {
                    // Example: can_tx=std(18FF50E5,0x1122) splits into std, 18FF50E5 and 0x1122.
                    // std and ext set ExternFlag to 0 or 1, and anything else leaves it at its
                    // default.
                    string[] msgStr = strArray[i].Split(new string[] { "can_tx", "=", "(", ",", ")" }, StringSplitOptions.RemoveEmptyEntries);
                    if (msgStr[0] == "std")
                    {
                        tempCanMsg.ExternFlag = 0;
                    }
                    else if(msgStr[0] == "ext")
                    {
                        tempCanMsg.ExternFlag = 1;
                    }

                    // DefineReplaceLegality gets the split parts before the ID and data are parsed
                    // from them.
                    TTE_LegalityDetect.DefineReplaceLegality(msgStr, def_filepath);

                    tempCanMsg.ID = Convert.ToUInt32(msgStr[1].Trim(), 16);
                    tempCanMsg.ByteData = msgStrTransferToByteData(msgStr[2]);
                    // DataLen follows the decoded byte count, which is 1 to 8 for accepted data.
                    tempCanMsg.DataLen = (byte)tempCanMsg.ByteData.Length;
                    tempCanMsg.RemoteFlag = 0;
                    resultStruct.txMsg = CSharpArray.MergerArray(resultStruct.txMsg, tempCanMsg);

                    // Marks CAN as the last kind sent, for a following sleepTime.
                    sendMsg = canTxType;
                }
                
                else if (strArray[i].Contains("can_rx"))//包含can_rx的函数判断处理
                {
                    string[] msgStr = strArray[i].Split(new string[] { "can_rx", "=", "(", ",", ")" }, StringSplitOptions.RemoveEmptyEntries);
                    if (msgStr[0] == "std")
                    {
                        tempCanMsg.ExternFlag = 0;
                    }
                    else if (msgStr[0] == "ext")
                    {
                        tempCanMsg.ExternFlag = 1;
                    }

                    TTE_LegalityDetect.DefineReplaceLegality(msgStr, def_filepath);

                    tempCanMsg.ID = Convert.ToUInt32(msgStr[1].Trim(), 16);
                    // An rx entry may leave out data, in which case ByteData and DataLen keep
                    // their defaults.
                    if (msgStr.Length >= 3)
                    {
                        tempCanMsg.ByteData = msgStrTransferToByteData(msgStr[2]);
                        tempCanMsg.DataLen = (byte)tempCanMsg.ByteData.Length;
                    }
                    resultStruct.rxMsg = CSharpArray.MergerArray(resultStruct.rxMsg, tempCanMsg);
                }
                else if (strArray[i].Contains("uart_tx"))//include uart数据
                {
                    // uart_tx text is stored as written, one string per line.
                    string strUsart = extract_need_value(strArray[i], new string[] { "uart_tx", "=" });
                    resultStruct.uartTxMsg = CSharpArray.MergerArray(resultStruct.uartTxMsg, strUsart);
                    sendMsg = uartTxType;
                }
                else if (strArray[i].Contains("sleepTime"))//用于whilTureSendEx函数识别字符串长度
                {
                    uint num = 0;
                    string tempStr = extract_need_value(strArray[i], new string[] { "sleepTime", "=" });
                    if (tempStr.StartsWith("$"))
                    {
                        tempStr = TTE_LegalityDetect.getDefineValue(tempStr, def_filepath);
                        if (tempStr.StartsWith("$"))
                        {
                            tempStr = TTE_LegalityDetect.getDefineValue(tempStr, def_filepath);
                        }
                    }
                    // A sleepTime before any can_tx or uart_tx is parsed but not stored, because
                    // sendMsg is still 0.
                    num = Convert.ToUInt32(tempStr);

                    // The delay attaches to the latest message of the last kind sent. After two
                    // can_tx lines, sleepTime=50 appends type canTxType, index 1 and time 50 to
                    // the three parallel arrays.
                    if (sendMsg == canTxType)
                    {
                        byte num1 = 0;
                        if (resultStruct.txMsg != null && resultStruct.txMsg.Length > 0) num1 = (byte)(resultStruct.txMsg.Length - 1);
                        else num1 = 0;

                        resultStruct.sleepMsgType = CSharpArray.MergerArray(resultStruct.sleepMsgType, new byte[1] { canTxType }); //只要是Can消息，肯定取 CAN_TX_MSG结构体
                        resultStruct.sleepMsgIndex = CSharpArray.MergerArray(resultStruct.sleepMsgIndex, new byte[1] { num1 });
                        resultStruct.sleepTime = CSharpArray.MergerArray(resultStruct.sleepTime, new uint[1] { num });
                    }
                    else if (sendMsg == uartTxType)
                    {
                        byte num1 = 0;
                        if (resultStruct.uartTxMsg != null && resultStruct.uartTxMsg.Length > 0) num1 = (byte)(resultStruct.uartTxMsg.Length - 1);
                        else num1 = 0;

                        resultStruct.sleepMsgType = CSharpArray.MergerArray(resultStruct.sleepMsgType, new byte[1] { uartTxType }); //只要是uart消息，肯定取BCU_COMMON_TYPEDEF结构体
                        resultStruct.sleepMsgIndex = CSharpArray.MergerArray(resultStruct.sleepMsgIndex, new byte[1] { num1 });
                        resultStruct.sleepTime = CSharpArray.MergerArray(resultStruct.sleepTime, new uint[1] { num });
                    }
                }
            }
        return resultStruct;
        }

        /// <summary>
        /// 字符串解析函数---解析check
        /// </summary>
        /// <param name="strArray"></param>
        public static CHECK_STRUCT check_value_analyze(string[] strArray)
        {
            CHECK_STRUCT ALLCheck = new CHECK_STRUCT();
            // Reset on every call, including calls with a null array.
            checkDbAnalyzeResult = new CHACK_DBVALUE();

            if (strArray == null)
            {
                return ALLCheck;
            }
            else
            {
                for (ushort j = 0; j < strArray.Length; j++)
                {
                    CHECK_DETAILS checkStruct;
                    checkStruct = new CHECK_DETAILS();
                    // Trailing notes are removed here because string_classify keeps them on check
                    // lines.
                    string localCheckStr = TTE_LegalityDetect.abandonTrailNote(strArray[j]);
                    // A line starting with or/and joins to the next line. The logic type is set,
                    // the loop moves to the next line and parses it instead, and a connector on
                    // the last line ends the loop.
                    if (localCheckStr.Trim().StartsWith("or") || localCheckStr.Trim().StartsWith("and"))
                    {
                        // Before any detail exists, the connector is dropped and logicType keeps
                        // its default. A later or also sets haveOrLogic for the whole check.
                        if (ALLCheck.checkDetails != null)
                        {
                            if (localCheckStr.Trim().StartsWith("or")) ALLCheck.haveOrLogic = true;
                            checkStruct.logicType = localCheckStr.Trim().StartsWith("or") ? logicOrType : logicAndType;
                        }

                        j++;
                        if (j >= strArray.Length)
                        {
                            break;
                        }

                        localCheckStr = TTE_LegalityDetect.abandonTrailNote(strArray[j]);
                    }
                    else
                    {
                        checkStruct.logicType = logicAndType;
                    }
                    // Splitting on data and [ tells the forms apart: data1[3]X gives two pieces
                    // and data1[3][5]X gives three.
                    string[] splitStr = localCheckStr.Split(new string[] { "data", "[" }, StringSplitOptions.RemoveEmptyEntries);

                    string value = "";
                    byte index = 0;
                    if (splitStr.Length == 2)
                    {
                        ALLCheck.checkType = checkData;
                        checkStruct.checkDataType = byteType;
                        // With two pieces, message number 1 becomes msgIndex 0, byteAdd becomes 3,
                        // and byteValue becomes the text X after ]. A message number of 0 wraps
                        // msgIndex to 255.
                        index = Convert.ToByte(splitStr[0]);
                        string bitValueStr = extract_need_value(splitStr[1], new string[] { "]" }, ref value);
                        checkStruct.msgIndex = (byte)(index - 1); //不能放到上面 以免后者的update updateOpen函数报错
                        checkStruct.checkDataType = byteType;
                        checkStruct.byteAdd = value;
                        checkStruct.byteValue = bitValueStr;
                        checkStruct.byteDataStr = strArray[j];
                        ALLCheck.checkDetails = MergerArray(ALLCheck.checkDetails, checkStruct);
                    }

                    else if (splitStr.Length == 3)
                    {
                        // With three pieces, bitByteAdd becomes 3, bitAdd 5 and bitValue X; the
                        // message number is 1-based in the script and stored 0-based.
                        string bitIndex = "";
                        ALLCheck.checkType = checkData;
                        checkStruct.checkDataType = bitType;
                        index = Convert.ToByte(splitStr[0]);
                        value = extract_need_value(splitStr[1], new string[] { "]" });
                        string bitStr = extract_need_value(splitStr[2], new string[] { "]" }, ref bitIndex);
                        checkStruct.msgIndex = (byte)(index - 1); //不能放到上面 以免后者的update updateOpen函数报错
                        checkStruct.bitByteAdd = value;
                        checkStruct.bitAdd = bitIndex;
                        checkStruct.bitValue = bitStr;
                        checkStruct.bitDataStr = strArray[j];
                        ALLCheck.checkDetails = MergerArray(ALLCheck.checkDetails, checkStruct);
                    }

                    else if (localCheckStr.StartsWith("canFail"))
                    {
                        // Lines starting with canFail set the CAN state check: canFail=1 gives
                        // CAN_FailState. The split also cuts at every U, and lines matching no
                        // form are ignored.
                        ALLCheck.checkType = checkCanState;
                        checkStruct.canCheckStr = strArray[j];

                        // $ names are looked up through at most two levels, as in
                        // result_value_analyze.
                        string valueStr = extract_need_value(localCheckStr, new string[] { "canFail", "=", "U" });
                        if (valueStr.StartsWith("$"))
                        {
                            valueStr = TTE_LegalityDetect.getDefineValue(valueStr, def_filepath);
                            if (valueStr.StartsWith("$"))
                            {
                                valueStr = TTE_LegalityDetect.getDefineValue(valueStr, def_filepath);
                            }
                        }
                        if (valueStr == "1") checkStruct.canState = CAN_FailState; else checkStruct.canState = CAN_NormalState;
                        ALLCheck.checkDetails = MergerArray(ALLCheck.checkDetails, checkStruct);
                    }
                }
                return ALLCheck;
            }
        }
        #endregion

        #region 控制界面函数，写在最后面10.26号添加
        /// <summary>
        /// 初始化控制界面所需参数
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public static List<CONTROL_CONFIG> ControlFile_To_ControlList(string file_path)
        {
            List<CONTROL_CONFIG> item_list = new List<CONTROL_CONFIG>();

            // A missing file gives an empty list after a message.
            if (!File.Exists(file_path))
            {
                MessageBox.Show(file_path + "文件未找到!");
                return item_list;
            }
            string title = G.LANG_PRE + "Title";
            string type = "Type";
            string defaultState = "DefaultState";

            Configuration cfg = new Configuration();
            cfg = (Configuration)Configuration.LoadFromFile(file_path);
            // ControlConfig.ControlNumber sets how many ControlN sections are read, counting from
            // 1. Each gives a trimmed Type, title with the language prefix, and DefaultState.
            uint num = cfg["ControlConfig"]["ControlNumber"].GetValue<uint>();

            for (int index = 1; index <= num; index++)
            {
                CONTROL_CONFIG item_unit = new CONTROL_CONFIG();
                string para_name = "Control" + index.ToString();
                item_unit.type = cfg[para_name][type].Value.Trim();
                item_unit.title = cfg[para_name][title].Value.Trim();
                item_unit.defaultState = cfg[para_name][defaultState].Value.Trim();
                item_list.Add(item_unit);
            }
            return item_list;
        }
        #endregion

    }
}
