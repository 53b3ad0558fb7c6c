using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BMSTool;
using BMSTool.UI;
using BMSTool.UI.Balance_V1_5;
using Xunit;
using Comm = BMSTool.Communication.Communication;

namespace BMSTool.Tests
{
    /// <summary>The shipped profiles (ConfigFile/ADMIN), each loaded as the program loads it at its start.</summary>
    public class ProfilesTests
    {
        /// <summary>Runs body with profile name loaded by G.Load_Config from a Software.ini naming it (beside a copy of the profile).</summary>
        static void WithProfile(string name, Action body)
        {
            string cfg = G.CFG_DIR, tmp = Path.Combine(Path.GetTempPath(), "bmsprof_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string from = Path.Combine(cfg, "ADMIN", name), to = Path.Combine(tmp, "ADMIN", name);
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(to + f.Substring(from.Length)));
                File.Copy(f, to + f.Substring(from.Length));
            }
            File.WriteAllText(tmp + "Software.ini", "Customer=ADMIN\r\nSoftware=" + name + "\r\n");
            uint interval = G.ONE_ORDER_QUERY_INTERVAL;   // Load_Config keeps what a profile set where the next one has no key
            try { G.CFG_DIR = tmp; G.Load_Config(); G.CFG_DIR = cfg; body(); }   // the rest of ConfigFile stays the shipped one
            finally { G.CFG_DIR = cfg; G.Load_Config(); G.ONE_ORDER_QUERY_INTERVAL = interval; Directory.Delete(tmp, true); }
        }

        /// <summary>Rows of a parameter list as its catalog gives them (ParamFile_To_ParamList itself shows a WPF message box).</summary>
        static void Rows(string list, int min = 1)
        {
            Assert.True(CONFIG_FILE.ParamFile_Id_To_Array(G.SOFTWARE_DIR + list + ".ini").Length >= min, list);
        }

        /// <summary>A catalog query file and its warn bit map, as the info pages pass them to their maps.</summary>
        static void MapQuery(Action<List<Parameter>[], List<Parameter>[], Dictionary<string, uint>> map, string query, string bits)
        {
            string q = G.SOFTWARE_DIR + query, b = G.SOFTWARE_DIR + bits;
            var warnNum = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(b);
            map(CONFIG_FILE.Master_Config_load_MainUiPara(q, CONFIG_FILE.Master_Config_Load_MainUiCatalog(q)), CONFIG_FILE.Master_Config_load_MainUiParaBitMap(b, warnNum), warnNum);
        }

        /// <summary>The first tab's part without WPF: boards from Master_Config_Value.ini as Init_Params reads them, then its map.</summary>
        static void MasterInfo()
        {
            string ini = G.SOFTWARE_DIR + "Master_Config_Value.ini";
            Func<string, int, short> n = (key, i) => short.Parse(SL.load_string(key + (i + 1), ini));
            SLAVE_GLOBAL_INFO.slaveBoard = new SLAVE_BOARD_INFO[int.Parse(SL.load_string("BmuNumber", ini))];
            for (int i = 0; i < SLAVE_GLOBAL_INFO.slaveBoard.Length; i++)
                SLAVE_GLOBAL_INFO.slaveBoard[i] = new SLAVE_BOARD_INFO { cellNumber = n("CellNumber", i), tempNumber = n("TempNumber", i), balanceNum = n("BalanceNumber", i), balancetemp = n("BalanceTempNumber", i) };
            var one = new DataUIManifestFormMaster();
            MapQuery(one.MapInitializationVitalInfo, "CanQuery.ini", "WarnBitMap.ini");
            Assert.Equal(SLAVE_GLOBAL_INFO.slaveBoard[0].cellNumber, one.cell.Length);
            Assert.NotEmpty(one.warn);
            // the tab's clear while the first value is still unreceived: the values after it and the boards' data are cleared
            Parameter[] vital = DataApiClass.DataApi.Bcu_vitalData;
            vital[0].Data.Value = null;
            vital[vital.Length - 1].Data.Value = "12";
            DataApiClass.DataApi.Dict_Bmu_Data[1].Cell_Vol[0].Value = 3300;
            one.ClearAllParam();
            Assert.Null(vital[0].Data.Value);
            Assert.Equal("0", vital[vital.Length - 1].Data.Value);
            Assert.Equal(0, DataApiClass.DataApi.Dict_Bmu_Data[1].Cell_Vol[0].Value);
        }

        /// <summary>Log export of a made-up 3-record log with the profile's warn rules, as the export thread converts it.</summary>
        static void ExportLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bmsexp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var analyze = new BinAnalyze();
            string[] rules;
            Assert.Null(analyze.rulesFileLegalCheck(G.SOFTWARE_DIR + "rules/warn_segment.cfg", out rules));
            var bin = new List<byte>();
            for (int i = 1; i <= 3; i++) bin.AddRange(BitConverter.GetBytes(1600000000 + i).Concat(new byte[] { 0x34, 0x12, (byte)i, 0 }));
            File.WriteAllBytes(Path.Combine(dir, "log.bin"), bin.ToArray());
            Assert.True(analyze.BinFileTransferToXlsOrCsvFile(Path.Combine(dir, "log.bin"), rules, dir, Path.Combine(dir, "out"), XLS_CSV_FILE.CSV_FILE, false));
            string[] lines = File.ReadAllLines(Directory.GetFiles(dir, "*ALL.csv", SearchOption.AllDirectories)[0]);
            Directory.Delete(dir, true);
            Assert.Equal(4, lines.Length);
            Assert.Equal(new[] { "Time", "WarnCode", "WarnLevel" }, lines[0].Split(',').Take(3).ToArray());
            Assert.EndsWith(",0x1234,3", lines[3]);
        }

        /// <summary>Board 1's replies to the page's reads (Init_QueryList, WPF: 4 registers from IntraBalanceSwitchStart into 32 two-bit
        /// switches, InterBalanceSwitch into 4 nibbles, 4 from IntraBalanceHitchStart into the modules' faults), as received.</summary>
        static void ActiveBalanceReplies()
        {
            Comm comm = Comm.GetInstance;
            balanceV20_Class sw = balanceV20_Class.GetInstance;
            BalanceSwitch[] intra = sw.balanceSwitchValue, inter = sw.interBalncSwitchValue;
            // the reply (cmd 4) of device 4 (board 1); its words are big-endian
            Action<string, byte[]> reply = (reg, d) => comm.CANRBUS_RxMsgProcess(
                new CAN_MSG(comm.CanRBus_Can_ID(4, 4, comm.R_Cluster_From_DevId(4) + G.GetDbValue(reg)), 0, 1, (byte)d.Length, d));
            try
            {
                sw.balanceSwitchValue = Enumerable.Range(0, 32).Select(i => new BalanceSwitch(2) { Value = 255 }).ToArray();
                sw.interBalncSwitchValue = Enumerable.Range(0, 4).Select(i => new BalanceSwitch(4) { Value = 255 }).ToArray();
                reply("IntraBalanceSwitchStart", new byte[] { 0, 0, 0, 0, 0x00, 0x01, 0xC0, 0x00 });   // switch 16 = 1, switch 31 = 3
                Assert.Equal(new ushort[] { 0, 1, 3 }, new[] { sw.balanceSwitchValue[0].Value, sw.balanceSwitchValue[16].Value, sw.balanceSwitchValue[31].Value });
                reply("InterBalanceSwitch", new byte[] { 0x43, 0x21 });
                Assert.Equal(new ushort[] { 1, 2, 3, 4 }, sw.interBalncSwitchValue.Select(s => s.Value));
                reply("IntraBalanceHitchStart", new byte[] { 0, 0, 0, 0, 0x00, 0x05, 0, 0 });   // module 9 (of 9) fault 5
                BalanceHitch[] faults = DataApiClass.DataApi.Dict_Bmu_Data[1].balance_status;
                Assert.Equal(new ushort[] { 0, 5 }, new[] { faults[0].Value, faults[8].Value });
            }
            finally { sw.balanceSwitchValue = intra; sw.interBalncSwitchValue = inter; }
        }

        /// <summary>What each page reads from the profile, through the code the page reads it with.</summary>
        static readonly Dictionary<string, Action> PageData = new Dictionary<string, Action>
        {
            { UI_PAGES.MASTER_INFO_SHOW, MasterInfo },
            { UI_PAGES.MASTER_PARAM_READWRITE, () => Rows("Master_Param_ReadWrite") },
            { UI_PAGES.MASTER_PARAM_READ, () => Rows("Master_Param_Read") },
            { UI_PAGES.SLAVE_PARAM_READ, () => Rows("Slave_Param_Read") },
            { UI_PAGES.SLAVE_CALIBRATION_PAGE, () => Rows("Slave_Calibration") },
            { UI_PAGES.BALANCE_V15_PARAM_DB, () => Rows("BalanceV15_Param_DB") },
            { UI_PAGES.BALANCE_V15_PARAM_READWRITE, () => Rows("BalanceV15_Param_ReadWrite", BalanceV15_Param_ReadWrite.VOLTAGE_SATART_NUMBER + BalanceV15_Param_ReadWrite.VOLTAGE_NUMBER) },
            { UI_PAGES.EXPORT_LOG, ExportLog },
            { UI_PAGES.BACK_UP_POWER_2_EXPORT_LOG, ExportLog },
            // SuperAdmin.Send_DebugCmd addresses its own levels (31/2/1, device level 3) in the profile's debug mode
            { UI_PAGES.SUPER_ADMIN, () =>
                {
                    Comm.GetInstance.Set_IdInfo(31, 2, 1, 3, 7);
                    Assert.Equal("0x01FFFFFF ShowVersion", Comm.GetInstance.CreatDebugCmd("ShowVersion"));
                } },
            { UI_PAGES.LEVEL_BOOT, () => Assert.NotEmpty(SL.load_bootDeviceInfo(G.CFG_DIR + "levelboot.ini")) },
            { UI_PAGES.CLIENT_LEVEL_BOOT, () => Assert.NotEmpty(SL.load_bootDeviceInfo(G.SOFTWARE_DIR + "clientLevelboot.ini")) },
            { UI_PAGES.SLAVE_ACTIVE_BALANCE_INFO, () =>
                {   // the page lists boards; the chosen one gets its data entry, the map, then the query list's files
                    Assert.True(balanceV20_Class.GetInstance.slaveBoardNum > 0);
                    SLAVE_GLOBAL_INFO.present_BmuId = 1;
                    DataApiClass.DataApi.Create_Bmu_Data(1);
                    var one = new ActiveBalanceInfoMap();
                    MapQuery(one.MapInitializationVitalInfo, "ActiveBalanceQuery.ini", "WarnBitMap.ini");
                    Assert.NotEmpty(one.warn);
                    ActiveBalanceReplies();
                } },
            // BalanceInfoMap pairs the query's warning registers with the bit map's groups (Get_CanQuery shows a WPF message box);
            // BalanceV15_RxErrMsgProcess fills a warning register only when its Addr is the status frame 0x735, from the
            // 1-based byte its Value names: the frame holds [0] module id, [1] frame number, [2] warning
            { UI_PAGES.BALANCE_V15_INFO_SHOW, () => MapQuery((q, b, n) =>
                {
                    Assert.Equal(q[1].Count, (int)n["WarnRegister"]);
                    Assert.All(q[1], w => { Assert.Equal(0x735u, w.Addr); Assert.Equal("3", w.Value); });
                }, "BalanceV15_Query.ini", "BalanceV15_WarnBitMap.ini") },
            { UI_PAGES.BACK_UP_POWER_2_MAIN, () =>
                {
                    string b = G.SOFTWARE_DIR + "WarnBitMap.ini";
                    var n = CONFIG_FILE.Master_Config_Load_MainUiWarnCatalog(b);
                    var bits = CONFIG_FILE.BackUpPower_Config_load_MainUiParaBitMap(b, n);
                    Assert.NotEmpty(bits[0]);
                    // what BackUpPowerUIManifestForm.Initial_WarnRankState reads: 14 rows, each with its bit of the level-two/three
                    // register (WarnLevel3Para), polled as one range from WarnRankLevel_2_3 to WarnRankLevel_1
                    Assert.True(n["WarnRankRegister"] > 0 && bits[1].Count >= 14 && bits[1].Take(14).All(r => bits[2].Exists(p => p.Title == r.Title)));
                    Assert.Equal(G.GetDbValue("WarnRankLevel_2_3") + 1, G.GetDbValue("WarnRankLevel_1"));
                } },
        };

        [Fact]
        public void Shipped_Profiles_Reach_Every_Page_And_Load_What_It_Reads()
        {
            Assert.NotNull(Comm.GetInstance);   // MainWindow builds Communication, and with it the data store, first
            var reached = new HashSet<string>();
            foreach (string dir in Directory.GetDirectories(G.CFG_DIR + "ADMIN"))
            {
                string name = Path.GetFileName(dir);
                WithProfile(name, () =>
                {
                    Assert.Equal(name, G.SOFTWARE);
                    foreach (string key in MainLink.PageKeys(name))
                    {
                        reached.Add(key);
                        Action load;
                        if (PageData.TryGetValue(key, out load)) load();
                    }
                });
            }
            Assert.Subset(reached, new HashSet<string>(PageData.Keys.Concat(new[] { UI_PAGES.AUTO_BOOT, UI_PAGES.UDS_REPROGRAM,
                UI_PAGES.MASTER_PASSIVE_BALANCE, UI_PAGES.MASTER_SLAVE_INFO_CONFIG, UI_PAGES.SLAVE_PASSIVE_BALANCE_INFO, UI_PAGES.TEMP_PLATA_INFO_SHOW })));
        }

        [Fact]
        public void Boot_Profile_Acknowledges_The_Debug_Can_Id_Setting()
        {
            WithProfile("BOOT", () =>
            {
                var peer = new FileBusPeer();
                G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
                Comm comm = Comm.GetInstance;
                // AutoBoot's setting of debug id 0x700 for the master (cluster 2, module 0x800 + AutoMasterDebugCanId), on the tunnel id
                uint master = (2u << 19) | (0x800 + G.GetDbValue("AutoMasterDebugCanId"));
                ulong setting = ((ulong)Reverse.Reverse32(master | (1u << 16)) << 16 | 0x700) << 16;
                // the master answers it with its write reply (cmd 2)
                peer.Frame = (id, d) => { if (id == CAN_ID.TUNNEL_TXRX && d.Length == 6 && (d[4] << 8 | d[5]) == 0x700) peer.Write(master | (2u << 16), new byte[2]); };
                peer.Start();
                try
                {
                    Assert.True(comm.OpenCan(4, 0, 0, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                    // the page reads the flag 10 ms after queueing: the transmit thread's pass must be shorter
                    Assert.True(G.ONE_ORDER_QUERY_INTERVAL < 10);
                    BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = false;
                    // two writers appending to the file bus at once can lose a frame: the setting is sent again after a second
                    for (int i = 0; i < 500 && !BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG; i++)
                    {
                        if (i % 100 == 0) comm.AddMsg_To_CanTxCfgFifo(new CAN_MSG(CAN_ID.TUNNEL_TXRX, 0, 0, 6, setting));
                        System.Threading.Thread.Sleep(10);
                    }
                    Assert.True(BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG);
                }
                finally
                {
                    BOOT_INFO.DEBUG_CAN_ID_CONGIF_FLAG = false;
                    comm.CloseCan();
                    peer.Stop();
                }
            });
        }

        [Fact]
        public void Debug_Can_Id_Stored_By_The_Boot_Pages_Is_The_Tunnel_Id_After_A_Restart()
        {
            string ini = G.CFG_DIR + "Software.ini", kept = File.ReadAllText(ini);
            uint tunnel = CAN_ID.TUNNEL_TXRX;
            try
            {
                SL.save_string("TunnelTxRx", "700", ini);   // as AutoBoot and LevelBoot keep a set id: the box's hex text
                CAN_ID.TUNNEL_TXRX = 0x7FF;
                G.Load_Config();   // what G's static constructor runs at start
                Assert.Equal(0x700u, CAN_ID.TUNNEL_TXRX);
            }
            finally { File.WriteAllText(ini, kept); CAN_ID.TUNNEL_TXRX = tunnel; }
        }
    }
}
