/*
 * Checks of the main window and its helpers. FrmMain's private handlers are invoked by reflection
 * to test the login gate, language and product menus, and the energy-storage type across page and
 * language switches. A plain form stands in for FrmMain in the language-loading test. Other tests
 * cover the INI reader and writer, the Modbus CRC, the C-style formatter and PostMessage delivery,
 * with no main window. The FrmMain collection runs these tests one at a time with the other
 * classes that share FrmMain's static state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCMaster;
using PCMaster.Common;
using PCMaster.Properties;
using Xunit;

namespace PCMaster.Tests
{
    [Collection("FrmMain")]
    public class ShellTests
    {
        /// <summary>
        /// Finds public and non-public instance fields. It throws if the name is absent, because
        /// GetField then returns null.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static void Click(FrmMain main, string handler)
        {
            // Event handlers are called with a null sender and EventArgs.Empty, as the page
            // buttons' own handlers are in the other test classes.
            typeof(FrmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void LoginGateHoldsOnEveryPageSwitch()
        {
            // With authentication failed and auto login off, the gated page buttons 3, 4, 5, 6, 8
            // and 9 stay hidden after each switch, and page 7 stays visible.
            UpgradeProtrol.AuthResult = false;
            Settings.Default.DefaultAutoLogin = 0;
            using (FrmMain main = new FrmMain())
            using (TestApp.Closes(main))
            {
                main.Show();
                foreach (string page in new[] { "buttonPage2_Click", "buttonPage7_Click", "buttonPage1_Click" })
                {
                    Click(main, page);
                    foreach (int n in new[] { 3, 4, 5, 6, 8, 9 })
                        Assert.False(Get<Button>(main, "buttonPage" + n).Visible);
                    Assert.True(Get<Button>(main, "buttonPage7").Visible);
                }
            }
        }

        [Fact]
        public void EnglishParameterCaptionsExportAndLoadBack()
        {
            using (FrmMain main = new FrmMain())
            using (TestApp.Closes(main))
            {
                main.Show();
                try
                {
                    // English is chosen before the page is shown, so the captions read below are
                    // the English ones.
                    Click(main, "englishToolStripMenuItem_Click");
                    Click(main, "buttonPage4_Click");
                    FrmParameter page = Get<FrmParameter>(main, "frmParameter");
                    Assert.Equal("Cell Over Voltage", Get<Label>(page, "label_ParamTip01").Text);
                    Get<TextBox>(page, "tB_CellOV_OneValue").Text = "3611";
                    PCMaster.Common.FileDialog.strPackFile = string.Empty;
                    page.WriteParamToString();
                    // The exported line pairs the English caption of the cell over-voltage level 1
                    // value with the entered 3611.
                    Assert.Contains("OCVAlarm level 1:3611", PCMaster.Common.FileDialog.strPackFile);
                    page.ClearParameterSetData();
                    // strPackFile is not reset after the export, so this import reads the text
                    // written above.
                    page.ReadStringToParam();
                    Assert.Equal("3611", Get<TextBox>(page, "tB_CellOV_OneValue").Text);
                }
                finally
                {
                    // Switching back to Chinese sits in finally. The language setting is saved,
                    // and later FrmMain instances would otherwise start in English.
                    Click(main, "chineseToolStripMenuItem_Click");
                }
                // The label is fetched again after the switch and must carry the Chinese caption
                // once more.
                Assert.Equal("单体电压过高", Get<Label>(Get<FrmParameter>(main, "frmParameter"), "label_ParamTip01").Text);
            }
        }

        [Fact]
        public void ProductMenuIsSavedAndShowsItsMonitorRows()
        {
            using (FrmMain main = new FrmMain())
            using (TestApp.Closes(main))
            {
                main.Show();
                // Controls.Find searches nested controls, since label_ModuleSn is not a direct
                // child of the monitor page.
                Control moduleSn = Get<FrmDataMonitor>(main, "frmDataMonitor").Controls.Find("label_ModuleSn", true)[0];
                Click(main, "toolStripMenu_QDB_Click");
                Assert.True(moduleSn.Visible);
                // Reload rereads the stored settings, so the check passes only if the menu handler
                // saved the product and did not just keep it in memory.
                Settings.Default.Reload();
                Assert.Equal("QDB", Settings.Default.DefaultProduct);
                Click(main, "toolStripMenu_DL_Click");
                Assert.False(moduleSn.Visible);
                Assert.Equal("DL", Settings.Default.DefaultProduct);
            }
        }

        [Fact]
        public void EnergyStorageTypeStaysOverPageAndLanguageSwitch()
        {
            string saved = Settings.Default.DefaultMode;
            using (FrmMain main = new FrmMain())
            using (TestApp.Closes(main))
            {
                main.Show();
                try
                {
                    // The menu item selects the energy-storage type. The type must still be
                    // BMS_TYPE_01 after a page switch and after a language reload.
                    Click(main, "eNBMSToolStripMenuItem1_Click");
                    Click(main, "buttonPage2_Click");
                    Assert.Equal(FrmMain.BMS_TYPE_01, FrmMain.m_bmsType);
                    Click(main, "englishToolStripMenuItem_Click");
                    Assert.Equal(FrmMain.BMS_TYPE_01, FrmMain.m_bmsType);
                }
                finally
                {
                    Click(main, "chineseToolStripMenuItem_Click");
                    // The saved mode string is written back both as the default mode and as
                    // FrmMain's static type.
                    MultiLanguage.SetDefaultMode(saved);
                    FrmMain.m_bmsType = saved;
                }
            }
        }

        [Fact]
        public void LanguageSwitchRelocalisesAndIsSaved()
        {
            // A bare form named FrmMain, holding one button and one menu item named as in FrmMain,
            // lets LoadLanguage run without building the full main window.
            using (Form form = new Form { Name = "FrmMain" })
            {
                Button page1 = new Button { Name = "buttonPage1", Text = "Data Monitoring" };
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem comm = new ToolStripMenuItem("Comm Setting") { Name = "menu_comset" };
                // The comm item sits inside a drop-down, so the check also covers menu items below
                // the top level.
                menu.Items.Add(new ToolStripMenuItem("x", null, comm));
                form.Controls.Add(page1);
                form.Controls.Add(menu);

                MultiLanguage.SetDefaultLanguage("zh-CN");
                MultiLanguage.LoadLanguage(form, typeof(FrmMain));
                Assert.Equal("数据监控", page1.Text);
                Assert.Equal("通信设置", comm.Text);

                MultiLanguage.SetDefaultLanguage("en-US");
                MultiLanguage.LoadLanguage(form, typeof(FrmMain));
                Assert.Equal("Data Monitoring", page1.Text);
                // After Reload, en-US must come from the saved settings. The last call restores
                // zh-CN for the tests that follow.
                Settings.Default.Reload();
                Assert.Equal("en-US", Settings.Default.DefaultLanguage);
                MultiLanguage.SetDefaultLanguage("zh-CN");
            }
        }

        [Fact]
        public void ShippedCommSetIniRoundTrips()
        {
            // The shipped file is copied into a fresh folder, so the writes below never touch the
            // copy next to the test binaries.
            string dir = Path.Combine(Path.GetTempPath(), "pcm-ini-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "CommSet.INI");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommSet.INI"), ini);
            string[][] keys =
            {
                new[] { "CommConnect", "ConnectType" }, new[] { "Serial", "SerialNo" }, new[] { "Serial", "Parity" },
                new[] { "Serial", "BaudRate" }, new[] { "Can", "DevType" }, new[] { "Can", "DevIndex" },
                new[] { "Can", "Channel" }, new[] { "Can", "BoudRate" }, new[] { "Udp", "LocalIp" },
                new[] { "Udp", "LocalPort" }, new[] { "Udp", "RemotePort" },
            };
            // int.Parse throws on a missing or non-numeric value, so every listed key must hold a
            // number.
            foreach (string[] k in keys)
                int.Parse(IniFile.ReadValue(ini, k[0], k[1]));
            Assert.Equal("0", IniFile.ReadValue(ini, "CommConnect", "ConnectType"));
            Assert.Equal("127.0.0.1", IniFile.ReadValue(ini, "Udp", "RemoteIp"));

            // One existing key is overwritten and a new section is added. The neighbouring Channel
            // must keep 0, and an absent key must read as an empty string.
            IniFile.WriteValue(ini, "Can", "BoudRate", "3");
            IniFile.WriteValue(ini, "Extra", "Key", "v");
            Assert.Equal("3", IniFile.ReadValue(ini, "Can", "BoudRate"));
            Assert.Equal("0", IniFile.ReadValue(ini, "Can", "Channel"));
            Assert.Equal("v", IniFile.ReadValue(ini, "Extra", "Key"));
            Assert.Equal("", IniFile.ReadValue(ini, "Serial", "Missing"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ToModbusGivesCrcLowByteFirst()
        {
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A };
            // The six-byte frame reads ten holding registers from slave 1. Its Modbus CRC-16 must
            // come back with the low byte 0xC5 before the high byte 0xCD.
            Assert.Equal(new byte[] { 0xC5, 0xCD }, PCMaster.Common.FileDialog.ToModbus(frame, frame.Length));
        }

        [Fact]
        public void SnprintfFormatsCSubset()
        {
            // Each argument is a uint. Per the expected text, -5 passed as unchecked uint prints
            // as -5 under %d, 255 prints as ff under %x, 0xABCD prints as 0000ABCD under %s, and
            // %% prints one percent sign.
            Assert.Equal("v=0012 -5 ff 0000ABCD 100%", CFormat.Snprintf("v=%04u %d %x %s %u%%", new uint[] { 12, unchecked((uint)-5), 255, 0xABCD, 100 }));
        }

        private class TargetForm : Form, IPostMessageTarget
        {
            public int Got;
            public int WParam;

            /// <summary>
            /// A message handed over through IPostMessageTarget goes to DefWndProc, the same
            /// override the window's own messages reach.
            /// </summary>
            public void OnPostedMessage(Message m)
            {
                DefWndProc(ref m);
            }

            protected override void DefWndProc(ref Message m)
            {
                // Only message 0x0459 is recorded. Got stays 0 until it arrives, and every other
                // message passes straight to the base class.
                if (m.Msg == 0x0459)
                {
                    Got = Thread.CurrentThread.ManagedThreadId;
                    WParam = (int)m.WParam;
                }
                base.DefWndProc(ref m);
            }
        }

        [Fact]
        public void PostMessageReachesDefWndProcOnUiThread()
        {
            using (TargetForm form = new TargetForm())
            {
                // Reading Handle creates the window on the test thread, which is the thread
                // expected to receive the message.
                IntPtr handle = form.Handle;
                Thread sender = new Thread(() => Win32API.PostMessage(handle, 0x0459, 7, 1));
                sender.Start();
                sender.Join();
                Stopwatch sw = Stopwatch.StartNew();
                // The message is handled only when this thread pumps. The loop runs DoEvents for
                // at most five seconds.
                while (form.Got == 0 && sw.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // The message must be handled on the thread that created the window, with the
                // wParam 7 the sender posted.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, form.Got);
                Assert.Equal(7, form.WParam);
            }
        }
    }
}
