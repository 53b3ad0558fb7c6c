using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCMaster;
using Xunit;
using static PCMaster.Tests.TestApp;

namespace PCMaster.Tests
{
    /// <summary>
    /// A socat pty pair (program side /dev/ttyS1xxx, named after this process) with a private BMS
    /// stand-in on its device side. Opening the pty under Mono needs stubs/PtyModemLines preloaded
    /// into the test host (LD_PRELOAD, see the project file).
    /// </summary>
    public sealed class SerialDevice : StandIn
    {
        public static readonly string Port = "/dev/ttyS" + (1000 + Id % 9000);
        public static readonly string Image = TempFile("serial-image") + ".bin";

        public SerialDevice()
        {
            string tty = TempFile("serial-test-tty");
            Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + tty);
            StartDevice("serial on", "BMS_TTY", tty, "BMS_BOOT_OUT", Image, "BMS_CAN_PORT", "0", "BMS_UDP_PORT", "0", "BMS_BLE_PORT", "0");
        }
    }

    [Collection("FrmMain")]
    public class SerialTests : IClassFixture<SerialDevice>, IDisposable
    {
        // Every successful open saves ConnectType=1, which would make later FrmMain instances connect by themselves.
        // A test that failed with the port open leaves it polling: close it. The comm form is not
        // owned by FrmMain; left alive, its timer1 runs GC.Collect every 100 ms.
        private static FrmMain s_main;

        public void Dispose()
        {
            PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "0");
            if (s_main != null && s_main.FrmCommSet != null)
            {
                if (s_main.FrmCommSet.Serialport.m_serialPort.IsOpen)
                {
                    s_main.FrmCommSet.ExitSerialRecvThread();
                    s_main.FrmCommSet.Serialport.ClosePort();
                    s_main.SetCommStatus(0);
                }
                s_main.FrmCommSet.Dispose();
            }
            s_main = null;
        }

        /// <summary>FrmMain shown without auto-connect, on its data monitoring page.</summary>
        private static FrmMain NewMain()
        {
            PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "0");
            var main = new FrmMain();
            main.Show();
            Call(main, "buttonPage1_Click", null, EventArgs.Empty);
            // Link states are static: a link another test left open would block the serial open with a message box.
            main.SetCommStatus(0);
            main.SetCommBtStatus(0);
            main.SetCommUdpStatus(0);
            return main;
        }

        /// <summary>Comm Setting -> refresh -> the stand-in's port at 9600 -> "Open port".</summary>
        internal static FrmSerialCommSet OpenSerial(FrmMain main)
        {
            Call(main, "BtnCommSetClick", null, EventArgs.Empty);
            FrmSerialCommSet cs = main.FrmCommSet;
            s_main = main;
            Call(cs, "btnRefreshUart_Click", null, EventArgs.Empty);
            ComboBox ports = Get<ComboBox>(cs, "cbSerialNo");
            ports.SelectedIndex = ports.Items.IndexOf(SerialDevice.Port);
            Get<ComboBox>(cs, "cbSerialBaudRate").SelectedIndex = 0;
            Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
            Assert.Equal(1, main.GetCommStatus());
            return cs;
        }

        private static int DataReceivedHandlers(SerialPort port)
        {
            FieldInfo key = typeof(SerialPort).GetFields(BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic)
                .First(f => f.FieldType == typeof(object) && f.Name.ToLowerInvariant().Replace("_", "").Contains("datareceived"));
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(port);
            Delegate d = events[key.GetValue(key.IsStatic ? null : port)];
            return d == null ? 0 : d.GetInvocationList().Length;
        }

        [Fact]
        public void Open_port_shows_the_device_values_a_reopen_keeps_one_receiver_and_the_next_start_reconnects()
        {
            using (var main = NewMain())
            using (Closes(main, keepAutoConnect: true))
            {
                UpgradeProtrol.m_s402Data[0].sum_volt = 0;
                FrmSerialCommSet cs = OpenSerial(main);
                Assert.True(Pump(() => UpgradeProtrol.m_s402Data[0].sum_volt == 52.8f, 5000));
                Assert.Equal(3.301f, UpgradeProtrol.m_s400Data[0].cell_volt[0]);
                Assert.Equal(25f, UpgradeProtrol.m_s401Data[0].cell_temp[0]);
                Assert.Equal(85.6f, UpgradeProtrol.m_s402Data[0].soc);
                Assert.Equal(5.2f, UpgradeProtrol.m_s402Data[0].sys_curr);

                Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
                Assert.Equal(0, main.GetCommStatus());
                UpgradeProtrol.m_s402Data[0].sum_volt = 0;
                Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
                Assert.Equal(1, main.GetCommStatus());
                Assert.Equal(1, DataReceivedHandlers(cs.Serialport.m_serialPort));
                Assert.True(Pump(() => UpgradeProtrol.m_s402Data[0].sum_volt == 52.8f, 5000));
                Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
            }
            // The open was saved to CommSet.INI: the next start connects by itself.
            Assert.Equal("1", PCMaster.Common.IniFile.ReadValue(".\\CommSet.INI", "CommConnect", "ConnectType"));
            using (var main = new FrmMain())
            using (Closes(main))
            {
                main.Show();
                s_main = main;
                Assert.Equal(1, main.GetCommStatus());
                Call(main.FrmCommSet, "btnOpenSerial_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void A_queued_register_write_reads_back_from_the_device_and_the_csv_log_grows()
        {
            using (var main = NewMain())
            using (Closes(main))
            {
                FrmSerialCommSet cs = OpenSerial(main);
                // As on the parameter page: the link shows online before Set is pressed (writes are not sent while OffLine).
                Assert.True(Pump(() => !FrmMain.OffLine && UpgradeProtrol.m_s402Data[0].sum_volt == 52.8f, 5000));
                SerialUpgrade.m_strOverVoltOne = null;
                // Cell over-voltage level 1 (0x130) = 3655 mV; block 0x100 brings it back.
                cs.Serialport.queueSet0x06.Enqueue(new ParaSet0x06 { RegAddr = 0x130, u16Val = 3655, step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK });
                Assert.True(Pump(() => SerialUpgrade.m_strOverVoltOne == "3655", 8000));

                Func<int> rows = () => FrmMain.realDataLogPath != null && File.Exists(FrmMain.realDataLogPath) ? File.ReadAllLines(FrmMain.realDataLogPath).Length : 0;
                Assert.True(Pump(() => rows() >= 2, 5000));
                int before = rows();
                Assert.True(Pump(() => rows() >= before + 2, 10000));
                Assert.Equal("SaveData", Path.GetFileName(Path.GetDirectoryName(Path.GetFullPath(FrmMain.realDataLogPath))));
                Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
            }
        }

        [Theory]
        [InlineData(1)] // streamed frames, one ack for the file
        [InlineData(2)] // settings inquiry, one ack per frame
        public void Upgrade_over_serial_from_the_more_page_leaves_the_image_in_the_device(int version)
        {
            int saved = FrmMain.UpgradeVersion;
            FrmMain.UpgradeVersion = version;
            try
            {
                using (var main = NewMain())
                using (Closes(main))
                {
                    FrmSerialCommSet cs = OpenSerial(main);
                    byte[] image = new byte[5000];
                    for (int i = 0; i < image.Length; i++)
                        image[i] = (byte)(i * 13 + version);
                    System.Text.Encoding.ASCII.GetBytes("APPINTEG").CopyTo(image, 0x110);
                    string bin = StandIn.TempFile("serial-upgrade") + ".bin";
                    File.WriteAllBytes(bin, image);
                    File.Delete(SerialDevice.Image);

                    Call(main, "buttonPage6_Click", null, EventArgs.Empty);
                    object more = Get<object>(main, "frmAndMore");
                    Assert.True((bool)Call(more, "LoadBinFile", bin));
                    Call(more, "Btn_Upgrade_Click", null, EventArgs.Empty);
                    Assert.True(Pump(() => main.IsUpgradeStepNull() && File.Exists(SerialDevice.Image), 30000));
                    Assert.Equal(image, File.ReadAllBytes(SerialDevice.Image));
                    Assert.Equal(100, Get<ProgressBar>(more, "progressBar1").Value);
                    Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
                }
            }
            finally
            {
                FrmMain.UpgradeVersion = saved;
            }
        }
    }
}
