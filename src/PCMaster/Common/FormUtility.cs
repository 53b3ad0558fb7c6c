using System.Windows.Forms;

namespace PCMaster.Common
{
    // Pages are Forms shown inside FrmMain's panel.
    public static partial class FormUtility
    {
        // Embeds the form once (borderless, filling the panel) and shows it on top.
        public static void InitPanelForm(Panel panel, Form form)
        {
            if (!panel.Controls.Contains(form))
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                panel.Controls.Add(form);
            }
            form.Show();
            form.BringToFront();
        }

        // Shows this page and hides the other pages of the panel.
        public static void ShowForm(Panel panel, Form form)
        {
            foreach (Control c in panel.Controls)
            {
                if (c != form && c is Form)
                    c.Hide();
            }
            form.Show();
            form.BringToFront();
        }
    }
}
