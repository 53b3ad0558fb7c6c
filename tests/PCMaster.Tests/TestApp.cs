using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCMaster;

namespace PCMaster.Tests
{
    /// <summary>Reflection, message pumping and the end of a FrmMain, shared by the PCMaster tests.</summary>
    internal static class TestApp
    {
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Handles what is already queued, then waits up to ms for done. A form's first layout alone
        /// (a thousand window moves) takes seconds on a busy machine: it does not count against ms.
        /// </summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            Application.DoEvents();
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Close() runs FrmMain_FormClosed (stops the receive and CAN threads, the poll timer and the
        /// logger), which Dispose() alone skips. The comm forms are separate windows whose timer1
        /// runs GC.Collect every 100 ms. Link states are static and an open saved ConnectType 1/2
        /// to CommSet.INI: the next FrmMain in this process starts unconnected (unless keepAutoConnect).
        /// The page state is static too, and the page a test left shown decides which blocks the next
        /// FrmMain polls. A logger closed while connected leaves the static Newfile set: the next
        /// FrmMain would append to this one's CSV file. Mono disposes neither the menu drop-downs (windows of their own) nor
        /// the owned message box; the CAN form, the static set guide's QuickSet handlers and
        /// PostMessage's window cache outlive FrmMain too. Each would keep every closed FrmMain alive,
        /// and the comm forms' GC.Collect every 100 ms grows slower with the heap until the UI thread
        /// does little else.
        /// </summary>
        public static void Quit(FrmMain main, bool keepAutoConnect = false)
        {
            foreach (Form owned in main.OwnedForms)
                owned.Dispose();
            main.FrmCommSet?.m_CanCommSetFrm?.Dispose();
            if (!main.IsDisposed)
                main.Close();
            main.FrmUdpCommSet?.Dispose();
            main.FrmBtCommSet?.Dispose();
            main.FrmCommSet?.Dispose();
            main.Dispose();
            foreach (FieldInfo f in typeof(FrmMain).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                (f.GetValue(main) as ToolStripMenuItem)?.DropDown.Dispose();
            object guide = typeof(FrmMain).GetField("frmSetGuide", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            typeof(FrmSetGuide).GetField("QuickSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(guide, null);
            var targets = (System.Collections.IDictionary)typeof(Win32API).GetField("targets", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            lock (targets)
                targets.Clear();
            FrmMain.CommStus = 0;
            FrmMain.CommBtStus = 0;
            FrmMain.CommUdpStus = 0;
            FrmMain.Newfile = 0;
            FrmMain.SetColumnHead = 0;
            FrmMain.CurrentPage = 0;
            FrmMain.ParamManageTag = 0;
            FrmMain.parallel_mode = false;
            FrmMain.actionSourcePage = 0;
            if (!keepAutoConnect)
                PCMaster.Common.IniFile.WriteValue(".\\CommSet.INI", "CommConnect", "ConnectType", "0");
        }

        /// <summary>For a second using line: <c>using (var main = ...) using (Closes(main)) { ... }</c>.</summary>
        public static IDisposable Closes(FrmMain main, bool keepAutoConnect = false)
        {
            return new Closer { Main = main, Keep = keepAutoConnect };
        }

        private sealed class Closer : IDisposable
        {
            public FrmMain Main;
            public bool Keep;

            public void Dispose()
            {
                Quit(Main, Keep);
            }
        }
    }

    /// <summary>
    /// A test fixture's private stand-in processes (stubs/BmsDevice, socat), killed when the
    /// fixture ends. Ports are free ones and files carry this process's id, so runs at the same
    /// time on one machine do not meet.
    /// </summary>
    public abstract class StandIn : IDisposable
    {
        public static readonly int Id = Process.GetCurrentProcess().Id;
        private readonly List<Process> m_processes = new List<Process>();

        public static int FreePort()
        {
            using (var socket = new System.Net.Sockets.UdpClient(0))
                return ((System.Net.IPEndPoint)socket.Client.LocalEndPoint).Port;
        }

        public static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + "-" + Id);
        }

        protected Process Start(string file, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
            m_processes.Add(p);
            return p;
        }

        /// <summary>Starts BmsDevice with the given environment and waits (at most a minute) for its line containing ready.</summary>
        protected void StartDevice(string ready, params string[] env)
        {
            string root = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "BmsDevice")))
                root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
            string dir = Path.Combine(root, "stubs", "BmsDevice");
            string dll = Path.Combine(dir, "bin", "Debug", "net10.0", "BmsDevice.dll");
            if (!File.Exists(dll))
                Process.Start(new ProcessStartInfo("dotnet", "build \"" + dir + "\"") { UseShellExecute = false }).WaitForExit(120000);
            var start = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["BMS_REGS"] = Path.Combine(dir, "registers.txt");
            for (int i = 0; i < env.Length; i += 2)
                start.EnvironmentVariables[env[i]] = env[i + 1];
            Process device = Process.Start(start);
            m_processes.Add(device);
            var started = System.Threading.Tasks.Task.Run(() =>
            {
                string line;
                while ((line = device.StandardOutput.ReadLine()) != null && !line.Contains(ready)) { }
                return line != null;
            });
            if (!started.Wait(60000) || !started.Result)
            {
                Dispose();
                throw new TimeoutException("BmsDevice did not report \"" + ready + "\"");
            }
            device.StandardOutput.ReadToEndAsync();
        }

        public void Dispose()
        {
            foreach (Process p in m_processes)
            {
                try
                {
                    p.Kill();
                    p.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                    // already ended
                }
            }
        }
    }
}
