using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmBalance
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button Btn_ReadAll;
        private Button Btn_LoadFileDialog;
        private Button Btn_SaveFileDialog;
        private Label lbl_Result;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;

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
            this.tableLayoutPanel1 = PageRows.NewTable("tableLayoutPanel1", 15F, 15F, 15F, 55F);
            this.Btn_ReadAll = PageRows.NewButton("Btn_ReadAll", new System.EventHandler(this.Btn_ReadAll_Click));
            this.Btn_LoadFileDialog = PageRows.NewButton("Btn_LoadFileDialog", new System.EventHandler(this.Btn_LoadFileDialog_Click));
            this.Btn_SaveFileDialog = PageRows.NewButton("Btn_SaveFileDialog", new System.EventHandler(this.Btn_SaveFileDialog_Click));
            this.lbl_Result = PageRows.NewLabel("lbl_Result", string.Empty);
            this.tableLayoutPanel2 = PageRows.NewTable("tableLayoutPanel2", 30F, 25F, 25F, 20F);
            this.tableLayoutPanel3 = PageRows.NewTable("tableLayoutPanel3", 30F, 70F);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1: read, load file, save file, last result
            // 
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.Btn_ReadAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_LoadFileDialog, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_SaveFileDialog, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Result, 3, 0);
            // 
            // tableLayoutPanel2: balance parameters (label / read value / input / set button)
            // 
            PageRows.AddRows(this.tableLayoutPanel2, RowTexts, 0, Items.Length, values, inputs, new System.EventHandler(this.Btn_Set_Click));
            // 
            // tableLayoutPanel3: live balance state
            // 
            PageRows.AddRows(this.tableLayoutPanel3, RowTexts, Items.Length, RowTexts.GetLength(0), values, null, null);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // FrmBalance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmBalance";
            this.Text = "FrmBalance";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
