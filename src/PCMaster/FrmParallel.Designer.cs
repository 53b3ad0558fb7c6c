using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        // Column panels of the grid (tableLayoutPanel6..15) and the prefix and number format of their 32 labels (row = board - 1).
        private static readonly string[,] gridColumns =
        {
            { "label_Bms", "00" }, { "lbl_pState", "0" }, { "lbl_Life", "0" }, { "lbl_Voltage", "0" }, { "lbl_Current", "0" },
            { "lbl_SOC", "0" }, { "lbl_CMOSstatus", "0" }, { "lbl_DMOSstatus", "0" }, { "lbl_ErrorCodeByte", "0" }, { "lbl_ErrorCodeBit", "0" },
        };
        private static readonly float[] gridWidths = { 6F, 8F, 8F, 10F, 10F, 8F, 8F, 8F, 17F, 17F };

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
            this.components = new System.ComponentModel.Container();
            Font font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1 = new TabControl();
            this.tP_Summary = new TabPage();
            this.tP_BoardList = new TabPage();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.SuspendLayout();
            // tabControl1: owner-drawn tabs; the summary page is removed again by ShowTabByProduct
            this.tabControl1.Controls.Add(this.tP_Summary);
            this.tabControl1.Controls.Add(this.tP_BoardList);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = font;
            this.tabControl1.ItemSize = new Size(120, 30);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tP_Summary.Controls.Add(this.label1);
            this.tP_Summary.Name = "tP_Summary";
            this.tP_Summary.Text = "汇总";
            this.tP_Summary.BackColor = SystemColors.Window;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.tP_BoardList.Controls.Add(this.panel3);
            this.tP_BoardList.Name = "tP_BoardList";
            this.tP_BoardList.Text = "并机列表";
            this.tP_BoardList.BackColor = SystemColors.Window;
            // panel3 > tableLayoutPanel1: header row (panel1) over the scrolling grid (panel2)
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.tableLayoutPanel5);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            // Header: 8 captions, then the error code caption over its byte/bit halves
            this.tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 10;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.label_PackAddress = HeaderLabel("label_PackAddress", "地址");
            this.label_pState = HeaderLabel("label_pState", "状态");
            this.label_Life2 = HeaderLabel("label_Life2", "生命值");
            this.label_Voltage2 = HeaderLabel("label_Voltage2", "电压");
            this.label_Current2 = HeaderLabel("label_Current2", "电流");
            this.label_SOC2 = HeaderLabel("label_SOC2", "SOC");
            this.label_CMosState2 = HeaderLabel("label_CMosState2", "充电MOS");
            this.label_DMosState2 = HeaderLabel("label_DMosState2", "放电MOS");
            this.label_ErrorCode = HeaderLabel("label_ErrorCode", "故障码");
            this.label_ErrorCodeByte = HeaderLabel("label_ErrorCodeByte", "Byte1-4");
            this.label1_ErrorCodeBit = HeaderLabel("label1_ErrorCodeBit", "Byte5-8");
            Label[] header = { label_PackAddress, label_pState, label_Life2, label_Voltage2, label_Current2, label_SOC2, label_CMosState2, label_DMosState2 };
            for (int c = 0; c < 10; c++)
            {
                this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, gridWidths[c]));
                if (c < header.Length)
                {
                    this.tableLayoutPanel2.Controls.Add(header[c], c, 0);
                }
            }
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 8, 0);
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label_ErrorCode, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label_ErrorCodeByte, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label1_ErrorCodeBit, 1, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // Grid: tableLayoutPanel5 holds only the 10 column panels (SetBackColor casts each child);
            // each column panel holds its 32 labels directly (Label_Click takes the row from Parent).
            this.tableLayoutPanel5.ColumnCount = 10;
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Dock = DockStyle.Top;
            this.tableLayoutPanel5.Margin = new Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Size = new Size(1100, 32 * 30);
            for (int c = 0; c < 10; c++)
            {
                TableLayoutPanel column = new TableLayoutPanel();
                SetField("tableLayoutPanel" + (c + 6), column);
                column.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                column.ColumnCount = 1;
                column.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                column.Dock = DockStyle.Fill;
                column.Margin = new Padding(0);
                column.Name = "tableLayoutPanel" + (c + 6);
                column.RowCount = 32;
                for (int r = 0; r < 32; r++)
                {
                    column.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 32));
                    Label label = new Label();
                    label.Name = gridColumns[c, 0] + (r + 1).ToString(gridColumns[c, 1]);
                    SetField(label.Name, label);
                    label.Dock = DockStyle.Fill;
                    label.Font = font;
                    label.Margin = new Padding(0);
                    label.Text = c == 0 ? (r + 1).ToString() : "";
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    column.Controls.Add(label, 0, r);
                }
                this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, gridWidths[c]));
                this.tableLayoutPanel5.Controls.Add(column, c, 0);
            }
            // FrmParallel
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1106, 600);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmParallel";
            this.Text = "FrmParallel";
            this.Load += new System.EventHandler(this.FrmParallel_Load);
            this.Resize += new System.EventHandler(this.FrmParallel_Resize);
            this.ResumeLayout(false);
        }

        private Label HeaderLabel(string name, string text)
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label.Margin = new Padding(0);
            label.Name = name;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        // The grid's 10 column panels and 320 labels are fields named by column and board number.
        private void SetField(string name, Control control)
        {
            GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, control);
        }
    }
}
