using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmDataMonitor
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label_BoardNum;
        private ComboBox cB_BoardNum;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label_CellVolt;
        private TableLayoutPanel tableLayoutPanel_Cell;
        private Label label_CellTemp;
        private TableLayoutPanel tableLayoutPanel_Temp;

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
            this.tableLayoutPanel1 = PageRows.NewTable("tableLayoutPanel1", 35F, 65F);
            this.label_BoardNum = PageRows.NewLabel("label_BoardNum", "Battery No.");
            this.cB_BoardNum = new ComboBox();
            this.tableLayoutPanel2 = PageRows.NewTable("tableLayoutPanel2", 35F, 65F);
            this.label_CellVolt = PageRows.NewLabel("label_CellVolt", "Cell Voltage");
            this.tableLayoutPanel_Cell = PageRows.NewTable("tableLayoutPanel_Cell", 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F);
            this.label_CellTemp = PageRows.NewLabel("label_CellTemp", "Cell Temperature");
            this.tableLayoutPanel_Temp = PageRows.NewTable("tableLayoutPanel_Temp", 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cB_BoardNum
            // 
            this.cB_BoardNum.Name = "cB_BoardNum";
            this.cB_BoardNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cB_BoardNum.Font = PageRows.RowFont;
            this.cB_BoardNum.Width = 120;
            for (int i = 1; i <= UpgradeProtrol.BoardMaxNumber; i++)
                this.cB_BoardNum.Items.Add(i.ToString());
            this.cB_BoardNum.SelectedIndexChanged += new System.EventHandler(this.cB_BoardNum_SelectedIndexChanged);
            // 
            // tableLayoutPanel1: board choice
            // 
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, PageRows.RowHeight + 4));
            this.tableLayoutPanel1.Controls.Add(this.label_BoardNum, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cB_BoardNum, 1, 0);
            // 
            // tableLayoutPanel2: one label/value row per item of RowTexts
            // 
            PageRows.AddRows(this.tableLayoutPanel2, RowTexts, 0, RowTexts.GetLength(0) - 3, values, null, null);
            // 
            // tableLayoutPanel_Cell / tableLayoutPanel_Temp: 6 x 8 cell voltages, 2 x 8 temperatures
            // 
            this.label_CellVolt.Dock = DockStyle.Top;
            this.label_CellVolt.Height = PageRows.RowHeight;
            this.label_CellTemp.Dock = DockStyle.Top;
            this.label_CellTemp.Height = PageRows.RowHeight;
            AddGrid(this.tableLayoutPanel_Cell, "lbl_CellV", cellVolt);
            AddGrid(this.tableLayoutPanel_Temp, "lbl_CellT", cellTemp);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.tableLayoutPanel_Temp);
            this.panel1.Controls.Add(this.label_CellTemp);
            this.panel1.Controls.Add(this.tableLayoutPanel_Cell);
            this.panel1.Controls.Add(this.label_CellVolt);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // FrmDataMonitor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmDataMonitor";
            this.Text = "FrmDataMonitor";
            this.Load += new System.EventHandler(this.FrmDataMonitor_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void AddGrid(TableLayoutPanel t, string prefix, Label[] labels)
        {
            t.RowCount = labels.Length / 8;
            for (int r = 0; r < t.RowCount; r++)
                t.RowStyles.Add(new RowStyle(SizeType.Absolute, PageRows.RowHeight));
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i] = PageRows.NewLabel(prefix + (i + 1), string.Empty);
                t.Controls.Add(labels[i], i % 8, i / 8);
            }
        }
    }
}
