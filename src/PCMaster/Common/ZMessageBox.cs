/*
 * Keeps one lazily built modeless Form for each owner and hides it instead of closing it, so later
 * messages reuse it. Each call moves to the owner's UI thread, replaces the caption and text,
 * centres the box on the owner again, and shows it or brings it to the front.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster.Common
{
    // Non-blocking message box centred on its owner; a new message replaces the one shown.
    public partial class ZMessageBox
    {
        private readonly Form owner;
        private Form box;
        private Label text;

        public ZMessageBox(Form owner)
        {
            this.owner = owner;
        }

        public void ShowMessage(string caption, string message)
        {
            // Calls from other threads are posted asynchronously and return before the box is
            // updated.
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke((Action)(() => ShowMessage(caption, message)));
                return;
            }
            // The box is built again only after it has been disposed.
            if (box == null || box.IsDisposed)
            {
                box = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    StartPosition = FormStartPosition.Manual,
                    ShowInTaskbar = false,
                    MinimizeBox = false,
                    MaximizeBox = false,
                    ClientSize = new Size(360, 140),
                    BackColor = Color.White,
                };
                text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft YaHei", 10.5F) };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 32 };
                ok.Click += (s, e) => box.Hide();
                box.Controls.Add(text);
                box.Controls.Add(ok);
                // A user close is turned into Hide so the instance stays alive; other close
                // reasons go ahead.
                box.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; box.Hide(); } };
            }
            box.Text = caption;
            text.Text = message;
            // Example: owner Left 100 and Width 1000 with a box Width of 370 gives a box Left of
            // 415.
            box.Location = new Point(owner.Left + (owner.Width - box.Width) / 2, owner.Top + (owner.Height - box.Height) / 2);
            if (!box.Visible)
                box.Show(owner);
            box.BringToFront();
        }
    }
}
