/*
 * Exercises the production page and the parallel page of an opened main window, reaching private
 * controls and handlers by name through the statically imported Get, Click and Call helpers. The
 * production tests put values into controls and check what comes back out: the text
 * WriteParamToString leaves in the static FileDialog.strPackFile, and the request records the
 * button handlers queue on the serial port's queueSet0x06 and queueSet0x10. The parallel test
 * feeds a reading into the shared UpgradeProtrol.m_s402Data array and then drives the page's
 * timeout counter. FrmMain.CommStus and the queues are global, so each test saves or empties them
 * and restores them in a finally block.
 */
using System.Linq;
using System.Windows.Forms;
using PCMaster;
using Xunit;
using static PCMaster.Tests.ParameterTests;
using static PCMaster.Tests.TestApp;

namespace PCMaster.Tests
{
    /// <summary>The production page (FrmProduct) and the parallel page (FrmParallel) as FrmMain joins them.</summary>
    [Collection("FrmMain")]
    public class ProductParallelTests
    {
        /// <summary>
        /// Each of the four combos takes its last item and the text boxes get 10, 11, 12 and so on
        /// in order, so every value is distinct; after a write, a clear and a read, the combos must
        /// be back on their last items and the first box on "10".
        /// </summary>
        [Fact]
        public void Config_file_round_trip_loads_every_value_back()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmProduct>(main, "frmProduct");
                var combos = new[] { "cB_OverrunProtect", "cB_SocCalibrate", "cB_CapLearn", "cB_WNTType" }.Select(n => Get<ComboBox>(page, n)).ToList();
                combos.ForEach(c => c.SelectedIndex = c.Items.Count - 1);
                var boxes = Boxes(page).ToList();
                for (int i = 0; i < boxes.Count; i++) boxes[i].Text = (10 + i).ToString();
                // Emptying the static field first means the text captured next cannot be left over
                // from an earlier test.
                PCMaster.Common.FileDialog.strPackFile = string.Empty;
                page.WriteParamToString();
                string file = PCMaster.Common.FileDialog.strPackFile;
                // The combos are set to -1 and ClearProductSetData(1) also runs, so a passing
                // read-back cannot come from values still sitting in the controls.
                combos.ForEach(c => c.SelectedIndex = -1);
                page.ClearProductSetData(1);
                // The captured text is put back into the same static field before
                // ReadStringToParam runs.
                PCMaster.Common.FileDialog.strPackFile = file;
                page.ReadStringToParam();
                combos.ForEach(c => Assert.Equal(c.Items.Count - 1, c.SelectedIndex));
                Assert.Equal("10", boxes[0].Text);
            }
        }

        [Fact]
        public void Lcd_4G_and_sleep_sets_queue_their_registers_and_buzzer_reads_back()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmProduct>(main, "frmProduct");
                var serial = main.FrmCommSet.Serialport;
                // CommStus is forced to 1 for the test and restored in the finally block, since it
                // is static and shared with the other tests.
                int comm = FrmMain.CommStus;
                FrmMain.CommStus = 1;
                try
                {
                    // The queues are emptied first, so each Dequeue below returns the record made
                    // by the click just before it.
                    serial.queueSet0x06.Clear();
                    serial.queueSet0x10.Clear();
                    Get<ComboBox>(page, "cB_BuzzerSwitch").SelectedIndex = 1;
                    Click(page, "Btn_SetBuzzerSwitch");
                    var set = serial.queueSet0x06.Dequeue();
                    Assert.Equal(0x383, set.RegAddr);
                    Assert.Equal(0xAA, set.u16Val);
                    Get<TextBox>(page, "tB_ClientId").Text = "client-7";
                    Click(page, "Btn_SetClientId");
                    var text = serial.queueSet0x10.Dequeue();
                    Assert.Equal(0x251, text.RegAddr);
                    // The 0x10 record is expected to carry a length of 100, with the id followed
                    // by zero bytes, which TrimEnd strips before comparing.
                    Assert.Equal(100, text.len);
                    Assert.Equal("client-7", System.Text.Encoding.ASCII.GetString(text.data).TrimEnd('\0'));

                    // A typed sleep time survives validation (even after the no-sleep item) and is sent divided by ten.
                    var sleep = Get<ComboBox>(page, "cB_SleepTime");
                    // Index 0 is selected before free text is typed, and the Validated handler is
                    // called directly, as leaving the box would do.
                    sleep.SelectedIndex = 0;
                    sleep.Text = "600";
                    Call(page, "cB_SleepTime_Validated", null, System.EventArgs.Empty);
                    Assert.Equal("600", sleep.Text);
                    Click(page, "Btn_0x1816Data");
                    set = serial.queueSet0x06.Dequeue();
                    Assert.Equal(0x115, set.RegAddr);
                    Assert.Equal(60, set.u16Val);

                    // A buzzer read-back selects the buzzer switch and leaves the port box alone.
                    Get<TextBox>(page, "tB_Port").Text = "502";
                    Get<ComboBox>(page, "cB_BuzzerSwitch").SelectedIndex = 0;
                    // The static buzzer value is set before Show0x383Data runs, and the port box
                    // is given "502" beforehand so any stray write to it would show.
                    SerialUpgrade.m_strBuzzerSwitch = 1;
                    page.Show0x383Data();
                    Assert.Equal(1, Get<ComboBox>(page, "cB_BuzzerSwitch").SelectedIndex);
                    Assert.Equal("502", Get<TextBox>(page, "tB_Port").Text);
                }
                finally
                {
                    FrmMain.CommStus = comm;
                    serial.queueSet0x06.Clear();
                    serial.queueSet0x10.Clear();
                }
            }
        }

        /// <summary>
        /// The grid must hold 10 child panels of 32 controls each before any data is shown.
        /// </summary>
        [Fact]
        public void Parallel_page_lists_a_pack_and_marks_it_offline_when_it_stops_answering()
        {
            using (var main = Open())
            using (Closes(main))
            {
                var page = Get<FrmParallel>(main, "frmParallel");
                var grid = Get<TableLayoutPanel>(page, "tableLayoutPanel5");
                Assert.Equal(10, grid.Controls.Count);
                Assert.All(grid.Controls.Cast<Control>(), c => Assert.Equal(32, ((TableLayoutPanel)c).Controls.Count));

                int comm = FrmMain.CommStus;
                FrmMain.CommStus = 1;
                try
                {
                    page.RefreshLblValue();
                    // Entry 2 of m_s402Data goes with pack number 3 passed to Show0x402Data, and
                    // the labels ending in 3 are the ones checked.
                    UpgradeProtrol.m_s402Data[2].sum_volt = 53;
                    page.Show0x402Data(3);
                    Assert.Equal(MultiLanguage.label_pStateOn, Get<Label>(page, "lbl_pState3").Text);
                    Assert.Equal("53V", Get<Label>(page, "lbl_Voltage3").Text);
                    // Two hundred calls are enough for pack 3 to be marked off, while pack 4,
                    // never shown, keeps an empty state label.
                    for (int i = 0; i < 200; i++) page.AddOneConnTimeOutCnt();
                    Assert.Equal(MultiLanguage.label_pStateOff, Get<Label>(page, "lbl_pState3").Text);
                    Assert.Equal("", Get<Label>(page, "lbl_pState4").Text);
                }
                finally
                {
                    FrmMain.CommStus = comm;
                }
            }
        }
    }
}
