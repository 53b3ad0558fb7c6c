using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmSetGuide
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Label label_Title;
        private Label label_PcbType;
        private ComboBox cB_PcbType;
        private Label label_BmsType;
        private ComboBox cB_BmsType;
        private Label label_BatType;
        private ComboBox cB_BatType;
        private Label label_BatNum;
        private TextBox tB_BatNum;
        private Label label_RatedCurrent;
        private ComboBox cB_RatedCurrent;
        private Button Btn_OK;
        private Button Btn_Cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = PageRows.NewTable("tableLayoutPanel1", 45F, 55F);
            this.label_Title = PageRows.NewLabel("label_Title", "Restore default parameters");
            this.label_PcbType = PageRows.NewLabel("label_PcbType", "Board Type");
            this.cB_PcbType = NewCombo("cB_PcbType", "TK", "TM", "TS", "TH", "L2", "L3", "Q3", "Q4");
            this.label_BmsType = PageRows.NewLabel("label_BmsType", "BMS Type");
            this.cB_BmsType = NewCombo("cB_BmsType", "BMS_TYPE_01", "BMS_TYPE_02");
            this.label_BatType = PageRows.NewLabel("label_BatType", "Battery Type");
            this.cB_BatType = NewCombo("cB_BatType", "LFP", "NCM", "LTO");
            this.label_BatNum = PageRows.NewLabel("label_BatNum", "Cell Count");
            this.tB_BatNum = new TextBox();
            this.label_RatedCurrent = PageRows.NewLabel("label_RatedCurrent", "Rated Current (A)");
            this.cB_RatedCurrent = NewCombo("cB_RatedCurrent", "100", "120", "150", "200", "300");
            this.Btn_OK = PageRows.NewButton("Btn_OK", new System.EventHandler(this.Btn_OK_Click));
            this.Btn_Cancel = PageRows.NewButton("Btn_Cancel", new System.EventHandler(this.Btn_Cancel_Click));
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tB_BatNum
            // 
            this.tB_BatNum.Name = "tB_BatNum";
            this.tB_BatNum.Dock = DockStyle.Fill;
            this.tB_BatNum.Font = PageRows.RowFont;
            this.tB_BatNum.Text = "16";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.RowCount = 7;
            for (int i = 0; i < 7; i++)
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Controls.Add(this.label_Title, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.label_Title, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_PcbType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cB_PcbType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_BmsType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cB_BmsType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_BatType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cB_BatType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_BatNum, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tB_BatNum, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_RatedCurrent, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cB_RatedCurrent, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.Btn_OK, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Cancel, 1, 6);
            // 
            // FrmSetGuide
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 262);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Name = "FrmSetGuide";
            this.Text = "FrmSetGuide";
            this.FormClosing += new FormClosingEventHandler(this.FrmSetGuide_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static ComboBox NewCombo(string name, params string[] items)
        {
            var c = new ComboBox { Name = name, Dock = DockStyle.Fill, Font = PageRows.RowFont, DropDownStyle = ComboBoxStyle.DropDownList };
            c.Items.AddRange(items);
            c.SelectedIndex = 0;
            return c;
        }
    }
}
