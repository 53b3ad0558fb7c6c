using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCMaster;
using Xunit;
using static PCMaster.Tests.TestApp;

namespace PCMaster.Tests
{
    /// <summary>
    /// Starts a private BMS stand-in (stubs/BmsDevice) whose CAN port the adapter stand-ins
    /// (libControlCAN.so, Peak.Can.Basic) reach through BMS_CAN_PORT.
    /// </summary>
    public sealed class CanDevice : StandIn
    {
        public static readonly int CanPort = FreePort();
        public static readonly string Image = TempFile("can-image") + ".bin";

        public CanDevice()
        {
            // 16 cells of 3.300 V, sum 52.8 V, SOH 99.0 %, software version "CAN-SW-V1.0.01" (0x178..0x17E).
            string regs = TempFile("can-registers") + ".txt";
            // Production page: fan on at 25 degC (0x1F5, +40), self consumption 120 mA (0x1F6), rated
            // capacity 100 Ah (0x109/0x10A, mAh), heating on at 5 degC (0x111, +40), sample resistor 2 mOhm (0x11E).
            // Engineering page: short circuit 650 A (0x16E), 320 us (0x16F).
            string text = "0x003C=16\n0x003D=2\n0x0038=528\n0x0030=65\n0x0031=66\n0x0117=990\n0x01F5=65\n0x01F6=120\n0x016E=650\n0x016F=320\n"
                + "0x0109=1\n0x010A=34464\n0x0111=45\n0x011E=2000\n";
            for (int i = 0; i < 16; i++)
                text += "0x" + i.ToString("X4") + "=3300\n";
            string sw = "CAN-SW-V1.0.01";
            for (int i = 0; i < 7; i++)
                text += "0x" + (0x178 + i).ToString("X4") + "=" + ((sw[2 * i] << 8) | sw[2 * i + 1]) + "\n";
            File.WriteAllText(regs, text);
            StartDevice("CAN on", "BMS_REGS", regs, "BMS_CAN_PORT", CanPort.ToString(), "BMS_UDP_PORT", FreePort().ToString(),
                "BMS_BLE_PORT", FreePort().ToString(), "BMS_BOOT_OUT", Image, "BMS_TTY", TempFile("can-no-tty"));
            Environment.SetEnvironmentVariable("BMS_CAN_PORT", CanPort.ToString());
        }
    }

    [Collection("FrmMain")]
    public class CanTests : IClassFixture<CanDevice>
    {
        /// <summary>Comm Setting -> CAN part: box type and rate chosen, then "Open CAN".</summary>
        private static FrmSerialCommSet OpenCan(FrmMain main, int devType)
        {
            main.GetType().GetMethod("BtnCommSetClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
            FrmSerialCommSet cs = main.FrmCommSet;
            Get<ComboBox>(cs, "cbDevType").SelectedIndex = devType;
            Get<ComboBox>(cs, "cb_DevIndex").SelectedIndex = 0;
            Get<ComboBox>(cs, "cb_CANChannel").SelectedIndex = 0;
            Get<ComboBox>(cs, "cbCanBoudRate").SelectedIndex = 3;
            cs.btn_openCan_Click(cs, EventArgs.Empty);
            Assert.Equal(2, main.GetCommStatus());
            return cs;
        }

        [Theory]
        [InlineData(1)] // USBCAN-II (ControlCAN)
        [InlineData(4)] // PCAN-USB
        public void Open_can_shows_the_device_values_and_versions_then_close_stops_it(int devType)
        {
            var main = new FrmMain();
            try
            {
                main.Show();
                UpgradeProtrol.m_s402Data[0].sum_volt = 0;
                SerialUpgrade.m_strSwVer = null;
                FrmSerialCommSet cs = OpenCan(main, devType);

                Assert.True(Pump(() => UpgradeProtrol.m_s402Data[0].sum_volt == 52.8f && UpgradeProtrol.m_s402Data[0].soh == 99f, 5000));
                Assert.Equal(3.3f, UpgradeProtrol.m_s400Data[0].cell_volt[15]);
                Assert.Equal(26f, UpgradeProtrol.m_s401Data[0].cell_temp[1]);
                Assert.True(Pump(() => SerialUpgrade.m_strSwVer == "CAN-SW-V1.0.01", 3000));

                cs.btn_openCan_Click(cs, EventArgs.Empty);
                Assert.Equal(0, main.GetCommStatus());
                Assert.False(cs.m_CanCommSetFrm.m_canDev.IsOpen);
            }
            finally
            {
                Quit(main);
            }
        }

        [Fact]
        public void A_parameter_set_over_can_reads_back_and_closing_stops_the_threads()
        {
            var main = new FrmMain();
            main.Show();
            string bmsType = FrmMain.m_bmsType;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            try
            {
                CanDrvInterface can = OpenCan(main, 4).m_CanCommSetFrm.m_canDev;
                SerialUpgrade.m_strOverVoltOne = null;
                // Cell over-voltage level 1 = 3650 mV (0x1860); its ack asks for 0x18B0, which reads it back.
                can.AddFrameToSendBuff(can.GetCanID(0x18600080u), new byte[] { 0x0E, 0x42 }, 2);
                Assert.True(Pump(() => SerialUpgrade.m_strOverVoltOne == "3650", 5000));

                main.Close();
                Assert.True(Pump(() => !can.IsOpen, 2000));
            }
            finally
            {
                FrmMain.m_bmsType = bmsType;
                Quit(main);
            }
        }

        [Fact]
        public void Production_page_read_all_over_can_fills_its_boxes_and_a_set_reads_back()
        {
            var main = new FrmMain();
            main.Show();
            string bmsType = FrmMain.m_bmsType;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            try
            {
                OpenCan(main, 4);
                var page = Get<FrmProduct>(main, "frmProduct");
                Label fan = Get<Label>(page, "lbl_FanStartTemp");
                // Read all blocks for its bursts and copies the labels the replies filled into the boxes.
                page.Btn_ReadAll_Click(page, EventArgs.Empty);
                Assert.Equal("25℃", fan.Text);
                Assert.Equal("25", Get<TextBox>(page, "tB_FanStartTemp").Text);
                Assert.Equal("120", Get<TextBox>(page, "tB_SelfConsumption").Text);
                Assert.Equal("100.00Ah", Get<Label>(page, "lbl_RateCap").Text);
                Assert.Equal("5℃", Get<Label>(page, "lbl_HeatStartTemp").Text);
                Assert.Equal("2mΩ", Get<Label>(page, "lbl_SampleResistor").Text);

                // Fan on at 31 degC: the ack asks for 0x1857, which reads the stored value back.
                Get<TextBox>(page, "tB_FanStartTemp").Text = "31";
                Call(page, "Btn_0x1856Data_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => fan.Text == "31℃", 5000));

                // Rated capacity 120.5 Ah and sample resistor 1.5 mOhm: the acks turn the buttons green and read
                // the registers back; the resistor reaches the engineering page too.
                Get<TextBox>(page, "tB_RateCap").Text = "120.5";
                Call(page, "Btn_0x1806Data_Click", null, EventArgs.Empty);
                Get<TextBox>(page, "tB_SampleResistor").Text = "1.5";
                Call(page, "Btn_0x1814Data_Click", null, EventArgs.Empty);
                var eng = Get<System.Collections.Generic.Dictionary<string, Label>>(Get<FrmEngineering>(main, "frmEngineering"), "values");
                Assert.True(Pump(() => Get<Label>(page, "lbl_RateCap").Text == "120.50Ah" && eng["SampleRes"].Text == "1.5mΩ"
                    && Get<Label>(page, "lbl_SampleResistor").Text == "1.5mΩ" && Get<Button>(page, "Btn_0x1806Data").BackColor == System.Drawing.Color.Green
                    && Get<Button>(page, "Btn_0x1814Data").BackColor == System.Drawing.Color.Green, 5000));
            }
            finally
            {
                FrmMain.m_bmsType = bmsType;
                Quit(main);
            }
        }

        [Fact]
        public void Engineering_page_over_can_reads_the_short_circuit_and_reads_back_forced_heating()
        {
            var main = new FrmMain();
            string bmsType = FrmMain.m_bmsType;
            try
            {
                main.Show();
                FrmSerialCommSet cs = OpenCan(main, 4);
                // The page's button (the saved type, BMS_TYPE_02 by default, from here on) reads all over CAN.
                Call(main, "buttonPage8_Click", null, EventArgs.Empty);
                var eng = Get<FrmEngineering>(main, "frmEngineering");
                var values = Get<System.Collections.Generic.Dictionary<string, Label>>(eng, "values");
                var inputs = Get<System.Collections.Generic.Dictionary<string, TextBox>>(eng, "inputs");
                // the sample resistor is 2 or, after the production test's set, 1.5 mOhm
                Assert.True(Pump(() => values["ShortCurrValue"].Text == "650" && values["ShortCurrTime"].Text == "320" && values["SampleRes"].Text.EndsWith("mΩ"), 5000));
                // Forced heating on: the 0x185E ack asks for 0x185F. Short circuit 800 A: the 0x1891 ack asks for 0x18C1.
                inputs["HeatForce"].Text = "1";
                Call(eng, "Btn_Set_Click", eng.Controls.Find("Btn_HeatForce", true)[0], EventArgs.Empty);
                inputs["ShortCurrValue"].Text = "800";
                Call(eng, "Btn_Set_Click", eng.Controls.Find("Btn_ShortCurrValue", true)[0], EventArgs.Empty);
                Assert.True(Pump(() => values["HeatForce"].Text == "1" && values["ShortCurrValue"].Text == "800", 5000));

                // Read on the other adapter, BMS_TYPE_01 (0x18F0 / 0x18F1).
                cs.btn_openCan_Click(cs, EventArgs.Empty);
                OpenCan(main, 1);
                FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
                eng.ReadAll_Click();
                Assert.True(Pump(() => values["ShortCurrValue"].Text == "800" && values["ShortCurrTime"].Text == "320" && values["SampleRes"].Text.EndsWith("mΩ"), 5000));
            }
            finally
            {
                FrmMain.m_bmsType = bmsType;
                Quit(main);
            }
        }

        [Fact]
        public void Upgrade_over_can_from_the_more_page_leaves_the_image_in_the_device()
        {
            var main = new FrmMain();
            try
            {
                main.Show();
                OpenCan(main, 1);
                byte[] image = new byte[3000];
                for (int i = 0; i < image.Length; i++)
                    image[i] = (byte)(i * 7);
                System.Text.Encoding.ASCII.GetBytes("APPINTEG").CopyTo(image, 0x110);
                string bin = StandIn.TempFile("can-upgrade") + ".bin";
                File.WriteAllBytes(bin, image);
                File.Delete(CanDevice.Image);

                Call(main, "buttonPage6_Click", null, EventArgs.Empty);
                object more = Get<object>(main, "frmAndMore");
                Assert.True((bool)Call(more, "LoadBinFile", bin));
                Call(more, "Btn_Upgrade_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => main.IsUpgradeStepNull() && File.Exists(CanDevice.Image), 30000));
                Assert.Equal(image, File.ReadAllBytes(CanDevice.Image));
            }
            finally
            {
                Quit(main);
            }
        }
    }
}
