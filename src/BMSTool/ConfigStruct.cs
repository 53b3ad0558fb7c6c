/*
 * Gathers string constants that name databases, directories, INI files and INI keys, plus two
 * enums for balance states. Nothing here runs: every member is a compile-time constant or an enum
 * value, read through its type name.
 */
namespace BMSTool
{
    /// <summary>
    /// 类名:FILE_STRING 
    /// 日期:2015-10-7
    /// 描述:文件名信息
    /// </summary>
    public struct FILE_STRING
    {

        /// <summary>
        /// These members are const, so their values are copied into each caller at compile time,
        /// and changing one means rebuilding every assembly that uses it. The DB_ names are bare
        /// identifiers with no extension or path.
        /// </summary>
        public const string DB_SE_MAIN            = "SE_MAIN";
        public const string DB_SE_SLAVE           = "SE_SLAVE";
        public const string DB_AUTO_MAIN_V35      = "AUTO_MAIN_V35";
        public const string DB_AUTO_SLAVE_V35     = "AUTO_SLAVE_V35";
        public const string DB_AUTO_MAIN_V36      = "AUTO_MAIN_V36";
        public const string DB_AUTO_SLAVE_V36     = "AUTO_SLAVE_V36";
        public const string DB_BOOT_V36           = "BOOT_V36";


        /// <summary>
        /// Directory names are plain relative segments without separators.
        /// </summary>
        public const string ADMIN_DIR             = "ADMIN"  ;
        public const string SOFTWARE_INI        = "Software.ini";
        public const string CONFIG_INI          = "Config.ini";
        public const string DB_INI              = "DB.ini";
        public const string CUSTOMER            = "Customer";
        public const string SOFTWARE            = "Software";
        public const string LANG_VERSION        = "LangVersion";


        /// <summary>
        /// Both suffixes end in ".ini". CAN_QUERY, WAR_BIT_MAP and the INI names above already
        /// include the extension, while the parameter names further down carry none.
        /// </summary>
        public const string VALUE_SUFFIX          = "_Value.ini";
        public const string FILE_SUFFIX           = ".ini";
        
        public const string CFG_DIR               = "ConfigFile";
        public const string LOG_DIR               = "LogFile";

        public const string CAN_QUERY             = "CanQuery.ini";
        public const string WAR_BIT_MAP           = "WarnBitMap.ini";    


        /* 参数文件名 */
        public const string ACTIVE_BALANCE_QUERY = "ActiveBalanceQuery.ini";
        /// <summary>
        /// These are base names without an extension, unlike ACTIVE_BALANCE_QUERY just above, which
        /// already ends in ".ini".
        /// </summary>
        public const string MASTER_CONFIG        = "Master_Config";
        public const string MASTER_PARAM_READWRITE = "Master_Param_ReadWrite";
        public const string MASTER_PARAM_READ    = "Master_Param_Read";
        public const string SLAVE_PARAM_READ     = "Slave_Param_Read";
        public const string MASTER_THRESHOLD     = "Master_Threshold";

        public const string SLAVE_CONFIG         = "Slave_Config";
        public const string SLAVE_PROPERTY       = "Slave_Property";
        public const string SLAVE_ADJUST         = "Slave_Calibration";
        public const string SLAVE_THRESHOLD      = "Slave_Threshold";

        public const string ACTIVE_BALANCE_CONFIG      = "Active_Balance_Config";
        /// <summary>
        /// SD_PARSER_CFG and HELP end in ".cfg" and ".txt" rather than ".ini".
        /// </summary>
        public const string SD_PARSER_CFG              = "segment.cfg";
        public const string HELP                       = "help.txt";
        public const string CUSTOMER_CFG               = "Customer.ini";
        

        
        //v1.5
        public const string BALANCE_V15_PARAM_READWRITE = "BalanceV15_Param_ReadWrite";
        public const string ITEM_CONFIG          = "Item_Config";    
    }

    /// <summary>
    /// Here CLOSE is 0 and NO_RECV is 3, while the intra-group enum below puts NO_RECV at 4. A raw
    /// number therefore cannot be cast from one enum to the other and keep its meaning.
    /// </summary>
    public enum INTER_GROUP_BALNC_STAUS
	{
	    CLOSE   = 0,
		DISCHARGE    = 1,
        CHARGE       = 2,
        NO_RECV      = 3
	}

    public enum INTRA_GROUP_BALNC_STAUS
	{
	    STOP    = 0,
		AUTO    = 1,
        BUCK    = 2,
        BOOST   = 3,
        NO_RECV = 4
	}

    public struct MASTER_STRING
    {
        public const string BMU_NUMBER        = "BmuNumber";
        public const string CELL_NUMBER       = "CellNumber";
        public const string TEMP_NUMBER       = "TempNumber";
        public const string BALANCE_NUMBER  = "BalanceNumber";
        public const string BALANCE_TEMP_NUMBER="BalanceTempNumber";
        /// <summary>
        /// These two keys start with a lower-case letter. A case-sensitive lookup such as
        /// SAVE_LOAD.load_string matches only this exact spelling.
        /// </summary>
        public const string MATRIX_SWITCH_NUM = "matrixSwitchNum";
        public const string ACTIVE_BALANCE_MODULE_NUM = "balanceModuleNum";

        /// <summary>
        /// SAVE_LOAD stores a CheckBox under its Name, so check boxes named like these strings are
        /// saved under these keys.
        /// </summary>
        public const string NAME_CHK_SLAVE_CELL       = "chk_Slave_Cell";
        public const string NAME_CHK_SLAVE_TEMP       = "chk_Slave_Temp";
        public const string NAME_CHK_SLAVE_CONNECTION = "chk_Slave_Connection";
        public const string NAME_CHK_SLAVE_BALANCE    = "chk_Slave_Balance";
        public const string NAME_CHK_SLAVE_POLE_TEMP  = "chk_Slave_Pole_Temp";
        public const string NAME_CHK_SLAVE_VERSION    = "chk_Slave_Version";

        public const string BMU_TEMP_RESOLUTION      ="BmuTempResolution";

        public const string BCU_NUMBER              = "BcuNumber";

        public const string SAVE_LOG_INTERVAL       ="SaveLogInterval";
        public const string MAX_OPERATE_REGISTER_NUM = "MaxOperateRegisterNum";
    }

    public struct PARAM_STRING
    {
        /// <summary>
        /// Some values repeat. UNIT and CANRBUS_UNIT are both "Unit", and TITLE and CANRBUS_TITLE
        /// are both "Title", so each pair names the same key in any lookup.
        /// </summary>
        public const string CATALOG          = "Catalog";
        public const string GROUP            = "Group";
        public const string PARAM            = "Param";
        public const string NUMBER           = "Number";
        public const string TITLE            = "Title";
        public const string DESCRIPTION      = "Description";
        public const string UNIT             = "Unit";
        public const string VALUE            = "Value";
        public const string NORMAL_REGIST    = "NormalRegist";
        public const string WARN_REGISTER    = "WarnRegister";
        public const string WARN_RANK_REGISTER = "WarnRankRegister";
        public const string MOS_SWITCH_STATE = "MosSwitchState";
        public const string WARN_LEVEL3_NUM  = "WarnLevel3Num";
        public const string WARN_LEVEL3_PARA = "WarnLevel3Para";
        public const string MIX_PARA         ="MixPara";

        public const string CANRBUS_ADDR       = "Addr";
        public const string CANRBUS_CLUSTER    = "Cluster";
        public const string CANRBUS_HEX_FLAG   = "HexFLag";
        public const string CANRBUS_UNIT       = "Unit";
        public const string CANRBUS_TITLE      = "Title";
        public const string CANRBUS_PAGE       = "m_page";
        public const string CANRBUS_PROPERTY   = "m_Property";
        public const string CANRBUS_FACTOR     = "Factor";
        public const string CANRBUS_OFFSET     = "Offset";
        public const string CANRBUS_RerNum     = "RerNum";

        /// <summary>
        /// The CAN_ID_ entries are key names only; no identifier numbers are stored here.
        /// </summary>
        public const string CAN_ID_ERROR_CODE_RX       = "ErrorCodeRx"     ;
        public const string CAN_ID_DRS_TXRX            = "DRSTxRx"         ;
        public const string CAN_ID_TTE_TXRX            = "TTETxRx"         ;
        public const string CAN_ID_TUNNEL_TXRX_BROADCAST  = "TunnelTxRxBroadcast" ;
        public const string CAN_ID_TUNNEL_TXRX         = "TunnelTxRx"      ;
        public const string CAN_ID_UDS_TX_FUNCTIONAL   = "UDSTxFunc"       ;
        public const string CAN_ID_UDS_TX_PHYSICAL     = "UDSTxPhys"       ;
        public const string CAN_ID_UDS_RX              = "UDSRx"           ;

        public const string LOGO_FLAG = "Logo";
    }

    /// <summary>
    /// QUERY_STRING.CAN_QUERY is "CanQuery" with no extension, while FILE_STRING.CAN_QUERY is the
    /// file name "CanQuery.ini", so the two are not interchangeable.
    /// </summary>
    public struct QUERY_STRING
    {
        public const string CAN_QUERY     = "CanQuery";
        public const string ID       = "Id";
        public const string DATA      = "Data";

    }

    
}
