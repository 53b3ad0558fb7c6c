/*
 * Drives the page forms of one shared FrmMain by calling their click handlers through reflection
 * or pressing their buttons. Each test then checks the result in static state (UpgradeProtrol,
 * SerialUpgrade, FrmMain, Main_Product_PublicValue), in the serial port's set and get queues, or
 * in label texts. Queue tests set FrmMain.CommStus to 1 around the click, dequeue the request to
 * check its register and value, and restore the old status in finally. Posted window messages and
 * background replies only show up once the UI loop runs, so those tests Pump until a label
 * changes. The form and these statics are shared across the "FrmMain" collection, so every test
 * puts back what it changes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCMaster;
using Xunit;
using static PCMaster.Tests.TestApp;

namespace PCMaster.Tests
{
    /// <summary>The page forms (monitor, balance, more, admin, engineering, OCV, set guide) as FrmMain joins them.</summary>
    [Collection("FrmMain")]
    public class PagesTests : IClassFixture<PagesTests.MainFixture>, IClassFixture<SerialDevice>
    {
        /// <summary>One FrmMain (shown, serial comm form created) for all page tests of this class.</summary>
        public class MainFixture : IDisposable
        {
            /// <summary>
            /// xUnit builds this once for the whole class, so a page shown or a box filled by one
            /// test is still there for the next.
            /// </summary>
            public readonly FrmMain Main = ParameterTests.Open();

            public void Dispose()
            {
                // Runs only after the last test of the class has used the shared form.
                Quit(Main);
            }
        }

        private readonly FrmMain main;

        /// <summary>
        /// xUnit passes the same fixture to every test instance, so all of them act on one window.
        /// </summary>
        public PagesTests(MainFixture fixture)
        {
            main = fixture.Main;
        }

        /// <summary>
        /// Searches nested containers too. If no control has that name, [0] throws
        /// IndexOutOfRangeException; if it is another type, the cast throws.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control { return (T)root.Controls.Find(name, true)[0]; }

        /// <summary>A page button's click handler, run whether or not the login has shown the button.</summary>
        private static void Page(FrmMain main, int n)
        {
            // For example, n = 7 calls the private buttonPage7_Click with a null sender. An
            // exception inside the handler comes out wrapped in TargetInvocationException.
            typeof(FrmMain).GetMethod("buttonPage" + n + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Admin_login_needs_the_password_the_bms_reported()
        {
            {
                UpgradeProtrol.AuthResult = false;
                // Sets auto login to 0 so a login can only come from the password typed below.
                PCMaster.Properties.Settings.Default.DefaultAutoLogin = 0;
                string reported = Guid.NewGuid().ToString("N").Substring(0, 6);
                // The password is stored as reported, with a trailing NUL. The second login
                // expects the six typed characters to match it anyway.
                SerialUpgrade.m_strParameterPassword = reported + "\0";
                try
                {
                    Page(main, 7);
                    var admin = Get<FrmAdmin>(main, "frmAdmin");
                    // The leading "x" makes a seven-character text that differs from the reported
                    // password, so this login must fail.
                    Find<TextBox>(admin, "tB_Password").Text = "x" + reported;
                    Find<Button>(admin, "Btn_Login").PerformClick();
                    Assert.False(UpgradeProtrol.AuthResult);
                    // Page 6's button stays hidden after a failed login and becomes visible after
                    // the good one.
                    Assert.False(Get<Button>(main, "buttonPage6").Visible);

                    Find<TextBox>(admin, "tB_Password").Text = reported;
                    Find<Button>(admin, "Btn_Login").PerformClick();
                    Assert.True(UpgradeProtrol.AuthResult);
                    Assert.True(Get<Button>(main, "buttonPage6").Visible);
                }
                finally
                {
                    // Leaves the logged-out state for later tests on the shared form.
                    UpgradeProtrol.AuthResult = false;
                    SerialUpgrade.m_strParameterPassword = null;
                }
            }
        }

        [Fact]
        public void Upgrade_page_refuses_a_file_without_the_integrity_marker()
        {
            {
                Page(main, 6);
                var more = Get<FrmAndMore>(main, "frmAndMore");
                // LoadBinFile is private, so it is called through reflection; it returns whether
                // the file was accepted.
                MethodInfo load = typeof(FrmAndMore).GetMethod("LoadBinFile", BindingFlags.Instance | BindingFlags.NonPublic);
                string bad = Path.GetTempFileName(), good = Path.GetTempFileName();
                byte[] image = new byte[0x400];
                // bad is written while the array is still all zeros, so it has neither version
                // bytes nor the marker. The same array then gets both before it is written as
                // good.
                File.WriteAllBytes(bad, image);
                new byte[] { 1, 2, 3, 4 }.CopyTo(image, 0x100);
                System.Text.Encoding.ASCII.GetBytes("APPINTEG").CopyTo(image, 0x110);
                File.WriteAllBytes(good, image);

                Assert.False((bool)load.Invoke(more, new object[] { bad }));
                // A refused file leaves the image buffer empty, so the Upgrade click must not
                // start any upgrade step.
                Assert.Empty(UpgradeProtrol.m_binFileStream);
                Find<Button>(more, "Btn_Upgrade").PerformClick();
                Assert.True(main.IsUpgradeStepNull());

                Assert.True((bool)load.Invoke(more, new object[] { good }));
                Assert.Equal(0x400, UpgradeProtrol.m_binFileStream.Length);
                Assert.Contains("V1.2.3.4", Find<Label>(more, "lbl_FileInfo").Text);
                File.Delete(bad);
                File.Delete(good);
            }
        }

        [Theory]
        [InlineData(1)]
        // Seven records and a one-character text record: a 127-byte log, its 130-byte block ends in 3 erased bytes.
        [InlineData(7)]
        public void Read_log_ending_in_erased_flash_shows_the_lines_decoded_with_its_dictionary(int records)
        {
            // The software version is saved first because the dictionary file below is chosen by
            // it.
            string saved = SerialUpgrade.m_strSwVer;
            string dir = StandIn.TempFile("runtime-log");
            try
            {
                var more = Get<FrmAndMore>(main, "frmAndMore");
                SerialUpgrade.m_strSwVer = "V1.02.03.0.001";
                Directory.CreateDirectory(dir);
                // INFO records (type 12, no arguments, dictionary offset 0; 14-byte header, padded to 16), then erased flash.
                byte[] log = Enumerable.Repeat((byte)0xFF, records == 1 ? 32 : 130).ToArray();
                for (int i = 0; i < records; i++)
                    new byte[] { 0, 0, 1, 12, 2, 0, 0, 5, 4, 12, 3, 6, 26, 0, 0, 0 }.CopyTo(log, i * 16);
                if (records == 7)
                    new byte[] { 1, 0, 1, 13, 2, 0, 0, 5, 4, 12, 3, 6, 26, 0, (byte)'!' }.CopyTo(log, 112);
                // The record count is in the file name, so the two theory cases use separate
                // files. The decoded text lands next to it with a .txt extension.
                string raw = Path.Combine(dir, "RuntimeLog_" + records + ".bin");
                File.WriteAllBytes(raw, log);
                // Its name is the software version set above plus .logstr, so the decoder finds
                // this dictionary.
                File.WriteAllBytes(Path.Combine(dir, "V1.02.03.0.001.logstr"), System.Text.Encoding.ASCII.GetBytes("Log started\0"));
                // Points the page at the raw file, as if the earlier blocks had already been read
                // into it.
                typeof(FrmAndMore).GetField("logRawPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(more, raw);

                // The next block is asked for; a late poll reply (0x100-0x177, 0xF0 bytes) comes first and is no log block.
                SerialUpgrade port = main.FrmCommSet.Serialport;
                FieldInfo step = typeof(SerialUpgrade).GetField("m_RealSearchStep", BindingFlags.Instance | BindingFlags.NonPublic);
                // Puts the port in the state of waiting for the next log block, as if that request
                // had just been sent.
                step.SetValue(port, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0xF000_ACK);
                // Three header bytes, a 0xF0-byte payload and two more bytes. The step must stay
                // unchanged afterwards, showing the frame was not taken as log data.
                port.ProcessRcvMsg(new byte[] { 0x51, 3, 0xF0 }.Concat(new byte[0xF2]).ToArray());
                Assert.Equal(E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0xF000_ACK, step.GetValue(port));
                // A 0x82 (130) byte block plus two trailing bytes, all 0xFF. The test expects this
                // erased block to end the read and start decoding.
                port.ProcessRcvMsg(new byte[] { 0x51, 3, 0x82 }.Concat(Enumerable.Repeat((byte)0xFF, 0x84)).ToArray());

                Assert.True(Pump(() => FrmAndMore.runtimeLogPath == Path.ChangeExtension(raw, ".txt"), 3000));
                Assert.Contains("2026-06-12 03:04:05 [01][INFO]Log started", Find<TextBox>(more, "tB_Log").Text);
            }
            finally
            {
                SerialUpgrade.m_strSwVer = saved;
                // Removes the raw, dictionary and decoded files together.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Data_monitor_shows_the_value_after_its_message()
        {
            {
                var monitor = Get<FrmDataMonitor>(main, "frmDataMonitor");
                // Board number 1 selects slot 0 of the data arrays set below.
                FrmMain.Msg_BoardNum = 1;
                UpgradeProtrol.m_s402Data[0].sum_volt = 51.2f;
                UpgradeProtrol.m_s402Data[0].soc = 87.5f;
                // PostMessage only queues the message, so the label changes once the UI loop
                // handles it; hence the Pump.
                Win32API.PostMessage(main.Handle, 0x045B, 0, 1);
                Assert.True(Pump(() => Find<Label>(monitor, "lbl_SumVolt").Text == "51.2V", 3000));
                Assert.Equal("87.5%", Find<Label>(monitor, "lbl_SOC").Text);
            }
        }

        [Fact]
        public void Balance_page_queues_its_setting_and_round_trips_its_file_lines()
        {
            {
                Page(main, 3);
                var balance = Get<FrmBalance>(main, "frmBalance");
                int comm = FrmMain.CommStus;
                FrmMain.CommStus = 1;
                try
                {
                    // Cleared first so the Dequeue below returns the request made by this click.
                    main.FrmCommSet.Serialport.queueSet0x06.Clear();
                    Find<TextBox>(balance, "tB_BalStartV").Text = "3.4";
                    Find<Button>(balance, "Btn_BalStartV").PerformClick();
                    ParaSet0x06 item = main.FrmCommSet.Serialport.queueSet0x06.Dequeue();
                    Assert.Equal(0x11A, item.RegAddr);
                    // The voltage box is in volts and the register in millivolts: 3.4 V becomes
                    // 3400.
                    Assert.Equal(3400, item.u16Val);
                }
                finally
                {
                    FrmMain.CommStus = comm;
                }
                PCMaster.Common.FileDialog.strPackFile = string.Empty;
                // Writes the parameters to text, empties the boxes and reads the text back; the
                // box must show "3.4" again.
                balance.WriteParamToString();
                balance.ClearParameterSetData();
                balance.ReadStringToParam();
                Assert.Equal("3.4", Find<TextBox>(balance, "tB_BalStartV").Text);
            }
        }

        [Fact]
        public void Balance_stop_voltage_set_over_serial_goes_to_register_0x1FB_and_reads_back()
        {
            FrmSerialCommSet cs = SerialTests.OpenSerial(main);
            string type = FrmMain.m_bmsType;
            try
            {
                Page(main, 3);
                var balance = Get<FrmBalance>(main, "frmBalance");
                // Waits until the device link is online and the page shows the stop voltage the
                // device reports.
                Assert.True(Pump(() => !FrmMain.OffLine && Find<Label>(balance, "lbl_BalStopV").Text == "3.35", 8000));
                Find<TextBox>(balance, "tB_BalStopV").Text = "3.3";
                Find<Button>(balance, "Btn_BalStopV").PerformClick();
                // Green button and new label text mean the write was acknowledged and the register
                // read back.
                Assert.True(Pump(() => Find<Button>(balance, "Btn_BalStopV").BackColor == System.Drawing.Color.Green
                    && Find<Label>(balance, "lbl_BalStopV").Text == "3.3", 8000));
                // Type 01 acknowledges register 0x157 (discharge under-temperature 2) as the 0x1887 reply.
                FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
                Find<TextBox>(balance, "tB_DisUT2").Text = "-10";
                Find<Button>(balance, "Btn_DisUT2").PerformClick();
                Assert.True(Pump(() => Find<Button>(balance, "Btn_DisUT2").BackColor == System.Drawing.Color.Green, 8000));
            }
            finally
            {
                FrmMain.m_bmsType = type;
                Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "0");
            }
        }

        [Fact]
        public void Ocv_page_reads_the_table_and_shows_the_points()
        {
            {
                var ocv = Get<FrmOcvManage>(main, "frmOcvManag");
                int comm = FrmMain.CommStus;
                FrmMain.CommStus = 1;
                try
                {
                    main.FrmCommSet.Serialport.queueGet0x03.Clear();
                    Page(main, 9);
                    // Opening page 9 queues one read of 44 registers starting at 0x22C.
                    ParaGet0x03 get = main.FrmCommSet.Serialport.queueGet0x03.Dequeue();
                    Assert.Equal(0x22C, get.RegAddr);
                    Assert.Equal(44, get.len);
                }
                finally
                {
                    FrmMain.CommStus = comm;
                }
                SerialUpgrade.m_strSoc50 = "3310";
                // The posted message number equals the first register of the table read above.
                Win32API.PostMessage(main.Handle, 0x022C, 0, 0);
                Assert.True(Pump(() => Find<Label>(ocv, "lbl_Soc50").Text == "3310mV", 3000));
            }
        }

        [Fact]
        public void Engineering_sample_resistor_goes_to_register_0x11E()
        {
            {
                Page(main, 8);
                var eng = Get<FrmEngineering>(main, "frmEngineering");
                int comm = FrmMain.CommStus;
                FrmMain.CommStus = 1;
                try
                {
                    main.FrmCommSet.Serialport.queueSet0x06.Clear();
                    // The engineering page takes milliohms and queues microohms: 0.5 becomes 500.
                    eng.SetTB_SampleResistor("0.5");
                    Find<Button>(eng, "Btn_SampleRes").PerformClick();
                    ParaSet0x06 item = main.FrmCommSet.Serialport.queueSet0x06.Dequeue();
                    Assert.Equal(0x11E, item.RegAddr);
                    Assert.Equal(500, item.u16Val);
                }
                finally
                {
                    FrmMain.CommStus = comm;
                }
            }
        }

        [Fact]
        public void Set_guide_raises_quick_set_and_hides()
        {
            // The guide is one static instance: keep only the handlers of this FrmMain's pages.
            var guide = (FrmSetGuide)typeof(FrmMain).GetField("frmSetGuide", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Setting the event's private backing field to null drops every handler added by
            // earlier FrmMain instances.
            typeof(FrmSetGuide).GetField("QuickSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(guide, null);
            guide.QuickSet += Get<FrmParameter>(main, "frmParameter").QuickSet;
            guide.QuickSet += Get<FrmProduct>(main, "frmProduct").QuickSet;
            {
                FrmMain.ShowSetGuideForm();
                Find<TextBox>(guide, "tB_BatNum").Text = "15";
                // Index 1 of the type box is expected to reach the shared battery type as 1.
                Find<ComboBox>(guide, "cB_BatType").SelectedIndex = 1;
                Find<Button>(guide, "Btn_OK").PerformClick();
                Assert.Equal(15, Main_Product_PublicValue.M_P_Value_batNum);
                Assert.Equal(1, Main_Product_PublicValue.M_P_Value_batType);
                Assert.False(guide.Visible);
                guide.Close();
                // Closing the guide must hide it rather than dispose it, so the static instance
                // stays usable for later windows.
                Assert.False(guide.IsDisposed);
            }
        }
    }
}
