using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmOcvManage
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button Btn_ReadAll;
        private Button Btn_SetAll;
        private TableLayoutPanel tableLayoutPanel2;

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
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = PageRows.NewTable("tableLayoutPanel1", 20F, 20F, 60F);
            this.Btn_ReadAll = PageRows.NewButton("Btn_ReadAll", new System.EventHandler(this.Btn_ReadAll_Click));
            this.Btn_SetAll = PageRows.NewButton("Btn_SetAll", new System.EventHandler(this.Btn_SetAll_Click));
            this.tableLayoutPanel2 = PageRows.NewTable("tableLayoutPanel2", 30F, 25F, 25F, 20F);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1: read / write the whole table
            // 
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.Btn_ReadAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_SetAll, 1, 0);
            // 
            // tableLayoutPanel2: switch + 21 OCV points (label / read value / input), no per-row button
            // 
            PageRows.AddRows(this.tableLayoutPanel2, RowTexts, 0, RowTexts.GetLength(0), values, null, null);
            for (int i = 0; i < RowTexts.GetLength(0); i++)
            {
                var tb = new TextBox { Name = "tB_" + RowTexts[i, 0], Dock = DockStyle.Fill, Font = PageRows.RowFont };
                inputs[RowTexts[i, 0]] = tb;
                this.tableLayoutPanel2.Controls.Add(tb, 2, i);
            }
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // FrmOcvManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmOcvManage";
            this.Text = "FrmOcvManage";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
