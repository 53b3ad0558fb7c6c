/*
 * Tests UI-layer helpers that need no WPF: profile page keys, boot device lists read from an ini,
 * CSV logging, warning rank from level bits, and the parsing of TTE script result and check lines.
 * Tests that change globals such as G.CFG_DIR, G.LANG_ID and G.LOG_DIR save them first and restore
 * them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BMSTool;
using BMSTool.UI;
using Xunit;

namespace BMSTool.Tests
{
    /// <summary>UI-layer jobs whose logic runs without WPF (Mono).</summary>
    public class UiTests
    {
        static string TempDir()
        {
            // The trailing separator lets a file name be appended directly.
            string d = Path.Combine(Path.GetTempPath(), "bmsui_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void Pages_Follow_The_Profile_Configuration()
        {
            string cfg = G.CFG_DIR;
            try
            {
                G.CFG_DIR = TempDir();
                // SE_MAIN lists AUTO_BOOT twice, and BOOT has no line of its own.
                File.WriteAllText(G.CFG_DIR + "Pages.ini", "SE_MAIN=AUTO_BOOT#SUPER_ADMIN#AUTO_BOOT\r\nDEFAULT=RUN_TEST\r\n");
                // Duplicates are dropped, keeping the first order.
                Assert.Equal(new List<string> { "AUTO_BOOT", "SUPER_ADMIN" }, MainLink.PageKeys("SE_MAIN"));
                // A profile with no line falls back to DEFAULT.
                Assert.Equal(new List<string> { "RUN_TEST" }, MainLink.PageKeys("BOOT"));
            }
            finally { G.CFG_DIR = cfg; }
        }

        [Fact]
        public void ClientLevelBoot_Device_List_From_Ini()
        {
            string f = TempDir() + "clientLevelboot.ini";
            // Each value is a name with its level, then type, tunnel flag and frame format.
            File.WriteAllText(f, "deviceTypeEn0=MainLV2#3#1#std\r\ndeviceTypeEn1=SlaveLV3#31#0#ext\r\ndeviceTypeZh0=主控LV2#3#1#std\r\n");
            int lang = G.LANG_ID;
            // LANG_ID 1 selects the deviceTypeEn keys, so the deviceTypeZh line is skipped and two
            // devices load.
            G.LANG_ID = 1;
            try
            {
                Dictionary<string, DEVICE_INFO> d = SL.load_bootDeviceInfo(f);
                Assert.Equal(2, d.Count);
                // "MainLV2" yields key "Main" and level 2.
                Assert.Equal(2, d["Main"].level);
                Assert.Equal(3, d["Main"].type);
                Assert.True(d["Main"].isTunnel);
                // std gives frame format 0 and ext gives 1.
                Assert.Equal(0, d["Main"].frameFomat);
                Assert.Equal(31, d["Slave"].type);
                Assert.Equal(1, d["Slave"].frameFomat);
            }
            finally { G.LANG_ID = lang; }
        }

        [Fact]
        public void Log_Writes_Csv_Rows()
        {
            string logDir = G.LOG_DIR;
            try
            {
                G.LOG_DIR = TempDir();
                LOG log = new LOG();
                // Writes the header row and returns the file path that the later rows go to.
                string path = log.Create_LogFile(new List<string> { "Num", "Data" });
                log.Log_One(new List<string> { "1", "AA BB" }, false);
                log.Close_LogFile();
                // After the close, this call with true appends to the same file. The comma inside
                // "a,b" becomes a space, so the row keeps two columns.
                log.Log_One_Real_Time(new List<string> { "2", "a,b" }, true);
                log.Close_LogFile();
                Assert.Equal(new[] { "Num,Data", "1,AA BB", "2,a b" }, File.ReadAllLines(path));
            }
            finally { G.LOG_DIR = logDir; }
        }

        [Fact]
        public void Warn_Rank_Takes_The_Highest_Level_Of_Its_Bit()
        {
            Variable<string> l1 = new Variable<string>(), l2 = new Variable<string>(), l3 = new Variable<string>();
            UiWarnRankParameter p = null;
            // Registers p for bit 3 of the three level variables: 8 has bit 3 set, 4 does not.
            REGIST_DATABASEDATA_VARIABLE<decimal>.REGISTER_MAP_PARAMETER("T", ref p, 3, ref l1, ref l2, ref l3);
            int changes = 0;
            p.PropertyChanged += (s, e) => changes++;
            l1.Value = "8";
            Assert.Equal(STATE_COLOR_TYPE.STATE_WARNING, p.Value);
            l3.Value = "8";
            // Level 3 outranks level 1.
            Assert.Equal(STATE_COLOR_TYPE.STATE_ERROR, p.Value);
            l3.Value = "4";
            // 4 clears bit 3 at level 3, so the rank falls back to level 1's warning.
            Assert.Equal(STATE_COLOR_TYPE.STATE_WARNING, p.Value);
            Assert.True(changes > 0);
        }

        [Fact]
        public void Tte_Script_Result_And_Check_Lines_Parse()
        {
            // Lines are key=value. can_tx and can_rx take std or ext, a hex id and data as hex
            // byte pairs.
            RESULT_STRUCT r = CONFIG_FILE.result_value_analyze(new[] { "timeout=500", "can_tx=std(7FD,0F01)", "sleepTime=20", "can_rx=ext(18FF0102,0F)" });
            Assert.Equal(500u, r.timeout);
            Assert.Equal(0x7FDu, r.txMsg[0].ID);
            Assert.Equal(new byte[] { 0x0F, 0x01 }, r.txMsg[0].ByteData);
            Assert.Equal(20u, r.sleepTime[0]);
            // ext sets ExternFlag to 1.
            Assert.Equal(1, r.rxMsg[0].ExternFlag);
            Assert.Equal(0x18FF0102u, r.rxMsg[0].ID);

            CHECK_STRUCT c = CONFIG_FILE.check_value_analyze(new[] { "data1[2]>=5", "or", "data1[3][0,1]=1" });
            Assert.Equal(2, c.checkDetails.Length);
            // "or" sets haveOrLogic and is not a check of its own, so two details remain.
            Assert.True(c.haveOrLogic);
            // data1 refers to the first message, index 0.
            Assert.Equal(0, c.checkDetails[0].msgIndex);
            Assert.Equal("2", c.checkDetails[0].byteAdd);
            Assert.Equal(">=5", c.checkDetails[0].byteValue);

            // the runner reads a bit check's bit from the reply (getDataFromRxMsg; Start reaches it through findParaValue, which needs
            // WPF's MessageBox): without "U" the byte is signed, and 0x80 still gives its bit 8
            var read = typeof(TTE_AIO_RunTestClass).GetMethod("getDataFromRxMsg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.Equal(1m, (decimal)read.Invoke(new TTE_AIO_RunTestClass(), new object[] { new byte[] { 0x80 }, "1", "8", (byte)2, 0u }));
        }
    }
}
