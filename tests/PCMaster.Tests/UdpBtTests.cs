/*
 * Runs FrmMain's UDP and Bluetooth connection paths against a device process that UdpBtDevice
 * starts once for the test class through xUnit's class fixture. The fixture writes a register
 * file, picks free ports, passes them to StartDevice as name/value pairs and publishes the BLE
 * port in this process's environment. The UDP test fills the connection form, connects, waits with
 * Pump for the device's reading to reach UpgradeProtrol.m_s402Data[0], then disconnects and checks
 * no new reading lands. The Bluetooth test feeds notifications into the shared receive ring, then
 * scans with two filters, connects, renames the device and scans again.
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
    /// <summary>
    /// Starts a private BMS stand-in (stubs/BmsDevice) on its own ports for the UDP and Bluetooth tests.
    /// </summary>
    public sealed class UdpBtDevice : StandIn
    {
        /// <summary>
        /// Both ports come from FreePort once, when the type is first used, so the fixture and the
        /// tests read the same numbers.
        /// </summary>
        public static readonly int UdpPort = FreePort(), BlePort = FreePort();

        public UdpBtDevice()
        {
            string regs = TempFile("udpbt-registers") + ".txt";
            // Each line of the register file has the form address=value.
            File.WriteAllText(regs, "0x0000=3301\n0x0038=133\n0x003A=875\n0x003C=1\n0x003D=1\n0x0030=65\n");
            // The CAN port and the TTY setting get a fresh port and a temporary path of their own.
            StartDevice("BLE on", "BMS_REGS", regs, "BMS_UDP_PORT", UdpPort.ToString(), "BMS_BLE_PORT", BlePort.ToString(),
                "BMS_CAN_PORT", FreePort().ToString(), "BMS_TTY", TempFile("udpbt-no-tty"));
            // The Bluetooth LE stand-in in this process looks for the device on this port.
            Environment.SetEnvironmentVariable("BMS_BLE_PORT", BlePort.ToString());
        }
    }

    /// <summary>
    /// xUnit builds one UdpBtDevice before the first test here and shares it among all tests of
    /// this class.
    /// </summary>
    [Collection("FrmMain")]
    public class UdpBtTests : IClassFixture<UdpBtDevice>
    {
        [Fact]
        public void Udp_connect_shows_the_device_values_and_disconnect_stops_them()
        {
            using (var main = new FrmMain())
            using (Closes(main))
            {
                main.Show();
                Call(main, "menu_udp_Click", null, EventArgs.Empty);
                FrmUDPCommSet udp = main.FrmUdpCommSet;
                ComboBox localIp = Get<ComboBox>(udp, "cb_LocalIP");
                localIp.SelectedIndex = localIp.Items.IndexOf(localIp.Items.Cast<object>().First(ip => ip.ToString() == "127.0.0.1"));
                Get<Control>(udp, "tb_LocalPort").Text = StandIn.FreePort().ToString();
                Get<Control>(udp, "tb_RemoteIP").Text = "127.0.0.1";
                Get<Control>(udp, "tb_RemotePort").Text = UdpBtDevice.UdpPort.ToString();
                // The reading is zeroed first, so the wait below succeeds only once a new value
                // from the device arrives.
                UpgradeProtrol.m_s402Data[0].sum_volt = 0;

                Call(udp, "btnUDPConnect_Click", null, EventArgs.Empty);
                Assert.Equal(1, main.GetCommUdpStatus());
                Assert.True(Pump(() => UpgradeProtrol.m_s402Data[0].sum_volt == 13.3f, 5000));

                Call(udp, "btnUdpDisConn_Click", null, EventArgs.Empty);
                Assert.Equal(0, main.GetCommUdpStatus());
                // After disconnect the reading is zeroed again, and it must stay 0 for 1.5
                // seconds.
                UpgradeProtrol.m_s402Data[0].sum_volt = 0;
                Assert.False(Pump(() => UpgradeProtrol.m_s402Data[0].sum_volt != 0, 1500));
            }
        }

        [Fact]
        public void Bluetooth_search_lists_the_device_filter_connect_and_rename()
        {
            using (var main = new FrmMain())
            using (Closes(main))
            {
                main.Show();
                Call(main, "bluetoothToolStripMenuItem_Click", null, EventArgs.Empty);
                FrmBluetoothCommSet bt = main.FrmBtCommSet;
                ListBox list = Get<ListBox>(bt, "BoothChoose");
                ListBox filter = Get<ListBox>(bt, "lbox_AdditionalBT");

                // Notifications reach the shared 350-byte ring: one shorter than three bytes, and one that wraps it.
                int length = FrmSerialCommSet.common.length, write = FrmSerialCommSet.common.Uartwrite, step = FrmSerialCommSet.common.modbus_rec_step;
                byte[] ring = (byte[])FrmSerialCommSet.common.tempbuf.Clone();
                try
                {
                    FrmSerialCommSet.common.length = FrmSerialCommSet.common.Uartwrite = 0;
                    // The single byte is one more than uart_resp_head; it must raise the count to
                    // 1 and land at index 0.
                    byte head = (byte)(FrmMain.uart_resp_head + 1);
                    bt.OnDataReceived(null, new PCMaster.BluetoothDriver.BleEventArgs { Data = new[] { head }, Len = 1 });
                    Assert.Equal(1, FrmSerialCommSet.common.length);
                    Assert.Equal(head, FrmSerialCommSet.common.tempbuf[0]);

                    FrmSerialCommSet.common.length = FrmSerialCommSet.common.Uartwrite = 0;
                    // Traced: 400 bytes go into the 350-byte ring; bytes 0 to 349 fill it and byte
                    // 350 wraps to index 0, so 0x77 ends up in tempbuf[0] and length reads 400 -
                    // 350 = 50.
                    var data = new byte[400];
                    data[350] = 0x77;
                    bt.OnDataReceived(null, new PCMaster.BluetoothDriver.BleEventArgs { Data = data, Len = 400 });
                    Assert.Equal(50, FrmSerialCommSet.common.length);
                    Assert.Equal(0x77, FrmSerialCommSet.common.tempbuf[0]);
                }
                finally
                {
                    FrmSerialCommSet.common.length = length;
                    FrmSerialCommSet.common.Uartwrite = write;
                    FrmSerialCommSet.common.modbus_rec_step = step;
                    ring.CopyTo(FrmSerialCommSet.common.tempbuf, 0);
                }

                // With only "OTHER-*" in the filter, the list must stay empty for 2.5 seconds;
                // after the filter changes to "BMS-*", the device must show up within 5 seconds.
                filter.Items.Clear();
                filter.Items.Add("OTHER-*");
                Call(bt, "btnBtScan_Click", null, EventArgs.Empty);
                Assert.False(Pump(() => list.Items.Count > 0, 2500));
                Call(bt, "btnBtCancel_Click", null, EventArgs.Empty);

                filter.Items[0] = "BMS-*";
                Call(bt, "btnBtScan_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => list.Items.Count > 0, 5000));
                Call(bt, "btnBtCancel_Click", null, EventArgs.Empty);
                // -62 dBm gives 10^((62-50)/33) m.
                Assert.StartsWith("BMS-StandIn (C0:FF:EE:19:43:00)(2.31m)", list.Items[0].ToString());

                list.SelectedIndex = 0;
                UpgradeProtrol.m_s402Data[0].sum_volt = 0;
                // The device's entry is selected before connecting, and the reading is zeroed so
                // the voltage wait proves new data came over Bluetooth.
                Call(bt, "btnBtConnect_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => main.GetCommBtStatus() == 1, 5000));
                Assert.True(Pump(() => UpgradeProtrol.m_s402Data[0].sum_volt == 13.3f, 5000));

                // Result blocks until the rename finishes, so it is done before the disconnect
                // below.
                Assert.True(bt.m_BleTools.ModifyBtPara("AT+NAME=", "BMS-Renamed").Result);
                bt.btnBtDisConn_Click(null, null);
                Assert.True(Pump(() => main.GetCommBtStatus() == 0, 3000));
                // A scan after reconnecting to nothing must list the device under its new name.
                Call(bt, "btnBtScan_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => list.Items.Count > 0, 5000));
                Call(bt, "btnBtCancel_Click", null, EventArgs.Empty);
                Assert.StartsWith("BMS-Renamed (", list.Items[0].ToString());
            }
        }
    }
}
