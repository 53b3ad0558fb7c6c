using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using BMSTool;
using BMSTool.UI;
using Xunit;
using Comm = BMSTool.Communication.Communication;

namespace BMSTool.Tests
{
    /// <summary>Screen jobs whose logic runs without WPF, through Communication as the program builds it.</summary>
    public class JobsTests
    {
        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "bmsjobs_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(d);
            return d;
        }

        static bool WaitFor(Func<bool> cond, int ms = 8000)
        {
            for (int i = 0; i < ms / 10 && !cond(); i++) Thread.Sleep(10);
            return cond();
        }

        // a pty pair: the program opens dir + "a", the test plays the device on the other end (dev)
        static Process Pty(string dir, out SerialPort dev)
        {
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + dir + "a pty,raw,echo=0,link=" + dir + "b") { UseShellExecute = false });
            Assert.True(WaitFor(() => File.Exists(dir + "a") && File.Exists(dir + "b"), 5000));
            dev = new SerialPort(dir + "b", 115200) { ReadTimeout = 3000 };
            dev.Open();
            return socat;
        }

        [Fact]
        public void BackUpPower_Uart_BatchWrite_And_Drs_Text()
        {
            string dir = TempDir();
            SerialPort dev;
            Process socat = Pty(dir, out dev);
            Comm comm = Comm.GetInstance;
            try
            {
                Assert.True(comm.OpenCom(dir + "a", 115200));

                // DRS board test: text the board sends on its own reaches UsartAscII
                comm.UsartAscII = null;
                dev.Write("BOARD TEST OK\r\n");
                Assert.True(WaitFor(() => (comm.UsartAscII ?? "").Contains("BOARD TEST OK")));

                // batch write (fc 16) of three consecutive registers, as BackUpPower_Param_ReadWrite.Read_Multi_Params sends it
                var rows = new List<Parameter>();
                for (uint a = 0x10; a < 0x13; a++) rows.Add(new Parameter { Addr = a, Data = new Variable<string>() });
                comm.param_dict["BP"] = rows;
                // a page's Read with no row selected (dataGrid.SelectedIndex -1) sends nothing: the device sees only the batch write
                comm.Uart_Read_Register_Value("BP", -1, 1);
                byte[] req = null;
                var peer = new Thread(() =>
                {
                    var got = new List<byte>();
                    while (got.Count < 15) got.Add((byte)dev.ReadByte());
                    req = got.ToArray();
                    byte[] r = new byte[8];
                    Array.Copy(req, r, 6);
                    ushort c = CRC.CRC_U16(r, 6);
                    r[6] = (byte)c; r[7] = (byte)(c >> 8);
                    dev.Write(r, 0, r.Length);
                });
                peer.Start();
                comm.Uart_Write_Multi_Register_Value("BP", new[] { 0, 1, 2 },
                    new WRITE_MULTI_REGISTER_MSG_INFO { startAddr = 0x10, registerAmount = 3, registerValue = new ushort[] { 1, 0x0203, 0xFFFF } });
                peer.Join(5000);
                byte id = (byte)(DataApiClass.DataApi.Bcu_Id + 1);
                Assert.Equal(new byte[] { id, 0x10, 0x20, 0x10, 0, 3, 6, 0, 1, 2, 3, 0xFF, 0xFF }, new ArraySegment<byte>(req, 0, 13));
                ushort crc = CRC.CRC_U16(req, 13);
                Assert.Equal(new byte[] { (byte)crc, (byte)(crc >> 8) }, new ArraySegment<byte>(req, 13, 2));
                Assert.True(rows.TrueForAll(p => p.Success == true));
            }
            finally
            {
                socat.Kill();
                dev.Close();
                comm.param_dict.Remove("BP");
                comm.CloseCom();
            }
        }

        [Fact]
        public void Uart_Log_Export_Writes_Bin_And_Csv()
        {
            string dir = TempDir();
            SerialPort dev;
            Process socat = Pty(dir, out dev);
            Comm comm = Comm.GetInstance;
            new Thread(() =>
            {   // a made-up log of three 4-byte records after a 12-byte header; the request for index 3 goes unanswered
                try
                {
                    for (byte[] q = new byte[12]; ; )
                    {
                        for (int n = 0; n < 12; n++) q[n] = (byte)dev.ReadByte();
                        if (CRC.CRC_U16(q, 10) != BitConverter.ToUInt16(q, 10) || q[9] > 2) continue;
                        byte[] r = new byte[16];
                        r[0] = r[1] = 0xFF; r[12] = (byte)(100 + q[9]);
                        dev.Write(r, 0, r.Length);
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
            try
            {
                Assert.True(comm.OpenCom(dir + "a", 115200));
                comm.Init_Rules_And_FilePath(new[] { "4", "1#Volt#ushort#0#1#1#V#0##ALL" }, dir + "log", dir + "log");
                comm.Export_Log_Start(COMM_PORT_TYPE.UART_TYPE, 0);
                Assert.True(WaitFor(() => comm.boot_info.boot_state == BOOT_STATE.NOT_BOOT, 30000));
                Assert.Equal(12, File.ReadAllBytes(Path.Combine(dir + "log", "log0.bin")).Length);
                // the program joins "\\ALL.csv" to the folder (a plain file name on Linux)
                Assert.Contains("102", File.ReadAllText(Directory.GetFiles(dir, "*ALL.csv", SearchOption.AllDirectories)[0]));
            }
            finally
            {
                socat.Kill();
                dev.Close();
                comm.CloseCom();
            }
        }

        [Fact]
        public void SuperAdmin_Debug_Command_Over_Uart_While_Can_Is_Open()
        {
            G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;   // the code's own file-simulated CAN bus
            Comm comm = Comm.GetInstance;
            string dir = TempDir();
            SerialPort dev;
            Process socat = Pty(dir, out dev);
            string got = null;
            var peer = new Thread(() => { try { got = dev.ReadLine(); dev.Write("OK\0"); } catch { } });
            try
            {
                Assert.True(MainLink.OpenCan(MainLink.CanDeviceTypes[1], 0, 0, CAN_INFO.CAN_BAUDRATE_500K));
                Assert.False(MainLink.OpenUart(dir + "noport", 115200));   // a failed port leaves no active UART
                Assert.False(MainLink.uart_flag);
                Assert.True(MainLink.OpenUart(dir + "a", 115200));
                Assert.EndsWith("| UART open", MainLink.StateText(1));
                // SuperAdmin.Send_DebugCmd: PreCheck wants CAN open, then MainWindow.uart_flag picks the port
                Assert.True(MainLink.CanOpen);
                peer.Start();
                string reply = comm.Send_DebugCmd(comm.CreatDebugCmd("ShowVersion"), MainLink.uart_flag ? COMM_PORT_TYPE.OVER_SERIAL_PORT : COMM_PORT_TYPE.OVER_CAN_PORT, true);
                peer.Join(5000);
                Assert.EndsWith("ShowVersion", got);
                Assert.Equal("OK", reply);
                MainLink.CloseUart();
                Assert.True(MainLink.CanOpen);
            }
            finally
            {
                MainLink.CloseUart();
                MainLink.CloseCan();
                socat.Kill();
                dev.Close();
            }
        }

        [Fact]
        public void SeSlave_Ds18B20_Id_Write_Reads_Back_Over_Debug_Channel()
        {
            var peer = new FileBusPeer();
            byte[] id = { 0x87, 0xF8, 0x00, 0x27, 0xFF, 0x06, 0x47, 0x48 };
            var asked = new List<string>();
            peer.Answer = req =>
            {
                string t = Encoding.UTF8.GetString(req);
                lock (asked) asked.Add(t);
                return t.Contains("ReadOrWriteMsg 0x03") && t.Contains("0x3010") ? id : null;
            };
            G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
            Comm comm = Comm.GetInstance;
            comm.EnableTunnel(false, 1);
            peer.Start();
            try
            {
                Assert.True(comm.OpenCan(4, 0, 0, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                var cfg = new Ds18B20IdConfig(2, 1, 3);
                bool ok = cfg.SendIdCommand("87f80027ff064748", 0x10);
                lock (asked) Assert.True(ok, string.Join(" | ", asked) + " info=" + (comm.tte_se_info_byte == null ? "null" : BitConverter.ToString(comm.tte_se_info_byte)));
                lock (asked) Assert.Contains(asked, t => t.Contains("SetTempId 0x3010 0x0004 0x87f80027 0xff064748"));
            }
            finally
            {
                comm.CloseCan();
                peer.Stop();
            }
        }

        [Fact]
        public void Tte_Shipped_Script_Passes_The_Runners_Legality_Check()
        {
            // Run_testCase checks every file of testFile\ before it starts the script threads
            string dir = G.CFG_DIR + "ADMIN" + Path.DirectorySeparatorChar + "TTE_AIO" + Path.DirectorySeparatorChar + "testFile" + Path.DirectorySeparatorChar;
            Assert.Equal("", TTE_LegalityDetect.fileLegalityDetect(dir + "1thread.ini"));
            string bad = TempDir() + "1thread.ini";
            File.WriteAllText(bad, "#func(Y)\r\n{\r\n#result\r\ncan_tx=std(7FD\r\n}\r\n");
            Assert.NotEqual("", TTE_LegalityDetect.fileLegalityDetect(bad));
            string bare = TempDir() + "1thread.ini";   // a bare "//" line is a comment like any other
            File.WriteAllText(bare, "//\r\n" + File.ReadAllText(dir + "1thread.ini"));
            Assert.Equal("", TTE_LegalityDetect.fileLegalityDetect(bare));
        }

        [Fact]
        public void Tte_Current_Box_Calibrates_And_Passes_A_Diverter_Point()
        {
            var peer = new FileBusPeer();
            G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
            Comm comm = Comm.GetInstance;
            peer.Start();
            Action<int> current = a =>   // the current box's reading (ext 0xC2401): big-endian count, status bits 0 = healthy
            {
                peer.Write(0xC2401, new byte[] { (byte)(a >> 8), (byte)a, 0, 0, 0, 0, 0, 0 });
                Assert.True(WaitFor(() => DataApiClass.DataApi.TTE_SeCurrent == a && DataApiClass.DataApi.TTE_SeCalibrationHitch));
            };
            try
            {
                Assert.True(comm.OpenCan(4, 0, 0, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                var box = new TTE_SE_CURRENT_Class
                {
                    TTE_SeCalibraValue = 0, TTE_SeCalibraRange = 5, TTE_SeComparaRange = 5,
                    TTE_curentValue = new List<GENERAL_PROPERTY> { new GENERAL_PROPERTY { Name = "0", Value2 = 1 }, new GENERAL_PROPERTY { Name = "10", Value2 = 1 } }
                };
                int loop = 0;
                current(3);
                Assert.Equal(WORKING_FLOW.WORK_CALIBRATION_WAITTING, box.TTE_SE_CURRENT_CALIBRATION(ref loop).Flag);
                loop = 101;
                Assert.Equal(WORKING_FLOW.WORK_CALIBRATION_COMPARING, box.TTE_SE_CURRENT_CALIBRATION_WAITTING(ref loop).Flag);
                box.TTE_SE_CURRENT_CALIBRATION_COMPARING(ref loop);
                Assert.Equal(WORKING_FLOW.WORK_START, box.TTE_SE_CURRENT_CALIBRATION_COMPARING(ref loop).Flag);
                Assert.Equal(WORKING_FLOW.WORK_SETTING, box.TTE_SE_CURRENT_FIRST(ref loop).Flag);
                Assert.Equal(WORKING_FLOW.WORK_WAITING, box.TTE_SE_CURRENT_SETTING(ref loop).Flag);
                // the two diverter points (0x7FD) and the calibration command (0x01080000) went out on the bus; the
                // next reading is written after them, as a record appended to the bus file at the same time may be lost
                Assert.True(WaitFor(() => { lock (peer.SeenIds) return peer.SeenIds.FindAll(x => x == 0x7FD).Count == 2 && peer.SeenIds.Contains(0x01080000); }));
                loop = 101;
                Assert.Equal(WORKING_FLOW.WORK_COMPARING, box.TTE_SE_CURRENT_WAITTING(ref loop).Flag);
                current(12);
                Assert.Equal(WORKING_FLOW.WORK_PASS, box.TTE_SE_CURRENT_COMPARING(ref loop).Flag);
                // a second run needs two clean calibration readings again
                current(3);
                box.TTE_SE_CURRENT_CALIBRATION(ref loop);
                loop = 101;
                Assert.Equal(WORKING_FLOW.WORK_CALIBRATION_COMPARING, box.TTE_SE_CURRENT_CALIBRATION_WAITTING(ref loop).Flag);
                Assert.Equal(WORKING_FLOW.WORK_CALIBRATION_COMPARING, box.TTE_SE_CURRENT_CALIBRATION_COMPARING(ref loop).Flag);
                Assert.Equal(WORKING_FLOW.WORK_START, box.TTE_SE_CURRENT_CALIBRATION_COMPARING(ref loop).Flag);
            }
            finally
            {
                comm.CloseCan();
                peer.Stop();
            }
        }

        [Fact]
        public void Tte_HighLowSide_And_Out_Gpio_Steps_Without_Their_Configuration()
        {
            Comm comm = Comm.GetInstance;
            Parameter[] vital = DataApiClass.DataApi.Bcu_vitalData;
            try
            {
                // high/low side with no sample channel list: nothing is queried and nothing compared
                var side = new TTE_HighLowSideClass();
                int loop = 0;
                side.TTE_START(ref loop);
                side.TTE_SETTING(ref loop);
                loop = 101;
                Assert.Equal(WORKING_FLOW.WORK_COMPARING, side.TTE_WAITTING(ref loop).Flag);
                Assert.Equal(WORKING_FLOW.WORK_SETTING, side.TTE_COMPARING(ref loop).Flag);
                // whole output GPIO over records a missing CanQuery file leaves blank (dbAmount only): a configuration failure
                DataApiClass.DataApi.Bcu_vitalData = new Parameter[] { new Parameter() };
                var gpio = new TTE_WHOLE_OUT_GPIO_Class { TTE_GpioFlag = new bool[] { true }, TTE_GpioRange = 1 };
                loop = 0;
                gpio.TTE_OUT_GPIO_START(ref loop);
                gpio.TTE_OUT_GPIO_SETTING(ref loop);
                loop = 201;
                Assert.Equal(WORKING_FLOW.WORK_COMPARING, gpio.TTE_OUT_GPIO_WAITTING(ref loop).Flag);
                loop = 101;
                WORKING_FLOW_RET ret = gpio.TTE_OUT_GPIO_COMPARING(ref loop);
                Assert.Equal(WORKING_FLOW.WORK_FAIL, ret.Flag);
                Assert.Equal("请配置CanQuery主控寄存器信息访问配置文件", ret.ResultString);
            }
            finally
            {
                DataApiClass.DataApi.Bcu_vitalData = vital;
                comm.CloseCan();   // drops the setting frames the steps queued
            }
        }

        delegate WORKING_FLOW RousingFlow(ref int loop_count);

        [Fact]
        public void Tte_Rousing_Flows_Reach_Their_Checks_And_Keep_A_Quick_Mcu_Reply()
        {
            var peer = new FileBusPeer();
            byte[] mcu = Encoding.ASCII.GetBytes("MCU12345");
            var sent = new List<string>();
            peer.Answer = req => Encoding.UTF8.GetString(req).Contains("GetMcuUniqueId") ? mcu : null;
            peer.Frame = (id, d) => { if (id == 0x7FD) lock (sent) sent.Add(BitConverter.ToString(d)); };
            G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
            uint interval = G.ONE_ORDER_QUERY_INTERVAL;
            G.ONE_ORDER_QUERY_INTERVAL = 1;   // the BOOT profile's pace: the queued ID query is on the bus within the flows' 20 ms of sleeps
            Comm comm = Comm.GetInstance;
            comm.EnableTunnel(false, 1);
            peer.Start();
            // one call per timer tick (10 ms in the tool, about 1 ms here) until the flow ends
            Func<RousingFlow, WORKING_FLOW> run = flow =>
            {
                int loop = 0;
                WORKING_FLOW r = WORKING_FLOW.WORK_START;
                for (int i = 0; i < 5000 && r == WORKING_FLOW.WORK_START; i++) { r = flow(ref loop); Thread.Sleep(1); }
                return r;
            };
            try
            {
                Assert.True(comm.OpenCan(4, 0, 0, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                // the board answers a first ID query (the first reply of a run is later than the ones after it)
                Assert.NotNull(comm.Send_DebugCmd("0x002FFFFF GetMcuUniqueId \r\n", COMM_PORT_TYPE.CAN_TYPE, true));
                // CAN wake: with the board up (link bit of the open) the setting state releases the wake signal after tick 200
                var can = new TTE_ROUSING_Class(TTE_ROUSING_Class.TTE_ROUSING_ON);
                can.Start(TTE_ROUSING_Class.TTE_ROUSING_ON);
                int ticks = 0;
                for (int i = 0; i < 1100; i++) can.TTE_CAN_ROUSING_POWER_OFF_AND_ON_FLOW(ref ticks);
                Assert.True(WaitFor(() => { lock (sent) return sent.Contains("1B-01") && sent.Contains("1B-00"); }));
                // ACC wake of a board that is already on: still up (link bit) when the flow ends at tick 10000
                var off = new TTE_ROUSING_Class(TTE_ROUSING_Class.TTE_ROUSING_ACC);
                off.Start(TTE_ROUSING_Class.TTE_ROUSING_OFF);
                WORKING_FLOW end = WORKING_FLOW.WORK_START;
                ticks = 0;
                for (int i = 0; i < 10100 && end == WORKING_FLOW.WORK_START; i++) end = off.TTE_ACC_CP_ROUSING_POWER_OFF_FLOW(ref ticks);
                Assert.Equal(WORKING_FLOW.WORK_PASS, end);
                // ACC wake of a board that is off, and off-then-on: the MCU's ID reply comes within the sleeps after the query
                var acc = new TTE_ROUSING_Class(TTE_ROUSING_Class.TTE_ROUSING_ACC);
                acc.Start(TTE_ROUSING_Class.TTE_ROUSING_ON);
                Assert.Equal(WORKING_FLOW.WORK_PASS, run(acc.TTE_ACC_CP_ROUSING_POWER_ON_FLOW));
                Assert.Equal("MCU12345", acc.TTE_RousingMcuId);
                acc = new TTE_ROUSING_Class(TTE_ROUSING_Class.TTE_ROUSING_ACC);
                acc.Start(TTE_ROUSING_Class.TTE_ROUSING_ON);
                Assert.Equal(WORKING_FLOW.WORK_PASS, run(acc.TTE_ACC_CP_ROUSING_POWER_OFF_AND_ON_FLOW));
                Assert.Equal("7767854950515253", acc.TTE_RousingMcuId);
            }
            finally
            {
                comm.CloseCan();
                peer.Stop();
                G.ONE_ORDER_QUERY_INTERVAL = interval;
            }
        }
    }
}
