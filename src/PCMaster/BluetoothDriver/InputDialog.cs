using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// A small modal text prompt. Returns the entered text, or "" when cancelled.
    /// </summary>
    public static class InputDialog
    {
        public static string Show(string prompt, string title, string defaultValue, string lang)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = prompt, Location = new Point(12, 12), Size = new Size(360, 40) };
                TextBox textBox = new TextBox { Text = defaultValue ?? "", Location = new Point(12, 56), Size = new Size(360, 21) };
                Button ok = new Button { Text = lang == "en-US" ? "OK" : "确定", DialogResult = DialogResult.OK, Location = new Point(216, 90) };
                Button cancel = new Button { Text = lang == "en-US" ? "Cancel" : "取消", DialogResult = DialogResult.Cancel, Location = new Point(297, 90) };
                form.Text = title;
                form.ClientSize = new Size(384, 124);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? textBox.Text.Trim() : "";
            }
        }
    }
}
