using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PCMaster
{
    // A window that takes messages posted by Win32API.PostMessage (FrmMain forwards them to its DefWndProc).
    public interface IPostMessageTarget
    {
        void OnPostedMessage(Message m);
    }

    // PostMessage in managed code, so it works under Mono too (no user32.dll there): the message is
    // queued to the UI thread of the window that owns hWnd and handed to that window's DefWndProc.
    public static partial class Win32API
    {
        private static readonly Dictionary<IntPtr, Control> targets = new Dictionary<IntPtr, Control>();

        public static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control c;
            lock (targets)
            {
                if (!targets.TryGetValue(hWnd, out c) || c.IsDisposed)
                {
                    c = Control.FromHandle(hWnd);
                    if (c == null)
                        return false;
                    targets[hWnd] = c;
                }
            }
            IPostMessageTarget target = c as IPostMessageTarget;
            if (target == null || c.IsDisposed || !c.IsHandleCreated)
                return false;
            Message m = Message.Create(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam);
            try
            {
                c.BeginInvoke((Action)(() => target.OnPostedMessage(m)));
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            return true;
        }
    }
}
