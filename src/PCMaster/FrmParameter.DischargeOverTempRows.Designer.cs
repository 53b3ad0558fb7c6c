using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ListView;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Rows stack every 28 px: 26-px height plus 2-px top margin.
        /// </summary>
        private void InitializeComponentPart11()
        {
            Btn_Set_OTC3.BackColor = System.Drawing.Color.Gold;
            Btn_Set_OTC3.Dock = DockStyle.Fill;
            Btn_Set_OTC3.FlatAppearance.BorderSize = 0;
            Btn_Set_OTC3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_OTC3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_OTC3.Location = new System.Drawing.Point(435, 2);
            Btn_Set_OTC3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_OTC3.Name = "Btn_Set_OTC3";
            Btn_Set_OTC3.Size = new System.Drawing.Size(72, 22);
            Btn_Set_OTC3.TabIndex = 1;
            Btn_Set_OTC3.Text = "设置";
            Btn_Set_OTC3.UseVisualStyleBackColor = false;
            Btn_Set_OTC3.Click += new System.EventHandler(Btn_Set_OTC3_Click);
            // 
            // tB_ChgOT_ThreeValue
            // 
            this.tB_ChgOT_ThreeValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_ChgOT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ChgOT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_ChgOT_ThreeValue.Location = new System.Drawing.Point(333, 2);
            this.tB_ChgOT_ThreeValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_ChgOT_ThreeValue.Multiline = true;
            this.tB_ChgOT_ThreeValue.Name = "tB_ChgOT_ThreeValue";
            this.tB_ChgOT_ThreeValue.Size = new System.Drawing.Size(96, 22);
            this.tB_ChgOT_ThreeValue.TabIndex = 6;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Dock = System.Windows.Forms.DockStyle.Fill;
            label28.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label28.Location = new System.Drawing.Point(285, 0);
            label28.Margin = new System.Windows.Forms.Padding(0);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(45, 26);
            label28.TabIndex = 2;
            label28.Text = "℃";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ChgOT_ThreeValue
            // 
            this.lbl_ChgOT_ThreeValue.AutoSize = true;
            this.lbl_ChgOT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ChgOT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ChgOT_ThreeValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_ChgOT_ThreeValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_ChgOT_ThreeValue.Name = "lbl_ChgOT_ThreeValue";
            this.lbl_ChgOT_ThreeValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_ChgOT_ThreeValue.TabIndex = 6;
            this.lbl_ChgOT_ThreeValue.Text = "3600";
            this.lbl_ChgOT_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_OTCT3
            // 
            this.tableLayoutPanel_OTCT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTCT3.ColumnCount = 5;
            this.tableLayoutPanel_OTCT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTCT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTCT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTCT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTCT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTCT3.Controls.Add(this.Btn_Set_OTCT3, 4, 0);
            this.tableLayoutPanel_OTCT3.Controls.Add(this.tB_ChgOT_ThreeTime, 3, 0);
            this.tableLayoutPanel_OTCT3.Controls.Add(this.label27, 2, 0);
            this.tableLayoutPanel_OTCT3.Controls.Add(this.label_ChgOT_ThreeTime, 0, 0);
            this.tableLayoutPanel_OTCT3.Controls.Add(this.lbl_ChgOT_ThreeTime, 1, 0);
            this.tableLayoutPanel_OTCT3.Location = new System.Drawing.Point(0, 818);
            this.tableLayoutPanel_OTCT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTCT3.Name = "tableLayoutPanel_OTCT3";
            this.tableLayoutPanel_OTCT3.RowCount = 1;
            this.tableLayoutPanel_OTCT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTCT3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTCT3.TabIndex = 14;
            // 
            // Btn_Set_OTCT3
            // 
            this.Btn_Set_OTCT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTCT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTCT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTCT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTCT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTCT3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTCT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTCT3.Name = "Btn_Set_OTCT3";
            this.Btn_Set_OTCT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTCT3.TabIndex = 1;
            this.Btn_Set_OTCT3.Text = "设置";
            this.Btn_Set_OTCT3.UseVisualStyleBackColor = false;
            this.Btn_Set_OTCT3.Click += new System.EventHandler(this.Btn_Set_OTCT3_Click);
            // 
            // tB_ChgOT_ThreeTime
            // 
            this.tB_ChgOT_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_ChgOT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ChgOT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_ChgOT_ThreeTime.Location = new System.Drawing.Point(333, 2);
            this.tB_ChgOT_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_ChgOT_ThreeTime.Multiline = true;
            this.tB_ChgOT_ThreeTime.Name = "tB_ChgOT_ThreeTime";
            this.tB_ChgOT_ThreeTime.Size = new System.Drawing.Size(96, 22);
            this.tB_ChgOT_ThreeTime.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(285, 0);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 26);
            this.label27.TabIndex = 2;
            this.label27.Text = "mS";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ChgOT_ThreeTime
            // 
            this.label_ChgOT_ThreeTime.AutoSize = true;
            this.label_ChgOT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ChgOT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChgOT_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_ChgOT_ThreeTime.Name = "label_ChgOT_ThreeTime";
            this.label_ChgOT_ThreeTime.Size = new System.Drawing.Size(198, 26);
            this.label_ChgOT_ThreeTime.TabIndex = 6;
            this.label_ChgOT_ThreeTime.Text = "充电高温三级延时";
            this.label_ChgOT_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ChgOT_ThreeTime
            // 
            this.lbl_ChgOT_ThreeTime.AutoSize = true;
            this.lbl_ChgOT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ChgOT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ChgOT_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_ChgOT_ThreeTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_ChgOT_ThreeTime.Name = "lbl_ChgOT_ThreeTime";
            this.lbl_ChgOT_ThreeTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_ChgOT_ThreeTime.TabIndex = 6;
            this.lbl_ChgOT_ThreeTime.Text = "3600";
            this.lbl_ChgOT_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_OTCR3
            // 
            this.tableLayoutPanel_OTCR3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTCR3.ColumnCount = 5;
            this.tableLayoutPanel_OTCR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTCR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTCR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTCR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTCR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTCR3.Controls.Add(this.lbl_ChgOT_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_OTCR3.Controls.Add(this.Btn_Set_OTCR3, 4, 0);
            this.tableLayoutPanel_OTCR3.Controls.Add(this.tB_ChgOT_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_OTCR3.Controls.Add(this.label24, 2, 0);
            this.tableLayoutPanel_OTCR3.Controls.Add(this.label_ChgOT_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_OTCR3.Location = new System.Drawing.Point(0, 846);
            this.tableLayoutPanel_OTCR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTCR3.Name = "tableLayoutPanel_OTCR3";
            this.tableLayoutPanel_OTCR3.RowCount = 1;
            this.tableLayoutPanel_OTCR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTCR3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTCR3.TabIndex = 14;
            // 
            // lbl_ChgOT_ThreeRestoreValue
            // 
            this.lbl_ChgOT_ThreeRestoreValue.AutoSize = true;
            this.lbl_ChgOT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ChgOT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ChgOT_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_ChgOT_ThreeRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_ChgOT_ThreeRestoreValue.Name = "lbl_ChgOT_ThreeRestoreValue";
            this.lbl_ChgOT_ThreeRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_ChgOT_ThreeRestoreValue.TabIndex = 8;
            this.lbl_ChgOT_ThreeRestoreValue.Text = "2000";
            this.lbl_ChgOT_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_OTCR3
            // 
            this.Btn_Set_OTCR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTCR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTCR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTCR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTCR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTCR3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTCR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTCR3.Name = "Btn_Set_OTCR3";
            this.Btn_Set_OTCR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTCR3.TabIndex = 1;
            this.Btn_Set_OTCR3.Text = "设置";
            this.Btn_Set_OTCR3.UseVisualStyleBackColor = false;
            this.Btn_Set_OTCR3.Click += new System.EventHandler(this.Btn_Set_OTCR3_Click);
            // 
            // tB_ChgOT_ThreeRestoreValue
            // 
            this.tB_ChgOT_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_ChgOT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ChgOT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_ChgOT_ThreeRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_ChgOT_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_ChgOT_ThreeRestoreValue.Multiline = true;
            this.tB_ChgOT_ThreeRestoreValue.Name = "tB_ChgOT_ThreeRestoreValue";
            this.tB_ChgOT_ThreeRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_ChgOT_ThreeRestoreValue.TabIndex = 6;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(285, 0);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 26);
            this.label24.TabIndex = 2;
            this.label24.Text = "℃";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ChgOT_ThreeRestoreValue
            // 
            this.label_ChgOT_ThreeRestoreValue.AutoSize = true;
            this.label_ChgOT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ChgOT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_ChgOT_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_ChgOT_ThreeRestoreValue.Name = "label_ChgOT_ThreeRestoreValue";
            this.label_ChgOT_ThreeRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_ChgOT_ThreeRestoreValue.TabIndex = 6;
            this.label_ChgOT_ThreeRestoreValue.Text = "充电高温三级恢复值";
            this.label_ChgOT_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_OTD_Tip
            // 
            this.tableLayoutPanel_OTD_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTD_Tip.ColumnCount = 5;
            this.tableLayoutPanel_OTD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_OTD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_OTD_Tip.Controls.Add(this.label_ParamTip09, 0, 0);
            this.tableLayoutPanel_OTD_Tip.Location = new System.Drawing.Point(0, 874);
            this.tableLayoutPanel_OTD_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTD_Tip.Name = "tableLayoutPanel_OTD_Tip";
            this.tableLayoutPanel_OTD_Tip.RowCount = 1;
            this.tableLayoutPanel_OTD_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTD_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_OTD_Tip.TabIndex = 8;
            this.label_ParamTip09.AutoSize = true;
            this.tableLayoutPanel_OTD_Tip.SetColumnSpan(this.label_ParamTip09, 5);
            this.label_ParamTip09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip09.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip09.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip09.Name = "label_ParamTip09";
            this.label_ParamTip09.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip09.TabIndex = 0;
            this.label_ParamTip09.Text = "放电高温";
            this.label_ParamTip09.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip09.Click += new System.EventHandler(this.label_ParamTip09_Click);
            // 
            // tableLayoutPanel_OTD1
            // 
            this.tableLayoutPanel_OTD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTD1.ColumnCount = 5;
            this.tableLayoutPanel_OTD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTD1.Controls.Add(this.Btn_Set_OTD1, 4, 0);
            this.tableLayoutPanel_OTD1.Controls.Add(this.tB_DisOT_OneValue, 3, 0);
            this.tableLayoutPanel_OTD1.Controls.Add(this.label117, 2, 0);
            this.tableLayoutPanel_OTD1.Controls.Add(this.lbl_DisOT_OneValue, 1, 0);
            this.tableLayoutPanel_OTD1.Controls.Add(this.label_DisOT_OneValue, 0, 0);
            this.tableLayoutPanel_OTD1.Location = new System.Drawing.Point(0, 910);
            this.tableLayoutPanel_OTD1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTD1.Name = "tableLayoutPanel_OTD1";
            this.tableLayoutPanel_OTD1.RowCount = 1;
            this.tableLayoutPanel_OTD1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTD1.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTD1.TabIndex = 8;
            // 
            // Btn_Set_OTD1
            // 
            this.Btn_Set_OTD1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTD1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTD1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTD1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTD1.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTD1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTD1.Name = "Btn_Set_OTD1";
            this.Btn_Set_OTD1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTD1.TabIndex = 0;
            this.Btn_Set_OTD1.Text = "设置";
            this.Btn_Set_OTD1.UseVisualStyleBackColor = false;
            this.Btn_Set_OTD1.Click += new System.EventHandler(this.Btn_Set_OTD1_Click);
            // 
            // tB_DisOT_OneValue
            // 
            this.tB_DisOT_OneValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_OneValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_OneValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_OneValue.Multiline = true;
            this.tB_DisOT_OneValue.Name = "tB_DisOT_OneValue";
            this.tB_DisOT_OneValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_OneValue.TabIndex = 5;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label117.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label117.Location = new System.Drawing.Point(285, 0);
            this.label117.Margin = new System.Windows.Forms.Padding(0);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(45, 26);
            this.label117.TabIndex = 2;
            this.label117.Text = "℃";
            this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DisOT_OneValue
            // 
            this.lbl_DisOT_OneValue.AutoSize = true;
            this.lbl_DisOT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_OneValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_OneValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_OneValue.Name = "lbl_DisOT_OneValue";
            this.lbl_DisOT_OneValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_OneValue.TabIndex = 3;
            this.lbl_DisOT_OneValue.Text = "3600";
            this.lbl_DisOT_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DisOT_OneValue
            // 
            this.label_DisOT_OneValue.AutoSize = true;
            this.label_DisOT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisOT_OneValue.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_OneValue.Name = "label_DisOT_OneValue";
            this.label_DisOT_OneValue.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_OneValue.TabIndex = 6;
            this.label_DisOT_OneValue.Text = "放电高温一级值";
            this.label_DisOT_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_OTD2
            // 
            this.tableLayoutPanel_OTD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTD2.ColumnCount = 5;
            this.tableLayoutPanel_OTD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTD2.Controls.Add(this.label_DisOT_TwoValue, 0, 0);
            this.tableLayoutPanel_OTD2.Controls.Add(this.lbl_DisOT_TwoValue, 1, 0);
            this.tableLayoutPanel_OTD2.Controls.Add(this.label118, 2, 0);
            this.tableLayoutPanel_OTD2.Controls.Add(this.tB_DisOT_TwoValue, 3, 0);
            this.tableLayoutPanel_OTD2.Controls.Add(this.Btn_Set_OTD2, 4, 0);
            this.tableLayoutPanel_OTD2.Location = new System.Drawing.Point(0, 938);
            this.tableLayoutPanel_OTD2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTD2.Name = "tableLayoutPanel_OTD2";
            this.tableLayoutPanel_OTD2.RowCount = 1;
            this.tableLayoutPanel_OTD2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTD2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTD2.TabIndex = 8;
            // 
            // label_DisOT_TwoValue
            // 
            this.label_DisOT_TwoValue.AutoSize = true;
            this.label_DisOT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisOT_TwoValue.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_TwoValue.Name = "label_DisOT_TwoValue";
            this.label_DisOT_TwoValue.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_TwoValue.TabIndex = 6;
            this.label_DisOT_TwoValue.Text = "放电高温二级值";
            this.label_DisOT_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DisOT_TwoValue
            // 
            this.lbl_DisOT_TwoValue.AutoSize = true;
            this.lbl_DisOT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_TwoValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_TwoValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_TwoValue.Name = "lbl_DisOT_TwoValue";
            this.lbl_DisOT_TwoValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_TwoValue.TabIndex = 3;
            this.lbl_DisOT_TwoValue.Text = "3600";
            this.lbl_DisOT_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label118.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label118.Location = new System.Drawing.Point(285, 0);
            this.label118.Margin = new System.Windows.Forms.Padding(0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(45, 26);
            this.label118.TabIndex = 2;
            this.label118.Text = "℃";
            this.label118.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DisOT_TwoValue
            // 
            this.tB_DisOT_TwoValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_TwoValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_TwoValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_TwoValue.Multiline = true;
            this.tB_DisOT_TwoValue.Name = "tB_DisOT_TwoValue";
            this.tB_DisOT_TwoValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_TwoValue.TabIndex = 5;
            // 
            // Btn_Set_OTD2
            // 
            this.Btn_Set_OTD2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTD2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTD2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTD2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTD2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTD2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTD2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTD2.Name = "Btn_Set_OTD2";
            this.Btn_Set_OTD2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTD2.TabIndex = 0;
            this.Btn_Set_OTD2.Text = "设置";
            this.Btn_Set_OTD2.UseVisualStyleBackColor = false;
            this.Btn_Set_OTD2.Click += new System.EventHandler(this.Btn_Set_OTD2_Click);
            // 
            // tableLayoutPanel_OTDT2
            // 
            this.tableLayoutPanel_OTDT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTDT2.ColumnCount = 5;
            this.tableLayoutPanel_OTDT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTDT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTDT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTDT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTDT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTDT2.Controls.Add(this.label_DisOT_TwoTime, 0, 0);
            this.tableLayoutPanel_OTDT2.Controls.Add(this.lbl_DisOT_TwoTime, 1, 0);
            this.tableLayoutPanel_OTDT2.Controls.Add(this.label119, 2, 0);
            this.tableLayoutPanel_OTDT2.Controls.Add(this.tB_DisOT_TwoTime, 3, 0);
            this.tableLayoutPanel_OTDT2.Controls.Add(this.Btn_Set_OTDT2, 4, 0);
            this.tableLayoutPanel_OTDT2.Location = new System.Drawing.Point(0, 966);
            this.tableLayoutPanel_OTDT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTDT2.Name = "tableLayoutPanel_OTDT2";
            this.tableLayoutPanel_OTDT2.RowCount = 1;
            this.tableLayoutPanel_OTDT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTDT2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTDT2.TabIndex = 9;
            // 
            // label_DisOT_TwoTime
            // 
            this.label_DisOT_TwoTime.AutoSize = true;
            this.label_DisOT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisOT_TwoTime.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_TwoTime.Name = "label_DisOT_TwoTime";
            this.label_DisOT_TwoTime.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_TwoTime.TabIndex = 6;
            this.label_DisOT_TwoTime.Text = "放电高温二级延时";
            this.label_DisOT_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DisOT_TwoTime
            // 
            this.lbl_DisOT_TwoTime.AutoSize = true;
            this.lbl_DisOT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_TwoTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_TwoTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_TwoTime.Name = "lbl_DisOT_TwoTime";
            this.lbl_DisOT_TwoTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_TwoTime.TabIndex = 3;
            this.lbl_DisOT_TwoTime.Text = "3600";
            this.lbl_DisOT_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label119.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label119.Location = new System.Drawing.Point(285, 0);
            this.label119.Margin = new System.Windows.Forms.Padding(0);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(45, 26);
            this.label119.TabIndex = 2;
            this.label119.Text = "mS";
            this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DisOT_TwoTime
            // 
            this.tB_DisOT_TwoTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_TwoTime.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_TwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_TwoTime.Multiline = true;
            this.tB_DisOT_TwoTime.Name = "tB_DisOT_TwoTime";
            this.tB_DisOT_TwoTime.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_TwoTime.TabIndex = 5;
            // 
            // Btn_Set_OTDT2
            // 
            this.Btn_Set_OTDT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTDT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTDT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTDT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTDT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTDT2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTDT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTDT2.Name = "Btn_Set_OTDT2";
            this.Btn_Set_OTDT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTDT2.TabIndex = 0;
            this.Btn_Set_OTDT2.Text = "设置";
            this.Btn_Set_OTDT2.UseVisualStyleBackColor = false;
            this.Btn_Set_OTDT2.Click += new System.EventHandler(this.Btn_Set_OTDT2_Click);
            // 
            // tableLayoutPanel_OTDR2
            // 
            this.tableLayoutPanel_OTDR2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTDR2.ColumnCount = 5;
            this.tableLayoutPanel_OTDR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTDR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTDR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTDR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTDR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTDR2.Controls.Add(this.label_DisOT_TwoRestoreValue, 0, 0);
            this.tableLayoutPanel_OTDR2.Controls.Add(this.lbl_DisOT_TwoRestoreValue, 1, 0);
            this.tableLayoutPanel_OTDR2.Controls.Add(this.label120, 2, 0);
            this.tableLayoutPanel_OTDR2.Controls.Add(this.tB_DisOT_TwoRestoreValue, 3, 0);
            this.tableLayoutPanel_OTDR2.Controls.Add(this.Btn_Set_OTDR2, 4, 0);
            this.tableLayoutPanel_OTDR2.Location = new System.Drawing.Point(0, 994);
            this.tableLayoutPanel_OTDR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTDR2.Name = "tableLayoutPanel_OTDR2";
            this.tableLayoutPanel_OTDR2.RowCount = 1;
            this.tableLayoutPanel_OTDR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTDR2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTDR2.TabIndex = 9;
            // 
            // label_DisOT_TwoRestoreValue
            // 
            this.label_DisOT_TwoRestoreValue.AutoSize = true;
            this.label_DisOT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_DisOT_TwoRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_TwoRestoreValue.Name = "label_DisOT_TwoRestoreValue";
            this.label_DisOT_TwoRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_TwoRestoreValue.TabIndex = 6;
            this.label_DisOT_TwoRestoreValue.Text = "放电高温二级恢复值";
            this.label_DisOT_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DisOT_TwoRestoreValue
            // 
            this.lbl_DisOT_TwoRestoreValue.AutoSize = true;
            this.lbl_DisOT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_TwoRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_TwoRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_TwoRestoreValue.Name = "lbl_DisOT_TwoRestoreValue";
            this.lbl_DisOT_TwoRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_TwoRestoreValue.TabIndex = 3;
            this.lbl_DisOT_TwoRestoreValue.Text = "2000";
            this.lbl_DisOT_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label120.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label120.Location = new System.Drawing.Point(285, 0);
            this.label120.Margin = new System.Windows.Forms.Padding(0);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(45, 26);
            this.label120.TabIndex = 2;
            this.label120.Text = "℃";
            this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DisOT_TwoRestoreValue
            // 
            this.tB_DisOT_TwoRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_TwoRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_TwoRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_TwoRestoreValue.Multiline = true;
            this.tB_DisOT_TwoRestoreValue.Name = "tB_DisOT_TwoRestoreValue";
            this.tB_DisOT_TwoRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_TwoRestoreValue.TabIndex = 5;
            // 
            // Btn_Set_OTDR2
            // 
            this.Btn_Set_OTDR2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTDR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTDR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTDR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTDR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTDR2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTDR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTDR2.Name = "Btn_Set_OTDR2";
            this.Btn_Set_OTDR2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTDR2.TabIndex = 0;
            this.Btn_Set_OTDR2.Text = "设置";
            this.Btn_Set_OTDR2.UseVisualStyleBackColor = false;
            this.Btn_Set_OTDR2.Click += new System.EventHandler(this.Btn_Set_OTDR2_Click);
            // 
            // tableLayoutPanel_OTD3
            // 
            this.tableLayoutPanel_OTD3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTD3.ColumnCount = 5;
            this.tableLayoutPanel_OTD3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTD3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTD3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTD3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTD3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTD3.Controls.Add(this.lbl_DisOT_ThreeValue, 1, 0);
            this.tableLayoutPanel_OTD3.Controls.Add(this.label_DisOT_ThreeValue, 0, 0);
            this.tableLayoutPanel_OTD3.Controls.Add(this.Btn_Set_OTD3, 4, 0);
            this.tableLayoutPanel_OTD3.Controls.Add(this.tB_DisOT_ThreeValue, 3, 0);
            this.tableLayoutPanel_OTD3.Controls.Add(this.label21, 2, 0);
            this.tableLayoutPanel_OTD3.Location = new System.Drawing.Point(0, 1022);
            this.tableLayoutPanel_OTD3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTD3.Name = "tableLayoutPanel_OTD3";
            this.tableLayoutPanel_OTD3.RowCount = 1;
            this.tableLayoutPanel_OTD3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTD3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTD3.TabIndex = 14;
            // 
            // lbl_DisOT_ThreeValue
            // 
            this.lbl_DisOT_ThreeValue.AutoSize = true;
            this.lbl_DisOT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_ThreeValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_ThreeValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_ThreeValue.Name = "lbl_DisOT_ThreeValue";
            this.lbl_DisOT_ThreeValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_ThreeValue.TabIndex = 8;
            this.lbl_DisOT_ThreeValue.Text = "3600";
            this.lbl_DisOT_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DisOT_ThreeValue
            // 
            this.label_DisOT_ThreeValue.AutoSize = true;
            this.label_DisOT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisOT_ThreeValue.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_ThreeValue.Name = "label_DisOT_ThreeValue";
            this.label_DisOT_ThreeValue.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_ThreeValue.TabIndex = 7;
            this.label_DisOT_ThreeValue.Text = "放电高温三级值";
            this.label_DisOT_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_Set_OTD3
            // 
            this.Btn_Set_OTD3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTD3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTD3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTD3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTD3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTD3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTD3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTD3.Name = "Btn_Set_OTD3";
            this.Btn_Set_OTD3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTD3.TabIndex = 1;
            this.Btn_Set_OTD3.Text = "设置";
            this.Btn_Set_OTD3.UseVisualStyleBackColor = false;
            this.Btn_Set_OTD3.Click += new System.EventHandler(this.Btn_Set_OTD3_Click);
            // 
            // tB_DisOT_ThreeValue
            // 
            this.tB_DisOT_ThreeValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_ThreeValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_ThreeValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_ThreeValue.Multiline = true;
            this.tB_DisOT_ThreeValue.Name = "tB_DisOT_ThreeValue";
            this.tB_DisOT_ThreeValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_ThreeValue.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(285, 0);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 26);
            this.label21.TabIndex = 2;
            this.label21.Text = "℃";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_OTDT3
            // 
            this.tableLayoutPanel_OTDT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTDT3.ColumnCount = 5;
            this.tableLayoutPanel_OTDT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTDT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTDT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTDT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTDT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTDT3.Controls.Add(this.lbl_DisOT_ThreeTime, 1, 0);
            this.tableLayoutPanel_OTDT3.Controls.Add(this.Btn_Set_OTDT3, 4, 0);
            this.tableLayoutPanel_OTDT3.Controls.Add(this.tB_DisOT_ThreeTime, 3, 0);
            this.tableLayoutPanel_OTDT3.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel_OTDT3.Controls.Add(this.label_DisOT_ThreeTime, 0, 0);
            this.tableLayoutPanel_OTDT3.Location = new System.Drawing.Point(0, 1050);
            this.tableLayoutPanel_OTDT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTDT3.Name = "tableLayoutPanel_OTDT3";
            this.tableLayoutPanel_OTDT3.RowCount = 1;
            this.tableLayoutPanel_OTDT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTDT3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTDT3.TabIndex = 14;
            // 
            // lbl_DisOT_ThreeTime
            // 
            this.lbl_DisOT_ThreeTime.AutoSize = true;
            this.lbl_DisOT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_ThreeTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_ThreeTime.Name = "lbl_DisOT_ThreeTime";
            this.lbl_DisOT_ThreeTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_ThreeTime.TabIndex = 8;
            this.lbl_DisOT_ThreeTime.Text = "2000";
            this.lbl_DisOT_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_OTDT3
            // 
            this.Btn_Set_OTDT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTDT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTDT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTDT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTDT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTDT3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTDT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTDT3.Name = "Btn_Set_OTDT3";
            this.Btn_Set_OTDT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTDT3.TabIndex = 1;
            this.Btn_Set_OTDT3.Text = "设置";
            this.Btn_Set_OTDT3.UseVisualStyleBackColor = false;
            this.Btn_Set_OTDT3.Click += new System.EventHandler(this.Btn_Set_OTDT3_Click);
            // 
            // tB_DisOT_ThreeTime
            // 
            this.tB_DisOT_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_ThreeTime.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_ThreeTime.Multiline = true;
            this.tB_DisOT_ThreeTime.Name = "tB_DisOT_ThreeTime";
            this.tB_DisOT_ThreeTime.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_ThreeTime.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(285, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 26);
            this.label19.TabIndex = 2;
            this.label19.Text = "mS";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DisOT_ThreeTime
            // 
            this.label_DisOT_ThreeTime.AutoSize = true;
            this.label_DisOT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisOT_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_ThreeTime.Name = "label_DisOT_ThreeTime";
            this.label_DisOT_ThreeTime.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_ThreeTime.TabIndex = 6;
            this.label_DisOT_ThreeTime.Text = "放电高温三级延时";
            this.label_DisOT_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_OTDR3
            // 
            this.tableLayoutPanel_OTDR3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_OTDR3.ColumnCount = 5;
            this.tableLayoutPanel_OTDR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OTDR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OTDR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OTDR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OTDR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OTDR3.Controls.Add(this.lbl_DisOT_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_OTDR3.Controls.Add(this.Btn_Set_OTDR3, 4, 0);
            this.tableLayoutPanel_OTDR3.Controls.Add(this.tB_DisOT_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_OTDR3.Controls.Add(this.label18, 2, 0);
            this.tableLayoutPanel_OTDR3.Controls.Add(this.label_DisOT_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_OTDR3.Location = new System.Drawing.Point(0, 1078);
            this.tableLayoutPanel_OTDR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OTDR3.Name = "tableLayoutPanel_OTDR3";
            this.tableLayoutPanel_OTDR3.RowCount = 1;
            this.tableLayoutPanel_OTDR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OTDR3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OTDR3.TabIndex = 14;
            // 
            // lbl_DisOT_ThreeRestoreValue
            // 
            this.lbl_DisOT_ThreeRestoreValue.AutoSize = true;
            this.lbl_DisOT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOT_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOT_ThreeRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DisOT_ThreeRestoreValue.Name = "lbl_DisOT_ThreeRestoreValue";
            this.lbl_DisOT_ThreeRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DisOT_ThreeRestoreValue.TabIndex = 8;
            this.lbl_DisOT_ThreeRestoreValue.Text = "3600";
            this.lbl_DisOT_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_OTDR3
            // 
            this.Btn_Set_OTDR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OTDR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OTDR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OTDR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OTDR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OTDR3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OTDR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OTDR3.Name = "Btn_Set_OTDR3";
            this.Btn_Set_OTDR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OTDR3.TabIndex = 1;
            this.Btn_Set_OTDR3.Text = "设置";
            this.Btn_Set_OTDR3.UseVisualStyleBackColor = false;
            this.Btn_Set_OTDR3.Click += new System.EventHandler(this.Btn_Set_OTDR3_Click);
            // 
            // tB_DisOT_ThreeRestoreValue
            // 
            this.tB_DisOT_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOT_ThreeRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DisOT_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOT_ThreeRestoreValue.Multiline = true;
            this.tB_DisOT_ThreeRestoreValue.Name = "tB_DisOT_ThreeRestoreValue";
            this.tB_DisOT_ThreeRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DisOT_ThreeRestoreValue.TabIndex = 6;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(285, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 26);
            this.label18.TabIndex = 2;
        }
    }
}
