using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using BMSTool;
using BMSTool.Communication;
using Xunit;
using Comm = BMSTool.Communication.Communication;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BMSTool.Tests
{
    /// <summary>
    /// The device side of the file-simulated CAN bus (G.RUN_MODE = DEBUG_FILE_TYPE): reads the
    /// tool's 16-byte records, reassembles debug requests (cmd 6) and answers them (cmd 7).
    /// </summary>
    class FileBusPeer
    {
        /// <summary>
        /// Reads the tool's private file path by reflection, so the peer reads and appends to the
        /// same file as the CanApiClass singleton.
        /// </summary>
        public readonly string Path = (string)typeof(BMSTool.Driver.CanApiClass).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(BMSTool.Driver.CanApiClass.GetInstance);
        /// <summary>
        /// Ids of every tool-sent record seen, in order. The peer thread adds under lock(SeenIds),
        /// so readers lock it too.
        /// </summary>
        public readonly List<uint> SeenIds = new List<uint>();
        /// <summary>
        /// Builds the reply to one reassembled debug request; returning null sends nothing.
        /// </summary>
        public Func<byte[], byte[]> Answer;
        public Action<uint, byte[]> Frame;   // every frame the tool sends
        /// <summary>
        /// req holds the data chunks of the request being reassembled; expect is the length its
        /// header announced, 0 when none is pending; read is the byte offset of the next unread
        /// record.
        /// </summary>
        readonly List<byte> req = new List<byte>();
        int read, expect;
        /// <summary>
        /// Volatile so the polling thread sees a Stop made on the test thread.
        /// </summary>
        volatile bool stop;

        public void Start()
        {
            // Skips records left by earlier tests, rounded down to whole 16-byte records: a
            // 70-byte file starts reading at offset 64.
            if (File.Exists(Path)) read = (int)(new FileInfo(Path).Length / 16 * 16);
            // A background thread, so a peer that is never stopped does not keep the test process
            // alive.
            new Thread(Run) { IsBackground = true }.Start();
        }
        public void Stop() { stop = true; }

        void Run()
        {
            while (!stop)
            {
                // Each pass rereads the whole file and handles the records past read.
                Thread.Sleep(2);
                byte[] all;
                try
                {
                    // FileShare.ReadWrite lets the tool keep appending while the peer reads, and
                    // OpenOrCreate lets the peer run before the file exists. Any IO error skips
                    // this pass, and the next try comes 2 ms later.
                    using (var fs = new FileStream(Path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    { all = new byte[fs.Length]; fs.Read(all, 0, all.Length); }
                }
                catch { continue; }
                // Only whole records are taken; a record still being written at the end waits for
                // the next pass.
                for (; read + 16 <= all.Length; read += 16)
                {
                    // Byte 0 marks the sender: 0 is a tool frame, while the peer's own Write sets
                    // 1, so the peer never reads back its replies.
                    if (all[read] != 0) continue;
                    // The id is stored big-endian in bytes 4..7, byte 3 is the data length and the
                    // data starts at byte 8.
                    uint id = (uint)(all[read + 4] << 24 | all[read + 5] << 16 | all[read + 6] << 8 | all[read + 7]);
                    lock (SeenIds) SeenIds.Add(id);
                    byte[] d = new byte[all[read + 3]];
                    Array.Copy(all, read + 8, d, 0, d.Length);
                    if (Frame != null) Frame(id, d);
                    // Frame sees every frame, but only command 6 (bits 16..18 of the id) goes on
                    // to reassembly.
                    if (((id >> 16) & 7) != 6) continue;
                    // A 0x1000 frame is the header, whose first byte is the payload length; it
                    // starts a new request and drops any partial one. Other command-6 frames are
                    // data chunks appended in arrival order.
                    if ((id & 0xF000) == 0x1000) { req.Clear(); expect = d[0]; }
                    else req.AddRange(d);
                    // Answered once the chunks reach the announced length; e.g. request {2, 3}
                    // needs its header plus one data frame. Zeroing expect keeps later frames from
                    // answering again.
                    if (req.Count == expect && expect > 0 && Answer != null)
                    {
                        expect = 0;
                        byte[] a = Answer(req.ToArray());
                        // The reply goes to the device number in the id's bits from 19 up, the one
                        // the request carried.
                        if (a != null) Reply(id >> 19, a);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a payload as the tool expects a debug reply: a command-7 header 0x1000 holding
        /// [length, 0, CRC-16 high, CRC-16 low], then data frames 0x2001, 0x2002, … of up to 8
        /// bytes each. An 18-byte payload gives the header and chunks of 8, 8 and 2.
        /// </summary>
        void Reply(uint dev, byte[] payload)
        {
            ushort crc = CRC.CRC_U16(payload, (uint)payload.Length);
            Write((dev << 19) | (7u << 16) | 0x1000, new byte[] { (byte)payload.Length, 0, (byte)(crc >> 8), (byte)crc });
            for (int i = 0, n = 1; i < payload.Length; i += 8, n++)
            {
                byte[] c = new byte[Math.Min(8, payload.Length - i)];
                Array.Copy(payload, i, c, 0, c.Length);
                Write((dev << 19) | (7u << 16) | 0x2000 | (uint)n, c);
            }
        }

        /// <summary>
        /// Appends one record marked device-sent (byte 0 = 1), with the id big-endian like the
        /// tool's records. The tool may be holding the file, so the append is retried up to 50
        /// times 1 ms apart; after that the frame is dropped without notice.
        /// </summary>
        public void Write(uint id, byte[] d)
        {
            byte[] r = new byte[16];
            r[0] = 1; r[2] = 1; r[3] = (byte)d.Length;
            r[4] = (byte)(id >> 24); r[5] = (byte)(id >> 16); r[6] = (byte)(id >> 8); r[7] = (byte)id;
            Array.Copy(d, 0, r, 8, d.Length);
            for (int t = 0; t < 50; t++)
            {
                try
                {
                    using (var fs = new FileStream(Path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) fs.Write(r, 0, 16);
                    return;
                }
                catch { Thread.Sleep(1); }
            }
        }
    }

    public class CoreTests
    {
        /// <summary>
        /// Taken by every test that opens a bus, since they share the Communication singleton, its
        /// adapter and the bus file.
        /// </summary>
        static readonly object busLock = new object();

        /// <summary>
        /// Puts the tool on the file-simulated bus and starts the peer before OpenCan, so the
        /// peer's starting offset is fixed before the tool writes anything new.
        /// </summary>
        static Comm OpenBus(FileBusPeer peer)
        {
            G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
            Comm comm = Comm.GetInstance;
            comm.EnableTunnel(false, 1);
            comm.Set_IdInfo(0, 0, 2, false);
            peer.Start();
            Assert.True(comm.OpenCan(4, 0, 0, (uint)CAN_INFO.CAN_BAUDRATE_500K));
            return comm;
        }

        /// <summary>
        /// A GUID name keeps each call's folder apart from other tests; callers delete it
        /// themselves.
        /// </summary>
        static string NewTempDir()
        {
            string d = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bmstool_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Polls every 10 ms for about ms milliseconds (800 polls by default) and returns one final
        /// check, so a condition that turns true at the last moment still passes.
        /// </summary>
        static bool WaitFor(Func<bool> cond, int ms = 8000)
        {
            for (int i = 0; i < ms / 10 && !cond(); i++) Thread.Sleep(10);
            return cond();
        }

        /// <summary>The device side of the adapter stand-in (libControlCAN.so sends 13-byte UDP frames to BMS_CAN_PORT), the tool set to use it.</summary>
        static System.Net.Sockets.UdpClient StandInPeer(out Comm comm)
        {
            var dev = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
            // A 5 s timeout makes dev.Receive throw instead of hanging when the tool sends
            // nothing.
            dev.Client.ReceiveTimeout = 5000;
            Environment.SetEnvironmentVariable("BMS_CAN_PORT", ((System.Net.IPEndPoint)dev.Client.LocalEndPoint).Port.ToString());
            // NORMAL_TYPE sends traffic through the adapter rather than the bus file; callers set
            // DEBUG_FILE_TYPE back in finally.
            G.RUN_MODE = RUN_MODE_TYPE.NORMAL_TYPE;
            comm = Comm.GetInstance;
            comm.EnableTunnel(false, 1);
            return dev;
        }

        [Fact]
        public void Can_OpenClose_CyclicQuery_OnFileBus()
        {
            lock (busLock)
            {
                var peer = new FileBusPeer();
                Comm comm = OpenBus(peer);
                // One cyclic query frame 0x1F0; seeing it at least twice shows it is repeated, not
                // sent once.
                comm.Init_CanTxQryList(new List<CAN_MSG> { new CAN_MSG(0x1F0, 0, 0, 8, 0x0102030405060708UL) });
                // Bit 0 of ConnectionStatus is the CAN-open state.
                Assert.Equal(G.CONNECTION_STATUS.CAN_OPEN, (G.CONNECTION_STATUS)(comm.ConnectionStatus.Value & 1));
                Assert.True(WaitFor(() => { lock (peer.SeenIds) return peer.SeenIds.FindAll(x => x == 0x1F0).Count >= 2; }));
                // Empties the cyclic list, since the singleton and its list outlive this test.
                comm.Init_CanTxQryList(new List<CAN_MSG>());
                Assert.True(comm.CloseCan());
                peer.Stop();
            }
        }

        [Fact]
        public void CanRbus_ReadAndWriteReplies_UpdateParamDict()
        {
            // No bus is opened here: reply frames go straight into CANRBUS_RxMsgProcess, and the
            // test expects it to find p through ListName.
            Comm comm = Comm.GetInstance;
            var p = new Parameter { Cluster = G.CLUSTER_LENGTH, Addr = G.GetDbValue("PrechargeStage"), Data = new Variable<string>() };
            DataApiClass.DataApi.Bcu_vitalData = new Parameter[0];
            comm.param_dict["Test"] = new List<Parameter> { p };
            comm.ListName = "Test";
            // SE_MAIN: the cluster field is twice the configured cluster
            CAN_MSG rq = comm.CANRBUS_Create_Msg(2, 3, p.Cluster * 2, p.Addr, 1);
            // Keeps the request's id but sets command bits 16..18 to 4 (clear 0x70000, add
            // 0x40000). The data 0x01 0x2C is 300 big-endian, expected both in p and in
            // DataApi.prepareStatus.
            comm.CANRBUS_RxMsgProcess(new CAN_MSG(rq.ID & ~0x70000u | 0x40000, 0, 1, 2, new byte[] { 0x01, 0x2C, 0, 0, 0, 0, 0, 0 }));
            Assert.Equal("300", p.Value);
            Assert.True(p.Success == true);
            Assert.Equal(300, DataApiClass.DataApi.prepareStatus.Value);

            // Success is cleared, so the next assertion shows that the command-2 frame set it
            // again.
            p.Cluster = G.CLUSTER_LENGTH; p.Success = false;
            // The id is built from device 2, command 2 and the combined cluster-plus-address
            // number; the data is all zeros.
            comm.CANRBUS_RxMsgProcess(new CAN_MSG(comm.CanRBus_Can_ID(2, 2, p.Cluster * 2 + p.Addr), 0, 1, 2, new byte[8]));
            Assert.True(p.Success == true);
            // The singleton keeps ListName, so it is cleared for later tests.
            comm.ListName = "";
        }

        [Fact]
        public void SlaveParamRow_Read_Shows_The_Device_Value()
        {
            lock (busLock)
            {
                var peer = new FileBusPeer();
                peer.Frame = (id, d) =>
                {   // a tunnelled read (inner id LE in bytes 0..3, cmd 3) is answered at the same id with cmd 4
                    // The tunnel command is the low 3 bits of data byte 2. The answer keeps bytes
                    // 0..3 and the other bits, sets command 4 and appends 0x01 0x2C, which is 300.
                    if (id == CAN_ID.TUNNEL_TXRX && (d[2] & 7) == 3)
                        peer.Write(CAN_ID.TUNNEL_TXRX, new byte[] { d[0], d[1], (byte)(d[2] & ~7 | 4), d[3], 0x01, 0x2C });
                };
                Comm comm = OpenBus(peer);
                var row = new Parameter { Addr = 0x600, Data = new Variable<string>() };
                // A row at address 0x600 in the list the send call names; the answer has to reach
                // its Value.
                comm.param_dict["Slave_Param_Read"] = new List<Parameter> { row };
                try
                {
                    new UI_FUNC().UI_Send_Canrbus_Msg(2u, 0, 3u, "Slave_Param_Read", 0, 1);   // slave_param_read's Read_Param, BMU 0
                    Assert.True(WaitFor(() => row.Value == "300"));
                }
                finally
                {
                    comm.CloseCan();
                    peer.Stop();
                    // The list and ListName are reset, so later tests don't match replies against
                    // this row.
                    comm.param_dict.Remove("Slave_Param_Read");
                    comm.ListName = "";
                }
            }
        }

        [Fact]
        public void MasterParam_DebugRead_Reply_Reaches_DebugData()
        {
            lock (busLock)
            {
                // read_debug_cmd1 sends {2, 3} and shows debugdata[14..] of length debugdata[13]
                byte[] reply = new byte[18];
                // The 18 bytes go out as a header plus data frames of 8, 8 and 2: the length 4
                // sits at byte 13 and "V1.2" at 14..17.
                reply[12] = 2; reply[13] = 4;
                Encoding.ASCII.GetBytes("V1.2").CopyTo(reply, 14);
                // Only the exact request {2, 3} gets an answer; any other request gets none.
                var peer = new FileBusPeer { Answer = req => req.Length == 2 && req[0] == 2 && req[1] == 3 ? reply : null };
                Comm comm = OpenBus(peer);
                try
                {
                    // Cleared first, so a reply left from an earlier test can't make the
                    // comparison pass.
                    comm.debugdata = null;
                    comm.Send_DebugCmd(new byte[] { 2, 3 }, COMM_PORT_TYPE.CAN_TYPE, true);
                    // The check follows the call at once, so it relies on Send_DebugCmd with true
                    // having waited for the reply; all 18 bytes must arrive in order.
                    Assert.Equal(reply, comm.debugdata);
                }
                finally
                {
                    comm.CloseCan();
                    peer.Stop();
                }
            }
        }

        [Fact]
        public void ParamTable_Name_Is_The_Title_In_The_Chosen_Language()
        {
            // G.LANG_ID is global, so it is saved here and restored in finally.
            int lang = G.LANG_ID;
            var p = new Parameter { Title = "电压", EnglishTitle = "Voltage" };
            try
            {
                // Language 1 picks EnglishTitle and falls back to Title when there is none;
                // language 0 picks Title.
                G.LANG_ID = 1;
                Assert.Equal("Voltage", p.Name);
                Assert.Equal("Volt", new Parameter { Title = "Volt" }.Name);   // lists without EnTitle load Title in the language
                G.LANG_ID = 0;
                Assert.Equal("电压", p.Name);
            }
            finally { G.LANG_ID = lang; }
        }

        [Fact]
        public void Can_ControlCANStandIn_RegisterRead_And_StandardIdFrame()
        {
            lock (busLock)
            {
                Comm comm;
                var dev = StandInPeer(out comm);
                var p = new Parameter { Cluster = G.CLUSTER_LENGTH, Addr = G.GetDbValue("ChargeRequireStage"), Data = new Variable<string>() };
                DataApiClass.DataApi.Bcu_vitalData = new Parameter[0];
                comm.param_dict["Normal"] = new List<Parameter> { p };
                comm.ListName = "Normal";
                try
                {
                    // Opens through the normal-mode path. The request queued next is the tool's
                    // first UDP frame, and its sender address is where the peer replies.
                    Assert.True(comm.OpenCan(4, 0, 1, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                    comm.AddMsg_To_CanTxCfgFifo(comm.CANRBUS_Create_Msg(2, 3, p.Cluster * 2, p.Addr, 1));
                    var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                    byte[] f = dev.Receive(ref from);
                    uint id = BitConverter.ToUInt32(f, 0);
                    Assert.Equal(3u, comm.Get_CmdMode_From_CanId(id));
                    byte[] r = new byte[13];
                    // The same id with command 4 and the 2 bytes 0x00 0x07, so p and
                    // DataApi.chargeRequire should become 7.
                    BitConverter.GetBytes(id & ~0x70000u | 0x40000).CopyTo(r, 0);
                    r[4] = 2; r[5] = 0x00; r[6] = 0x07;
                    dev.Send(r, r.Length, from);
                    Assert.True(WaitFor(() => p.Value == "7"));
                    Assert.Equal(7, DataApiClass.DataApi.chargeRequire.Value);
                    // a standard-id frame: temperature board 2's heartbeat (0x7EA, [id + 3, sample count])
                    r = new byte[13];
                    // Id 0x7EA little-endian in bytes 0..1. The first data byte, 5, is board id 2
                    // plus 3, and the second, 6, is its sample count.
                    r[0] = 0xEA; r[1] = 0x07; r[4] = 8; r[5] = 5; r[6] = 6;
                    dev.Send(r, r.Length, from);
                    Assert.True(WaitFor(() => comm.All_Temp_Plate_Ids.Contains("#2")));
                    Assert.Equal(6u, DataApiClass.DataApi.Temp_Plate_Data[2].tempSampleNumber);
                }
                finally
                {
                    comm.CloseCan();
                    comm.ListName = "";
                    // Returns the tool to the file-bus mode that OpenBus also sets.
                    G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
                    dev.Close();
                }
            }
        }

        [Fact]
        public void SlavePassiveBalance_Shows_A_Boards_Temperatures_And_Titled_Switches_Through_ControlCANStandIn()
        {
            lock (busLock)
            {
                int lang = G.LANG_ID;
                // Language 1 is set so the English titles checked below are used.
                G.LANG_ID = 1;
                Comm comm;
                var dev = StandInPeer(out comm);
                // The board table is replaced below and put back in finally.
                SLAVE_BOARD_INFO[] boards = SLAVE_GLOBAL_INFO.slaveBoard;
                try
                {
                    // SlavePassiveBalanceInfo's Loaded (WPF) for board 1: a slaveBoard table (the page's own on a slave profile), then the form
                    // and board 1's entry as a slave profile makes it (a master page's entry may hold fewer balance temperatures)
                    SLAVE_GLOBAL_INFO.present_BmuId = 1;
                    // Board 1's entry is dropped and built again after BalanTemNum is set, so it
                    // is made for 25 balance temperatures.
                    DataApiClass.DataApi.Dict_Bmu_Data.Remove(1);
                    DataApiClass.DataApi.BalanTemNum = 25;
                    DataApiClass.DataApi.Create_Bmu_Data(1);
                    SLAVE_GLOBAL_INFO.slaveBoard = new[] { new SLAVE_BOARD_INFO() };
                    Type form = typeof(DataApiClass).Assembly.GetType("BMSTool.UI.DataUIManifestForm");
                    // true allows a non-public constructor. The test expects construction to fill
                    // the static passiveTemp array read next.
                    Activator.CreateInstance(form, true);
                    var temps = (UiParameter<string>[])form.GetField("passiveTemp").GetValue(null);
                    BMU_DATA bmu = DataApiClass.DataApi.Dict_Bmu_Data[1];
                    Assert.Equal(25, temps.Length);
                    // Titles count from 1: the 25th temperature and the 60th switch and state.
                    Assert.Equal("BalanceTp25", temps[24].Title);
                    Assert.Equal("Switch60", bmu.slavePassiveBalanceSwitch[59].Title);
                    Assert.Equal("State60", bmu.slavePassiveBalanceState[59].Title);

                    Assert.True(comm.OpenCan(4, 0, 1, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                    // the slave profiles' idle query for the board tells the stand-in's peer where the tool is
                    comm.AddMsg_To_CanTxCfgFifo(comm.CANRBUS_Create_Msg(4, 3, comm.R_Cluster_From_BmuId(1), G.GetDbValue("SlaveHardVersion"), 1));
                    var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                    dev.Receive(ref from);
                    // board 1's standard detail frames 0x301: balance temperature 1 (area 0xCE, bit 15 = valid,
                    // tenths above -40 degrees: 0x028F = 25.5) and switch 1 (area 0xCA, bit 0 of the last byte)
                    foreach (byte[] d in new[] { new byte[] { 0xCE, 0x82, 0x8F, 0, 0, 0, 0, 0 }, new byte[] { 0xCA, 0, 0, 0, 0, 0, 0, 1 } })
                    {
                        byte[] r = new byte[13];
                        // Each record is sent on 0x301 with 8 data bytes.
                        BitConverter.GetBytes(0x301u).CopyTo(r, 0);
                        r[4] = 8;
                        d.CopyTo(r, 5);
                        dev.Send(r, r.Length, from);
                    }
                    // 0x028F is 655 tenths, and 65.5 − 40 gives 25.5. Both sides use decimal
                    // ToString, so the culture's separator matches.
                    Assert.True(WaitFor(() => temps[0].Value == 25.5m.ToString()));
                    // A switch that is on shows as its title followed by its value.
                    Assert.True(WaitFor(() => bmu.slavePassiveBalanceSwitch[0].ToString() == "Switch1 1"));
                }
                finally
                {
                    comm.CloseCan();
                    G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
                    G.LANG_ID = lang;
                    SLAVE_GLOBAL_INFO.slaveBoard = boards;
                    dev.Close();
                }
            }
        }

        [Fact]
        public void Box_Extremes_Name_Their_Slave_While_One_Slave_Has_No_Summary_Yet()
        {
            lock (busLock)
            {
                Comm comm;
                var dev = StandInPeer(out comm);
                DataApiClass api = DataApiClass.DataApi;
                // The board dictionary is swapped for this test and restored in finally.
                Dictionary<int, BMU_DATA> kept = api.Dict_Bmu_Data;
                try
                {
                    // slave 1 is known (its version frame made its entry) but has sent no summary;
                    // the statistics run after every slave frame the receive thread takes
                    api.Dict_Bmu_Data = new Dictionary<int, BMU_DATA>();
                    api.Create_Bmu_Data(1);
                    // Cleared, so the wait below passes only after the statistics run on the new
                    // frames.
                    api.MinVolSlave.Value = null;
                    Assert.True(comm.OpenCan(4, 0, 1, (uint)CAN_INFO.CAN_BAUDRATE_500K));
                    // A plain 0x1F0 frame just makes the tool send, so the peer learns its
                    // address.
                    comm.AddMsg_To_CanTxCfgFifo(new CAN_MSG(0x1F0, 0, 0, 8, 0UL));   // tells the stand-in's peer where the tool is
                    var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                    dev.Receive(ref from);
                    Action<byte, byte[]> summary = (slave, d) =>
                    {   // slave's summary frame 0x2nn: [kind, max BE (bit 15 = valid), its number, min BE, its number]
                        byte[] r = new byte[13];
                        // Id 0x200 plus the slave number, little-endian in bytes 0..1: slave 2
                        // sends on 0x202.
                        r[0] = slave; r[1] = 0x02; r[4] = 8;
                        d.CopyTo(r, 5);
                        dev.Send(r, r.Length, from);
                    };
                    // temperatures (kind 3) in tenths above -40: 0x708 = 140, the reading the maximum leaves out, and 0 = -40
                    summary(2, new byte[] { 3, 0x87, 0x08, 0x81, 0x87, 0x08, 0x81, 0 });
                    summary(3, new byte[] { 3, 0x80, 0x00, 0x81, 0x80, 0x00, 0x81, 0 });
                    // cell voltages (kind 2) in mV: 3300/3250 and 3200/3150
                    summary(2, new byte[] { 2, 0x8C, 0xE4, 0x81, 0x8C, 0xB2, 0x82, 0 });
                    summary(3, new byte[] { 2, 0x8C, 0x80, 0x81, 0x8C, 0x4E, 0x82, 0 });
                    // The box maximum is slave 2's 3300 and the minimum slave 3's 3150; slave 1,
                    // which sent no summary, is named in neither.
                    Assert.True(WaitFor(() => api.MinVolSlave.Value == "3"));
                    Assert.Equal(new[] { "2", "3300", "3", "3150" }, new[] { api.MaxVolSlave.Value, api.MaxVolOfBox.Value, api.MinVolSlave.Value, api.MinVolOfBox.Value });
                    Assert.Equal(new[] { "2", "3" }, new[] { api.MaxTempSlave.Value, api.MinTempSlave.Value });
                }
                finally
                {
                    comm.CloseCan();
                    G.RUN_MODE = RUN_MODE_TYPE.DEBUG_FILE_TYPE;
                    api.Dict_Bmu_Data = kept;
                    dev.Close();
                }
            }
        }

        [Fact]
        public void DebugChannel_TextCommand_BootPackets_FlashLog()
        {
            lock (busLock)
            {
                var peer = new FileBusPeer();
                // 300 bytes, each equal to its index. got counts the bytes accepted at the
                // expected offset.
                var image = new byte[300];
                for (int i = 0; i < image.Length; i++) image[i] = (byte)i;
                int got = 0;
                uint hwId = 0;
                peer.Answer = req =>
                {
                    // Byte 4 = 1 marks a boot packet. A packet whose stage byte 12 is 1 is
                    // answered with −1 (four 0xFF bytes), the value the final resp_offset check
                    // expects.
                    if (req.Length > 12 && req[0] == 0xFF && req[1] == 0xFF && req[4] == 1)
                    {   // boot packet: Shell2 header(12, hardware id LE at 8) + Shell1 [stage, len, crc16, offset LE, data]
                        hwId = BitConverter.ToUInt32(req, 8);
                        if (req[12] == 1) return BitConverter.GetBytes(-1);
                        int off = BitConverter.ToInt32(req, 16);
                        // Data counts only when its offset is the next expected one, so a resent
                        // packet is not counted twice. The length byte 13 includes the 4-byte
                        // offset, so a length of 132 carries 128 data bytes. The reply echoes the
                        // offset.
                        if (off == got) got += req[13] - 4;
                        return BitConverter.GetBytes(off);
                    }
                    if (req.Length == 12 && req[1] == 0xFF)
                    {   // EXPORT_LOG_MSG for index (BE at 8): two 4-byte records, then silence
                        // Indices 0 and 1 get a 16-byte reply holding 100 + index at byte 12; from
                        // index 2 on the tool gets silence.
                        if (req[9] >= 2) return null;
                        byte[] r = new byte[16];
                        r[0] = r[1] = 0xFF; r[12] = (byte)(100 + req[9]);
                        return r;
                    }
                    if (req.Length > 12 && req[0] == 0xFF && req[1] == 0xFF)
                    {   // flash read by index: header + [logo 1, index LE(4), data 16]
                        // 33 bytes: a 12-byte header with type 2 at byte 4 and the length at 6,
                        // logo 1 at 12, index 0 at 13..16, then 16 bytes of 0xA5. The XOR CRC is
                        // computed while bytes 2..3 are still zero, then stored there big-endian.
                        byte[] r = new byte[12 + 21];
                        r[0] = r[1] = 0xFF; r[4] = 2; r[6] = (byte)r.Length;
                        r[12] = 1;
                        for (int i = 17; i < r.Length; i++) r[i] = 0xA5;
                        ushort c = CRC.CRC_XOR_U16(r, (uint)r.Length);
                        r[2] = (byte)(c >> 8); r[3] = (byte)c;
                        return r;
                    }
                    // Any other request is a text command: the reply echoes it after "OK ", drops
                    // its trailing zero bytes and adds one of its own.
                    return Encoding.ASCII.GetBytes("OK " + Encoding.ASCII.GetString(req).TrimEnd('\0') + "\0");
                };
                Comm comm = OpenBus(peer);
                string tmp = NewTempDir();
                try
                {
                    // LevelBoot with 总控LV1: levels 4/2/1, device level 1, no broadcast (7)
                    comm.Set_IdInfo(4, 2, 1, 1, 7);
                    // The expected echo shows that CreatDebugCmd puts 0x01227FF8 before the
                    // command text, the same hardware id the boot packets carry.
                    string cmd = comm.CreatDebugCmd("ShowVersion");
                    Assert.Equal("OK 0x01227FF8 ShowVersion", comm.Send_DebugCmd(cmd, COMM_PORT_TYPE.CAN_TYPE, true));

                    string fw = System.IO.Path.Combine(tmp, "fw.bin");
                    File.WriteAllBytes(fw, image);
                    // Boot_Start runs in the background. The upgrade is done when boot_state is
                    // back at NOT_BOOT, which may take up to 20 s.
                    comm.Boot_Start(fw, 4, 2, 1, 7, 0, false, true);
                    Assert.True(WaitFor(() => comm.boot_info.boot_state == BOOT_STATE.NOT_BOOT, 20000));
                    // −1 must be the last answer taken, and all 300 bytes must have arrived in
                    // order.
                    Assert.True(comm.boot_info.resp_offset == -1, comm.boot_info.BootRxInfo + " got=" + got);
                    Assert.Equal(image.Length, got);
                    Assert.Equal(0x01227FF8u, hwId);

                    // A fresh read of flash index 0 over CAN; slot 0 of the flag array turns true
                    // when the reply is taken.
                    FlashDataClass.Data = new FlashDataClass { comPortType = COMM_PORT_TYPE.CAN_TYPE, level2_id = 2,
                        flashReadState = FLASH_STATE.READ_BY_INDEX, readIndex = 0, receiveOneFlashDataFlag = new bool[4] };
                    comm.FlashReadCommandSend(0);
                    Assert.True(WaitFor(() => FlashDataClass.Data.receiveOneFlashDataFlag[0]));
                    // flashData is 256 bytes long, and its byte 4 holds the reply's byte 17, the
                    // first data byte.
                    Assert.Equal(256, FlashDataClass.Data.flashData.Length);
                    Assert.Equal(0xA5, FlashDataClass.Data.flashData[4]);

                    // log export: records over the debug channel, saved as .bin, turned into CSV
                    string dir = System.IO.Path.Combine(tmp, "log");
                    // One Volt field read from byte 0 with factor 1, so the two 4-byte records
                    // from the peer (100 and 101) make the 8-byte log0.bin and its CSV rows.
                    comm.Init_Rules_And_FilePath(new[] { "4", "1#Volt#ushort#0#1#1#V#0##ALL" }, dir, dir);
                    comm.Export_Log_Start(COMM_PORT_TYPE.CAN_TYPE, 0);
                    Assert.True(WaitFor(() => comm.boot_info.boot_state == BOOT_STATE.NOT_BOOT));
                    Assert.Equal(8, File.ReadAllBytes(System.IO.Path.Combine(dir, "log0.bin")).Length);
                    // the program joins "\\ALL.csv" to the folder (a plain file name on Linux)
                    string csv = File.ReadAllText(Directory.GetFiles(tmp, "*ALL.csv", SearchOption.AllDirectories)[0]);
                    Assert.Contains("100", csv);
                    Assert.Contains("101", csv);

                    // closed after the upgrade, the tool reads the bus no more (its receive thread is stopped too)
                    comm.CloseCan();
                    // g_ReadCount is the adapter singleton's private frame counter; it must not
                    // change when the peer writes after CloseCan.
                    FieldInfo readCount = typeof(BMSTool.Driver.CanApiClass).GetField("g_ReadCount", BindingFlags.NonPublic | BindingFlags.Instance);
                    object before = readCount.GetValue(BMSTool.Driver.CanApiClass.GetInstance);
                    // Any device frame serves here; 300 ms gives a still-running receive thread
                    // time to count it.
                    peer.Write(0x7FD, new byte[] { 1 });
                    Thread.Sleep(300);
                    Assert.Equal(before, readCount.GetValue(BMSTool.Driver.CanApiClass.GetInstance));
                }
                finally
                {
                    // Closing again here means a failure before the first CloseCan still leaves
                    // the bus closed.
                    comm.CloseCan();
                    peer.Stop();
                    Directory.Delete(tmp, true);
                }
            }
        }

        [Fact]
        public void DebugChannel_Empty_Reply_And_Uart_Flash_Reply_Over_255_Bytes()
        {
            Comm comm = Comm.GetInstance;
            // device 9 answers with an empty debug reply (header length 0, CRC of nothing) while a data frame
            // of an earlier reply that failed its check is still stored at the next index
            Action<uint, byte[]> rx = (idx, d) => comm.CANRBUS_RxMsgProcess(new CAN_MSG(comm.CanRBus_Can_ID(9, 7, idx), 0, 1, (byte)d.Length, d));
            Exception error = null;
            // Runs on its own thread with a 5 s Join, so a handler that never returns fails the
            // test instead of hanging it.
            var t = new Thread(() =>
            {
                // The data chunk comes first. The header then announces length 0 with CRC 0xFFFF,
                // and the stored chunk must not become part of the reply.
                try { rx(0x2001, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }); rx(0x1000, new byte[] { 0, 0, 0xFF, 0xFF }); }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            t.Start();
            Assert.True(t.Join(5000));
            Assert.Null(error);
            // An empty reply gives an empty array, neither null nor the stale chunk.
            Assert.Empty(comm.debugdata);

            // a flash read by index over the UART: 259 bytes, header + [logo 1, index LE(4), 240 data, 2], the header CRC over all
            FlashDataClass.Data = new FlashDataClass { comPortType = COMM_PORT_TYPE.UART_TYPE, flashReadState = FLASH_STATE.READ_BY_INDEX,
                readIndex = 0, receiveOneFlashDataFlag = new bool[4] };
            byte[] r = new byte[259];
            // The length is little-endian at 6..7: bytes 0x03, 0x01 make 0x0103 = 259, the whole
            // frame and more than one byte can hold.
            r[0] = r[1] = 0xFF; r[4] = 2; r[6] = 0x03; r[7] = 0x01;
            r[12] = 1;
            // Each data byte equals its index, so flashData[4] = 17 shows that byte 17 is the
            // first byte stored.
            for (int i = 17; i < r.Length; i++) r[i] = (byte)i;
            ushort c = CRC.CRC_XOR_U16(r, (uint)r.Length);
            r[2] = (byte)(c >> 8); r[3] = (byte)c;
            // Handed straight to the receive handler; no UART is opened.
            comm.ReceiveFlashInfoProcess(r);
            Assert.True(FlashDataClass.Data.receiveOneFlashDataFlag[0]);
            Assert.Equal(17, FlashDataClass.Data.flashData[4]);
        }

        [Fact]
        public void Tte_Isolation_Setting_Carries_Its_Sign_And_Both_Checking_Threads_Count()
        {
            lock (busLock)
            {
                var peer = new FileBusPeer();
                byte[] sent = null;
                // Keeps the last frame the tool sent on the diagnosis id.
                peer.Frame = (id, d) => { if (id == CAN_ID.DIAGNOSISSTANDARDTXID) sent = d; };
                Comm comm = OpenBus(peer);
                TTEClass tte = TTEClass.GetInstance;
                var kept = tte.checkDict;
                try
                {
                    // Value 5 with sign flag 1 goes out as 0x85: bit 7 carries the sign and the
                    // low bits the size.
                    comm.SendIsolationSetting(5, 1);
                    Assert.True(WaitFor(() => sent != null));
                    Assert.Equal(new byte[] { (byte)PARAMETER.DIGNOSIS_ISOLATION, 0x85 }, sent);
                    // two script threads both wait for that frame, one on its id, one on its first byte: the runner stops on more than one
                    tte.checkDict = new Dictionary<byte, CHECK_MSG_CONTENT[]>
                    {
                        { 1, new[] { new CHECK_MSG_CONTENT { rxMsgId = CAN_ID.DIAGNOSISSTANDARDTXID } } },
                        { 2, new[] { new CHECK_MSG_CONTENT { rxMsgId = CAN_ID.DIAGNOSISSTANDARDTXID, byteData = new byte[] { sent[0] } } } },
                    };
                    // One frame that matches both entries must count 2 threads.
                    comm.TTE_testMsgReceive(new CAN_MSG(CAN_ID.DIAGNOSISSTANDARDTXID, 0, 0, 2, sent));
                    Assert.Equal(2u, tte.sameMsgThreadNum);
                }
                finally
                {
                    tte.checkDict = kept;
                    // The TTE singleton outlives the test, so its counter is reset along with
                    // checkDict.
                    tte.sameMsgThreadNum = 0;
                    comm.CloseCan();
                    peer.Stop();
                }
            }
        }

        [Fact]
        public void Uart_ModbusFrame_HasModbusCrc()
        {
            Comm comm = Comm.GetInstance;
            // The private builder is found by its exact parameter types, which tells it apart from
            // any overload.
            MethodInfo create = typeof(Comm).GetMethod("CreateModbusSendMsg", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(byte), typeof(ushort), typeof(ushort), typeof(ushort), typeof(byte) }, null);
            byte[] frame = (byte[])create.Invoke(comm, new object[] { (byte)1, (ushort)0, (ushort)0, (ushort)10, (byte)3 });
            ushort crc = CRC.CRC_U16(frame, (uint)frame.Length - 2);
            // The CRC fills the last two bytes, low byte first as Modbus RTU sends it.
            Assert.Equal((byte)crc, frame[frame.Length - 2]);
            Assert.Equal((byte)(crc >> 8), frame[frame.Length - 1]);
            // 0xCDC5 is the Modbus CRC of 01 03 00 00 00 0A (sent as C5 CD), which ties CRC_U16 to
            // the Modbus variant.
            Assert.Equal((ushort)0xCDC5, CRC.CRC_U16(new byte[] { 1, 3, 0, 0, 0, 10 }, 6));

            // a device's read reply (2 registers) passes the check; a broken CRC does not
            MethodInfo check = typeof(Comm).GetMethod("RecvMsg_Check", BindingFlags.NonPublic | BindingFlags.Instance);
            byte id = (byte)(DataApiClass.DataApi.Bcu_Id + 1);
            // A byte count of 4 for the 2 registers 0x012C and 0x0007, then the CRC over the first
            // 7 bytes, low byte first.
            byte[] reply = { id, 3, 4, 0x01, 0x2C, 0x00, 0x07, 0, 0 };
            ushort rc = CRC.CRC_U16(reply, 7);
            reply[7] = (byte)rc; reply[8] = (byte)(rc >> 8);
            // The checker is passed the expected id, function 3 and register count 2, and this
            // reply matches all three.
            Assert.True((bool)check.Invoke(comm, new object[] { reply, id, (byte)3, (ushort)2 }));
            // Flipping one bit of the CRC must make the check fail.
            reply[8] ^= 1;
            Assert.False((bool)check.Invoke(comm, new object[] { reply, id, (byte)3, (ushort)2 }));

            // a poll pass with no main query list (the balance list still set) ends as failed instead of throwing
            List<UART_TX_MSG_INFO> main = DataApiClass.DataApi.uartQueryMainInfoList;
            // The main list is removed for this call only and put back in finally.
            DataApiClass.DataApi.uartQueryMainInfoList = null;
            try { Assert.False((bool)typeof(Comm).GetMethod("Uart_Auto_Query_Process", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(comm, null)); }
            finally { DataApiClass.DataApi.uartQueryMainInfoList = main; }
        }

        [Fact]
        public void BinAnalyze_BinAndRules_ToCsv()
        {
            string dir = NewTempDir();
            string rulesPath = System.IO.Path.Combine(dir, "segment.cfg");
            File.WriteAllLines(rulesPath, new[] { "4", "1#Volt#ushort#0#1#0.1#V#0##ALL", "2#Temp#ushort#2#1#1#C#40##ALL" });
            string bin = System.IO.Path.Combine(dir, "log.bin");
            // Two 4-byte records, little-endian. The first: 0x0064 = 100 gives Volt 10 and 0x0041
            // = 65 gives Temp 25. The second: 0x00C8 = 200 gives 20 and 0x003C = 60 gives 20.
            File.WriteAllBytes(bin, new byte[] { 0x64, 0x00, 0x41, 0x00, 0xC8, 0x00, 0x3C, 0x00 });
            var analyze = new BinAnalyze();
            string[] rules;
            // null means the rules file passed the check; its lines come back in rules.
            Assert.Null(analyze.rulesFileLegalCheck(rulesPath, out rules));
            Assert.True(analyze.BinFileTransferToXlsOrCsvFile(bin, rules, dir, System.IO.Path.Combine(dir, "out"), XLS_CSV_FILE.CSV_FILE, false));
            // the program joins "\\ALL.csv" to the folder (a plain file name on Linux)
            string csv = File.ReadAllText(Directory.GetFiles(dir, "*ALL.csv", SearchOption.AllDirectories)[0]);
            string[] lines = csv.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // One header line and one line per record.
            Assert.Equal(3, lines.Length);
            Assert.Contains("Volt", lines[0]);
            Assert.StartsWith("10", lines[1]);
            Assert.Contains(",25", lines[1]);
            Assert.StartsWith("20", lines[2]);
            Assert.Contains(",20", lines[2]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SaveLoad_RoundTrip()
        {
            string f = System.IO.Path.GetTempFileName();
            SAVE_LOAD.save_string("tb_Name", "abc#def", f);
            SAVE_LOAD.save_string("cbx_Baud", "2", f);
            // Saving a key again replaces its value, so the earlier "abc#def" is gone; a missing
            // key loads as "".
            SAVE_LOAD.save_string("tb_Name", "ghi", f);
            Assert.Equal("ghi", SAVE_LOAD.load_string("tb_Name", f));
            Assert.Equal("2", SAVE_LOAD.load_string("cbx_Baud", f));
            Assert.Equal("", SAVE_LOAD.load_string("missing", f));
            File.Delete(f);
        }

        [Fact]
        public void Uds_SeedKey_And_IsoTpReassembly()
        {
            Comm comm = Comm.GetInstance;
            // The private UDS receive handler, fed one 8-byte frame at a time.
            MethodInfo rx = typeof(Comm).GetMethod("UDS_Process_Msg", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<byte[]> feed = d => rx.Invoke(comm, new object[] { new CAN_MSG(CAN_ID.UDS_RX, 0, 0, 8, d) });
            // ISO-TP first frame: 0x10 0x0A announces 10 bytes and carries the first 6, and the
            // 0x21 consecutive frame carries the rest. Only the first 10 bytes of the buffer are
            // checked.
            feed(new byte[] { 0x10, 0x0A, 0x62, 0xF1, 0x90, 0x41, 0x42, 0x43 });
            feed(new byte[] { 0x21, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4A });
            byte[] data = (byte[])typeof(Comm).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comm);
            // 0x62 F1 90 is a positive ReadDataByIdentifier response for identifier F190, followed
            // by its data.
            Assert.Equal(new byte[] { 0x62, 0xF1, 0x90, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47 }, new ArraySegment<byte>(data, 0, 10));

            // A single frame of 6 bytes: a positive SecurityAccess response (0x67) for level 7
            // with seed 0x12345678.
            feed(new byte[] { 0x06, 0x67, 0x07, 0x12, 0x34, 0x56, 0x78, 0x55 });
            uint key = (uint)typeof(Comm).GetMethod("GenerateKeyEx", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(comm, new object[] { 0x12345678u, 0x534D4233u });
            // SEED_FLAG keeps level 7, and the key GenerateKeyEx makes from this seed and constant
            // is stored big-endian in uds_demo_key_bytes.
            Assert.Equal(7, comm.SEED_FLAG);
            Assert.Equal(new byte[] { (byte)(key >> 24), (byte)(key >> 16), (byte)(key >> 8), (byte)key }, comm.uds_demo_key_bytes);
            // The key must differ from seed XOR constant plus constant.
            Assert.NotEqual((0x12345678u ^ 0x534D4233u) + 0x534D4233u, key);
        }
    }
}
