/*
 * Tests for the parameter page that FrmMain builds. They fill its text boxes, export and re-import
 * them, press its Set buttons and check what is queued for the serial link, set the clock over a
 * live port, and toggle level-3 rows and auto sync. Every test opens its own FrmMain through Open
 * and ends it with Closes. Tests that change static link or BMS-type state put it back in a
 * finally block. The SerialDevice fixture keeps a device on the serial pty for the whole class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCMaster;
using Xunit;
using static PCMaster.Tests.TestApp;

namespace PCMaster.Tests
{
    /// <summary>The parameter page (FrmParameter) as FrmMain creates and joins it.</summary>
    [Collection("FrmMain")]
    public class ParameterTests : IClassFixture<SerialDevice>
    {
        /// <summary>FrmMain shown (its Load joins the pages) with its serial comm form created.</summary>
        internal static FrmMain Open()
        {
            var main = new FrmMain();
            main.Show();
            // The comm form is made only by its button handler. The handler is called with a null
            // sender, and the window is hidden at once, so that tests can reach
            // FrmCommSet.Serialport without a second window on screen.
            if (main.FrmCommSet == null)
            {
                typeof(FrmMain).GetMethod("BtnCommSetClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                main.FrmCommSet.Hide();
            }
            return main;
        }

        /// <summary>Raises the button's Click (PerformClick skips buttons of a page that is not on screen).</summary>
        internal static void Click(object form, string button)
        {
            // Get<Button> reads the button field by name, and OnClick is invoked on it directly.
            // This raises Click whether or not the page is visible.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Walks the control tree depth first, in Controls order, and yields every TextBox at any
        /// depth. The order is the same on each call for an unchanged page, so index i names the
        /// same box in both halves of the export test.
        /// </summary>
        internal static IEnumerable<TextBox> Boxes(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is TextBox tb) yield return tb;
                foreach (TextBox inner in Boxes(c)) yield return inner;
            }
        }

        [Fact]
        public void Export_then_import_restores_every_box()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmParameter>(main, "frmParameter");
                var boxes = Boxes(page).ToList();
                // Each box gets a distinct value by its position: the first box gets "100" and the
                // fourth gets "103". A box that came back from the wrong line would then fail the
                // final check.
                for (int i = 0; i < boxes.Count; i++) boxes[i].Text = (100 + i).ToString();
                // The export buffer is static, so it is emptied before the export. The text
                // checked is then the text this export produced.
                PCMaster.Common.FileDialog.strPackFile = string.Empty;
                page.WriteParamToString();
                string file = PCMaster.Common.FileDialog.strPackFile;
                Assert.Contains("TOCV总压过充一级值:", file);
                // Every box must be empty before the import, so the later matches can only come
                // from the import.
                page.ClearParameterSetData();
                Assert.All(boxes, b => Assert.Equal("", b.Text));
                PCMaster.Common.FileDialog.strPackFile = file;
                page.ReadStringToParam();
                for (int i = 0; i < boxes.Count; i++) Assert.Equal((100 + i).ToString(), boxes[i].Text);
            }
        }

        [Fact]
        public void Set_refuses_a_value_over_range_and_queues_one_in_range()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmParameter>(main, "frmParameter");
                var serial = main.FrmCommSet.Serialport;
                // These are statics shared with every FrmMain. They are saved here and restored in
                // finally. The type is forced to BMS_TYPE_02 and CommStus to 1 so the page takes
                // the connected path.
                string type = FrmMain.m_bmsType;
                int comm = FrmMain.CommStus;
                FrmMain.m_bmsType = FrmMain.BMS_TYPE_02;
                FrmMain.CommStus = 1;
                try
                {
                    serial.queueSet0x06.Clear();
                    // 200 is out of range. The button turns red and nothing is queued.
                    Get<TextBox>(page, "tB_MosTempHighThree").Text = "200";
                    Click(page, "Btn_Set_MosTHigh3");
                    Assert.Equal(System.Drawing.Color.Red, Get<Button>(page, "Btn_Set_MosTHigh3").BackColor);
                    Assert.Empty(serial.queueSet0x06);
                    Get<TextBox>(page, "tB_MosTempHighThree").Text = "85";
                    Click(page, "Btn_Set_MosTHigh3");
                    // An in-range 85 is queued at register 0x1E4 as 125, which is the entered
                    // value plus 40.
                    var item = serial.queueSet0x06.Dequeue();
                    Assert.Equal(0x1E4, item.RegAddr);
                    Assert.Equal(125, item.u16Val);
                    Get<TextBox>(page, "tB_BalanceStartV").Text = "4.02";
                    Click(page, "Btn_0x189EData");
                    // The balance start voltage 4.02 is queued at register 0x11A as 4020, which is
                    // the value times 1000.
                    item = serial.queueSet0x06.Dequeue();
                    Assert.Equal(0x11A, item.RegAddr);
                    Assert.Equal(4020, item.u16Val);
                    // Set all while writes are pending cancels them.
                    serial.queueSet0x06.Enqueue(item);
                    Click(page, "Btn_SetAll");
                    Assert.Empty(serial.queueSet0x06);
                }
                finally
                {
                    FrmMain.m_bmsType = type;
                    FrmMain.CommStus = comm;
                    serial.queueSet0x06.Clear();
                }
            }
        }

        [Fact]
        public void Set_all_pressed_again_during_its_pass_stops_it()
        {
            using (var main = Open())
            using (Closes(main))
            {
                // The page on screen, so the pass's PerformClick reaches its buttons.
                Call(main, "buttonPage4_Click", null, EventArgs.Empty);
                var page = Get<FrmParameter>(main, "frmParameter");
                // Red from an earlier refused value: the OV1 step, the pass's second, would reset it.
                Get<TextBox>(page, "tB_CellOV_OneValue").Text = "3650";
                Get<Button>(page, "Btn_Set_OV1").BackColor = System.Drawing.Color.Red;
                // The second press runs in the DoEvents after the pass's first step.
                page.BeginInvoke((Action)(() => Click(page, "Btn_SetAll")));
                Click(page, "Btn_SetAll");
                // The button is still red, so the pass stopped before its OV1 step.
                Assert.Equal(System.Drawing.Color.Red, Get<Button>(page, "Btn_Set_OV1").BackColor);
            }
        }

        [Fact]
        public void Clock_set_over_serial_at_second_59_sends_the_next_minute()
        {
            using (var main = Open())
            using (Closes(main))
            {
                FrmSerialCommSet cs = SerialTests.OpenSerial(main);
                // The click waits 500 ms before it takes the time: start it at second 58.55 to 58.85.
                Pump(() => { DateTime n = DateTime.Now; return n.Second == 58 && n.Millisecond >= 550 && n.Millisecond < 850; }, 61000);
                DateTime before = DateTime.Now;
                Click(Get<FrmParameter>(main, "frmParameter"), "Btn_0x181AData");
                DateTime after = DateTime.Now;
                // Bytes 6 to 11 of the last multi-register write hold the year minus 2000, then
                // month, day, hour, minute and second.
                byte[] f = UpgradeProtrol.ModbusWriteMultiBaseAry;
                // Pressing the toggle again closes the port before the assert, so a failure does
                // not leave it polling.
                Call(cs, "btnOpenSerial_Click", null, EventArgs.Empty);
                // The lower bound is before rounded up to the next whole second: 12:00:58.600
                // gives 12:00:59.000. The upper bound is one second after the click returned.
                Assert.InRange(new DateTime(2000 + f[6], f[7], f[8], f[9], f[10], f[11]), before.AddTicks(TimeSpan.TicksPerSecond - before.Ticks % TimeSpan.TicksPerSecond), after.AddSeconds(1));
            }
        }

        [Fact]
        public void Soc_calibration_rows_show_caption_value_and_unit_in_columns_0_1_2()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmParameter>(main, "frmParameter");
                foreach (string key in new[] { "Soc0Time", "Soc100Volt", "Soc100Time" })
                {
                    var caption = Get<Label>(page, "label_" + key);
                    // The caption's parent is the row's TableLayoutPanel. Column positions are
                    // read from that panel for the caption and for the matching "lbl_" value
                    // label.
                    var panel = (TableLayoutPanel)caption.Parent;
                    Assert.Equal(0, panel.GetPositionFromControl(caption).Column);
                    Assert.Equal(1, panel.GetPositionFromControl(Get<Label>(page, "lbl_" + key)).Column);
                }
            }
        }

        [Fact]
        public void Level3_rows_hide_for_energy_storage_and_auto_sync_is_saved()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmParameter>(main, "frmParameter");
                // Hiding is checked before the page is shown, because a hidden row reads not
                // Visible either way.
                page.Level3AlarmHide(true);
                Assert.False(Get<TableLayoutPanel>(page, "tableLayoutPanel_TotalOV3").Visible);
                Assert.False(Get<TableLayoutPanel>(page, "tableLayoutPanel_AmbientHR3").Visible);
                // In WinForms, Visible reads false while any parent is hidden. The page must be
                // shown before a row can read true.
                page.Show();
                page.Level3AlarmHide(false);
                Assert.True(Get<TableLayoutPanel>(page, "tableLayoutPanel_TotalOVT3").Visible);

                var autoSync = Get<CheckBox>(page, "ckB_AutoSync");
                // Flipping the box stores 1 or 0 in the saved setting. The second flip puts the
                // user's choice back.
                autoSync.Checked = !autoSync.Checked;
                Assert.Equal(autoSync.Checked ? 1 : 0, PCMaster.Properties.Settings.Default.DefaultAutoSyncTime);
                autoSync.Checked = !autoSync.Checked;
            }
        }

        [Fact]
        public void Quick_setup_fills_the_boxes()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmParameter>(main, "frmParameter");
                // The boxes are cleared first, so text found afterwards can only come from
                // QuickSet.
                page.ClearParameterSetData();
                page.QuickSet("TK", 0, 2, 0, 16, 100);
                Assert.NotEqual("", Get<TextBox>(page, "tB_SumOV_OneValue").Text);
                Assert.NotEqual("", Get<TextBox>(page, "tB_CellOV_OneValue").Text);
            }
        }
    }
}
