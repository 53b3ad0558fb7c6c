namespace PCMaster
{
    partial class FrmParameter
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart12()
        {
            this.label18.Text = "℃";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DisOT_ThreeRestoreValue
            // 
            this.label_DisOT_ThreeRestoreValue.AutoSize = true;
            this.label_DisOT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_DisOT_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_DisOT_ThreeRestoreValue.Name = "label_DisOT_ThreeRestoreValue";
            this.label_DisOT_ThreeRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_DisOT_ThreeRestoreValue.TabIndex = 6;
            this.label_DisOT_ThreeRestoreValue.Text = "放电高温三级恢复值";
            this.label_DisOT_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_SC_Tip
            // 
            this.tableLayoutPanel_SC_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_SC_Tip.ColumnCount = 5;
            this.tableLayoutPanel_SC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_SC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_SC_Tip.Controls.Add(this.label_ParamTip11, 0, 0);
            this.tableLayoutPanel_SC_Tip.Location = new System.Drawing.Point(0, 1106);
            this.tableLayoutPanel_SC_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SC_Tip.Name = "tableLayoutPanel_SC_Tip";
            this.tableLayoutPanel_SC_Tip.RowCount = 1;
            this.tableLayoutPanel_SC_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SC_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_SC_Tip.TabIndex = 10;
            // 
            // label_ParamTip11
            // 
            this.label_ParamTip11.AutoSize = true;
            this.tableLayoutPanel_SC_Tip.SetColumnSpan(this.label_ParamTip11, 5);
            this.label_ParamTip11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip11.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip11.Name = "label_ParamTip11";
            this.label_ParamTip11.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip11.TabIndex = 0;
            this.label_ParamTip11.Text = "短路保护";
            this.label_ParamTip11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip11.Visible = false;
            this.label_ParamTip11.Click += new System.EventHandler(this.label_ParamTip11_Click);
            // 
            // tableLayoutPanel_SC
            // 
            this.tableLayoutPanel_SC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_SC.ColumnCount = 5;
            this.tableLayoutPanel_SC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SC.Controls.Add(this.label_ShortCurrValue, 0, 0);
            this.tableLayoutPanel_SC.Controls.Add(this.lbl_ShortCurrValue, 1, 0);
            this.tableLayoutPanel_SC.Controls.Add(this.label143, 2, 0);
            this.tableLayoutPanel_SC.Controls.Add(this.tB_ShortCurrValue, 3, 0);
            this.tableLayoutPanel_SC.Controls.Add(this.Btn_0x18A0Data, 4, 0);
            this.tableLayoutPanel_SC.Location = new System.Drawing.Point(0, 1142);
            this.tableLayoutPanel_SC.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SC.Name = "tableLayoutPanel_SC";
            this.tableLayoutPanel_SC.RowCount = 1;
            this.tableLayoutPanel_SC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SC.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SC.TabIndex = 10;
            // 
            // label_ShortCurrValue
            // 
            this.label_ShortCurrValue.AutoSize = true;
            this.label_ShortCurrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ShortCurrValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ShortCurrValue.Location = new System.Drawing.Point(3, 0);
            this.label_ShortCurrValue.Name = "label_ShortCurrValue";
            this.label_ShortCurrValue.Size = new System.Drawing.Size(198, 26);
            this.label_ShortCurrValue.TabIndex = 6;
            this.label_ShortCurrValue.Text = "短路触发电流";
            this.label_ShortCurrValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShortCurrValue.Visible = false;
            // 
            // lbl_ShortCurrValue
            // 
            this.lbl_ShortCurrValue.AutoSize = true;
            this.lbl_ShortCurrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ShortCurrValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ShortCurrValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_ShortCurrValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_ShortCurrValue.Name = "lbl_ShortCurrValue";
            this.lbl_ShortCurrValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_ShortCurrValue.TabIndex = 3;
            this.lbl_ShortCurrValue.Text = "3600";
            this.lbl_ShortCurrValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ShortCurrValue.Visible = false;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label143.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label143.Location = new System.Drawing.Point(285, 0);
            this.label143.Margin = new System.Windows.Forms.Padding(0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(45, 26);
            this.label143.TabIndex = 2;
            this.label143.Text = "A";
            this.label143.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label143.Visible = false;
            // 
            // tB_ShortCurrValue
            // 
            this.tB_ShortCurrValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_ShortCurrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ShortCurrValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_ShortCurrValue.Location = new System.Drawing.Point(333, 2);
            this.tB_ShortCurrValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_ShortCurrValue.Multiline = true;
            this.tB_ShortCurrValue.Name = "tB_ShortCurrValue";
            this.tB_ShortCurrValue.Size = new System.Drawing.Size(96, 22);
            this.tB_ShortCurrValue.TabIndex = 5;
            this.tB_ShortCurrValue.Visible = false;
            // 
            // Btn_0x18A0Data
            // 
            this.Btn_0x18A0Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x18A0Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x18A0Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x18A0Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x18A0Data.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_0x18A0Data.Location = new System.Drawing.Point(435, 2);
            this.Btn_0x18A0Data.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_0x18A0Data.Name = "Btn_0x18A0Data";
            this.Btn_0x18A0Data.Size = new System.Drawing.Size(72, 22);
            this.Btn_0x18A0Data.TabIndex = 0;
            this.Btn_0x18A0Data.Text = "设置";
            this.Btn_0x18A0Data.UseVisualStyleBackColor = false;
            this.Btn_0x18A0Data.Visible = false;
            this.Btn_0x18A0Data.Click += new System.EventHandler(this.Btn_0x18A0Data_Click);
            // 
            // tableLayoutPanel_SCT
            // 
            this.tableLayoutPanel_SCT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_SCT.ColumnCount = 5;
            this.tableLayoutPanel_SCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SCT.Controls.Add(this.label_ShortCurrTime, 0, 0);
            this.tableLayoutPanel_SCT.Controls.Add(this.lbl_ShortCurrTime, 1, 0);
            this.tableLayoutPanel_SCT.Controls.Add(this.label144, 2, 0);
            this.tableLayoutPanel_SCT.Controls.Add(this.tB_ShortCurrTime, 3, 0);
            this.tableLayoutPanel_SCT.Controls.Add(this.Btn_0x18A1Data, 4, 0);
            this.tableLayoutPanel_SCT.Location = new System.Drawing.Point(0, 1170);
            this.tableLayoutPanel_SCT.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SCT.Name = "tableLayoutPanel_SCT";
            this.tableLayoutPanel_SCT.RowCount = 1;
            this.tableLayoutPanel_SCT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SCT.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SCT.TabIndex = 11;
            // 
            // label_ShortCurrTime
            // 
            this.label_ShortCurrTime.AutoSize = true;
            this.label_ShortCurrTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ShortCurrTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ShortCurrTime.Location = new System.Drawing.Point(3, 0);
            this.label_ShortCurrTime.Name = "label_ShortCurrTime";
            this.label_ShortCurrTime.Size = new System.Drawing.Size(198, 26);
            this.label_ShortCurrTime.TabIndex = 6;
            this.label_ShortCurrTime.Text = "短路延时";
            this.label_ShortCurrTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShortCurrTime.Visible = false;
            // 
            // lbl_ShortCurrTime
            // 
            this.lbl_ShortCurrTime.AutoSize = true;
            this.lbl_ShortCurrTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ShortCurrTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ShortCurrTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_ShortCurrTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_ShortCurrTime.Name = "lbl_ShortCurrTime";
            this.lbl_ShortCurrTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_ShortCurrTime.TabIndex = 3;
            this.lbl_ShortCurrTime.Text = "3600";
            this.lbl_ShortCurrTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ShortCurrTime.Visible = false;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label144.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label144.Location = new System.Drawing.Point(285, 0);
            this.label144.Margin = new System.Windows.Forms.Padding(0);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(45, 26);
            this.label144.TabIndex = 2;
            this.label144.Text = "uS";
            this.label144.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label144.Visible = false;
            // 
            // tB_ShortCurrTime
            // 
            this.tB_ShortCurrTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_ShortCurrTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ShortCurrTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_ShortCurrTime.Location = new System.Drawing.Point(333, 2);
            this.tB_ShortCurrTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_ShortCurrTime.Multiline = true;
            this.tB_ShortCurrTime.Name = "tB_ShortCurrTime";
            this.tB_ShortCurrTime.Size = new System.Drawing.Size(96, 22);
            this.tB_ShortCurrTime.TabIndex = 5;
            this.tB_ShortCurrTime.Visible = false;
            // 
            // Btn_0x18A1Data
            // 
            this.Btn_0x18A1Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x18A1Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x18A1Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x18A1Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x18A1Data.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_0x18A1Data.Location = new System.Drawing.Point(435, 2);
            this.Btn_0x18A1Data.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_0x18A1Data.Name = "Btn_0x18A1Data";
            this.Btn_0x18A1Data.Size = new System.Drawing.Size(72, 22);
            this.Btn_0x18A1Data.TabIndex = 0;
            this.Btn_0x18A1Data.Text = "设置";
            this.Btn_0x18A1Data.UseVisualStyleBackColor = false;
            this.Btn_0x18A1Data.Visible = false;
            this.Btn_0x18A1Data.Click += new System.EventHandler(this.Btn_0x18A1Data_Click);
            // 
            // tableLayoutPanel_DiffV_Tip
            // 
            this.tableLayoutPanel_DiffV_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffV_Tip.ColumnCount = 5;
            this.tableLayoutPanel_DiffV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_DiffV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_DiffV_Tip.Controls.Add(this.label_ParamTip13, 0, 0);
            this.tableLayoutPanel_DiffV_Tip.Location = new System.Drawing.Point(0, 1198);
            this.tableLayoutPanel_DiffV_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffV_Tip.Name = "tableLayoutPanel_DiffV_Tip";
            this.tableLayoutPanel_DiffV_Tip.RowCount = 1;
            this.tableLayoutPanel_DiffV_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffV_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_DiffV_Tip.TabIndex = 11;
            // 
            // label_ParamTip13
            // 
            this.label_ParamTip13.AutoSize = true;
            this.tableLayoutPanel_DiffV_Tip.SetColumnSpan(this.label_ParamTip13, 5);
            this.label_ParamTip13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip13.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip13.Name = "label_ParamTip13";
            this.label_ParamTip13.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip13.TabIndex = 0;
            this.label_ParamTip13.Text = "压差过大";
            this.label_ParamTip13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip13.Click += new System.EventHandler(this.label_ParamTip13_Click);
            // 
            // tableLayoutPanel_DiffV1
            // 
            this.tableLayoutPanel_DiffV1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffV1.ColumnCount = 5;
            this.tableLayoutPanel_DiffV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffV1.Controls.Add(this.label_DiffV_OneValue, 0, 0);
            this.tableLayoutPanel_DiffV1.Controls.Add(this.lbl_DiffV_OneValue, 1, 0);
            this.tableLayoutPanel_DiffV1.Controls.Add(this.label169, 2, 0);
            this.tableLayoutPanel_DiffV1.Controls.Add(this.tB_DiffV_OneValue, 3, 0);
            this.tableLayoutPanel_DiffV1.Controls.Add(this.Btn_Set_DiffV1, 4, 0);
            this.tableLayoutPanel_DiffV1.Location = new System.Drawing.Point(0, 1234);
            this.tableLayoutPanel_DiffV1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffV1.Name = "tableLayoutPanel_DiffV1";
            this.tableLayoutPanel_DiffV1.RowCount = 1;
            this.tableLayoutPanel_DiffV1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffV1.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffV1.TabIndex = 11;
            // 
            // label_DiffV_OneValue
            // 
            this.label_DiffV_OneValue.AutoSize = true;
            this.label_DiffV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffV_OneValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_OneValue.Name = "label_DiffV_OneValue";
            this.label_DiffV_OneValue.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_OneValue.TabIndex = 6;
            this.label_DiffV_OneValue.Text = "压差过大一级值";
            this.label_DiffV_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_OneValue
            // 
            this.lbl_DiffV_OneValue.AutoSize = true;
            this.lbl_DiffV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_OneValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_OneValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_OneValue.Name = "lbl_DiffV_OneValue";
            this.lbl_DiffV_OneValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_OneValue.TabIndex = 3;
            this.lbl_DiffV_OneValue.Text = "3600";
            this.lbl_DiffV_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label169.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label169.Location = new System.Drawing.Point(285, 0);
            this.label169.Margin = new System.Windows.Forms.Padding(0);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(45, 26);
            this.label169.TabIndex = 2;
            this.label169.Text = "mV";
            this.label169.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DiffV_OneValue
            // 
            this.tB_DiffV_OneValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffV_OneValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_OneValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_OneValue.Multiline = true;
            this.tB_DiffV_OneValue.Name = "tB_DiffV_OneValue";
            this.tB_DiffV_OneValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_OneValue.TabIndex = 5;
            // 
            // Btn_Set_DiffV1
            // 
            this.Btn_Set_DiffV1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffV1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffV1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffV1.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffV1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffV1.Name = "Btn_Set_DiffV1";
            this.Btn_Set_DiffV1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffV1.TabIndex = 0;
            this.Btn_Set_DiffV1.Text = "设置";
            this.Btn_Set_DiffV1.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffV1.Click += new System.EventHandler(this.Btn_Set_DiffV1_Click);
            // 
            // tableLayoutPanel_DiffV2
            // 
            this.tableLayoutPanel_DiffV2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffV2.ColumnCount = 5;
            this.tableLayoutPanel_DiffV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffV2.Controls.Add(this.label_DiffV_TwoValue, 0, 0);
            this.tableLayoutPanel_DiffV2.Controls.Add(this.lbl_DiffV_TwoValue, 1, 0);
            this.tableLayoutPanel_DiffV2.Controls.Add(this.label170, 2, 0);
            this.tableLayoutPanel_DiffV2.Controls.Add(this.tB_DiffV_TwoValue, 3, 0);
            this.tableLayoutPanel_DiffV2.Controls.Add(this.Btn_Set_DiffV2, 4, 0);
            this.tableLayoutPanel_DiffV2.Location = new System.Drawing.Point(0, 1262);
            this.tableLayoutPanel_DiffV2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffV2.Name = "tableLayoutPanel_DiffV2";
            this.tableLayoutPanel_DiffV2.RowCount = 1;
            this.tableLayoutPanel_DiffV2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffV2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffV2.TabIndex = 11;
            // 
            // label_DiffV_TwoValue
            // 
            this.label_DiffV_TwoValue.AutoSize = true;
            this.label_DiffV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffV_TwoValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_TwoValue.Name = "label_DiffV_TwoValue";
            this.label_DiffV_TwoValue.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_TwoValue.TabIndex = 6;
            this.label_DiffV_TwoValue.Text = "压差过大二级值";
            this.label_DiffV_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_TwoValue
            // 
            this.lbl_DiffV_TwoValue.AutoSize = true;
            this.lbl_DiffV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_TwoValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_TwoValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_TwoValue.Name = "lbl_DiffV_TwoValue";
            this.lbl_DiffV_TwoValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_TwoValue.TabIndex = 3;
            this.lbl_DiffV_TwoValue.Text = "3600";
            this.lbl_DiffV_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label170.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label170.Location = new System.Drawing.Point(285, 0);
            this.label170.Margin = new System.Windows.Forms.Padding(0);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(45, 26);
            this.label170.TabIndex = 2;
            this.label170.Text = "mV";
            this.label170.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DiffV_TwoValue
            // 
            this.tB_DiffV_TwoValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffV_TwoValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_TwoValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_TwoValue.Multiline = true;
            this.tB_DiffV_TwoValue.Name = "tB_DiffV_TwoValue";
            this.tB_DiffV_TwoValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_TwoValue.TabIndex = 5;
            // 
            // Btn_Set_DiffV2
            // 
            this.Btn_Set_DiffV2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffV2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffV2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffV2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffV2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffV2.Name = "Btn_Set_DiffV2";
            this.Btn_Set_DiffV2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffV2.TabIndex = 0;
            this.Btn_Set_DiffV2.Text = "设置";
            this.Btn_Set_DiffV2.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffV2.Click += new System.EventHandler(this.Btn_Set_DiffV2_Click);
            // 
            // tableLayoutPanel_DiffVT2
            // 
            this.tableLayoutPanel_DiffVT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffVT2.ColumnCount = 5;
            this.tableLayoutPanel_DiffVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffVT2.Controls.Add(this.label_DiffV_TwoTime, 0, 0);
            this.tableLayoutPanel_DiffVT2.Controls.Add(this.lbl_DiffV_TwoTime, 1, 0);
            this.tableLayoutPanel_DiffVT2.Controls.Add(this.label171, 2, 0);
            this.tableLayoutPanel_DiffVT2.Controls.Add(this.tB_DiffV_TwoTime, 3, 0);
            this.tableLayoutPanel_DiffVT2.Controls.Add(this.Btn_Set_DiffVT2, 4, 0);
            this.tableLayoutPanel_DiffVT2.Location = new System.Drawing.Point(0, 1290);
            this.tableLayoutPanel_DiffVT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffVT2.Name = "tableLayoutPanel_DiffVT2";
            this.tableLayoutPanel_DiffVT2.RowCount = 1;
            this.tableLayoutPanel_DiffVT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffVT2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffVT2.TabIndex = 11;
            // 
            // label_DiffV_TwoTime
            // 
            this.label_DiffV_TwoTime.AutoSize = true;
            this.label_DiffV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffV_TwoTime.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_TwoTime.Name = "label_DiffV_TwoTime";
            this.label_DiffV_TwoTime.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_TwoTime.TabIndex = 6;
            this.label_DiffV_TwoTime.Text = "压差过大二级延时";
            this.label_DiffV_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_TwoTime
            // 
            this.lbl_DiffV_TwoTime.AutoSize = true;
            this.lbl_DiffV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_TwoTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_TwoTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_TwoTime.Name = "lbl_DiffV_TwoTime";
            this.lbl_DiffV_TwoTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_TwoTime.TabIndex = 3;
            this.lbl_DiffV_TwoTime.Text = "3600";
            this.lbl_DiffV_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label171.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label171.Location = new System.Drawing.Point(285, 0);
            this.label171.Margin = new System.Windows.Forms.Padding(0);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(45, 26);
            this.label171.TabIndex = 2;
            this.label171.Text = "mS";
            this.label171.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DiffV_TwoTime
            // 
            this.tB_DiffV_TwoTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffV_TwoTime.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_TwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_TwoTime.Multiline = true;
            this.tB_DiffV_TwoTime.Name = "tB_DiffV_TwoTime";
            this.tB_DiffV_TwoTime.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_TwoTime.TabIndex = 5;
            // 
            // Btn_Set_DiffVT2
            // 
            this.Btn_Set_DiffVT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffVT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffVT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffVT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffVT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffVT2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffVT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffVT2.Name = "Btn_Set_DiffVT2";
            this.Btn_Set_DiffVT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffVT2.TabIndex = 0;
            this.Btn_Set_DiffVT2.Text = "设置";
            this.Btn_Set_DiffVT2.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffVT2.Click += new System.EventHandler(this.Btn_Set_DiffVT2_Click);
            // 
            // tableLayoutPanel_DiffVR2
            // 
            this.tableLayoutPanel_DiffVR2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffVR2.ColumnCount = 5;
            this.tableLayoutPanel_DiffVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffVR2.Controls.Add(this.label_DiffV_TwoRestoreValue, 0, 0);
            this.tableLayoutPanel_DiffVR2.Controls.Add(this.lbl_DiffV_TwoRestoreValue, 1, 0);
            this.tableLayoutPanel_DiffVR2.Controls.Add(this.label172, 2, 0);
            this.tableLayoutPanel_DiffVR2.Controls.Add(this.Btn_Set_DiffVR2, 4, 0);
            this.tableLayoutPanel_DiffVR2.Controls.Add(this.tB_DiffV_TwoRestoreValue, 3, 0);
            this.tableLayoutPanel_DiffVR2.Location = new System.Drawing.Point(0, 1318);
            this.tableLayoutPanel_DiffVR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffVR2.Name = "tableLayoutPanel_DiffVR2";
            this.tableLayoutPanel_DiffVR2.RowCount = 1;
            this.tableLayoutPanel_DiffVR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffVR2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffVR2.TabIndex = 11;
            // 
            // label_DiffV_TwoRestoreValue
            // 
            this.label_DiffV_TwoRestoreValue.AutoSize = true;
            this.label_DiffV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_DiffV_TwoRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_TwoRestoreValue.Name = "label_DiffV_TwoRestoreValue";
            this.label_DiffV_TwoRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_TwoRestoreValue.TabIndex = 6;
            this.label_DiffV_TwoRestoreValue.Text = "压差过大二级恢复值";
            this.label_DiffV_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_TwoRestoreValue
            // 
            this.lbl_DiffV_TwoRestoreValue.AutoSize = true;
            this.lbl_DiffV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_TwoRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_TwoRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_TwoRestoreValue.Name = "lbl_DiffV_TwoRestoreValue";
            this.lbl_DiffV_TwoRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_TwoRestoreValue.TabIndex = 3;
            this.lbl_DiffV_TwoRestoreValue.Text = "2000";
            this.lbl_DiffV_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label172.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label172.Location = new System.Drawing.Point(285, 0);
            this.label172.Margin = new System.Windows.Forms.Padding(0);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(45, 26);
            this.label172.TabIndex = 2;
            this.label172.Text = "mV";
            this.label172.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffVR2
            // 
            this.Btn_Set_DiffVR2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffVR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffVR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffVR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffVR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffVR2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffVR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffVR2.Name = "Btn_Set_DiffVR2";
            this.Btn_Set_DiffVR2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffVR2.TabIndex = 0;
            this.Btn_Set_DiffVR2.Text = "设置";
            this.Btn_Set_DiffVR2.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffVR2.Click += new System.EventHandler(this.Btn_Set_DiffVR2_Click);
            // 
            // tB_DiffV_TwoRestoreValue
            // 
            this.tB_DiffV_TwoRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffV_TwoRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_TwoRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_TwoRestoreValue.Multiline = true;
            this.tB_DiffV_TwoRestoreValue.Name = "tB_DiffV_TwoRestoreValue";
            this.tB_DiffV_TwoRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_TwoRestoreValue.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffV3
            // 
            this.tableLayoutPanel_DiffV3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffV3.ColumnCount = 5;
            this.tableLayoutPanel_DiffV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffV3.Controls.Add(this.label_DiffV_ThreeValue, 0, 0);
            this.tableLayoutPanel_DiffV3.Controls.Add(this.lbl_DiffV_ThreeValue, 1, 0);
            this.tableLayoutPanel_DiffV3.Controls.Add(this.label38, 2, 0);
            this.tableLayoutPanel_DiffV3.Controls.Add(this.Btn_Set_DiffV3, 4, 0);
            this.tableLayoutPanel_DiffV3.Controls.Add(this.tB_DiffV_ThreeValue, 3, 0);
            this.tableLayoutPanel_DiffV3.Location = new System.Drawing.Point(0, 1346);
            this.tableLayoutPanel_DiffV3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffV3.Name = "tableLayoutPanel_DiffV3";
            this.tableLayoutPanel_DiffV3.RowCount = 1;
            this.tableLayoutPanel_DiffV3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffV3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffV3.TabIndex = 15;
            // 
            // label_DiffV_ThreeValue
            // 
            this.label_DiffV_ThreeValue.AutoSize = true;
            this.label_DiffV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffV_ThreeValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_ThreeValue.Name = "label_DiffV_ThreeValue";
            this.label_DiffV_ThreeValue.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_ThreeValue.TabIndex = 6;
            this.label_DiffV_ThreeValue.Text = "压差过大三级值";
            this.label_DiffV_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_ThreeValue
            // 
            this.lbl_DiffV_ThreeValue.AutoSize = true;
            this.lbl_DiffV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_ThreeValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_ThreeValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_ThreeValue.Name = "lbl_DiffV_ThreeValue";
            this.lbl_DiffV_ThreeValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_ThreeValue.TabIndex = 3;
            this.lbl_DiffV_ThreeValue.Text = "2000";
            this.lbl_DiffV_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(285, 0);
            this.label38.Margin = new System.Windows.Forms.Padding(0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(45, 26);
            this.label38.TabIndex = 2;
            this.label38.Text = "mV";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffV3
            // 
            this.Btn_Set_DiffV3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffV3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffV3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffV3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffV3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffV3.Name = "Btn_Set_DiffV3";
            this.Btn_Set_DiffV3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffV3.TabIndex = 0;
            this.Btn_Set_DiffV3.Text = "设置";
            this.Btn_Set_DiffV3.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffV3.Click += new System.EventHandler(this.Btn_Set_DiffV3_Click);
            // 
            // tB_DiffV_ThreeValue
            // 
            this.tB_DiffV_ThreeValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffV_ThreeValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_ThreeValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_ThreeValue.Multiline = true;
            this.tB_DiffV_ThreeValue.Name = "tB_DiffV_ThreeValue";
            this.tB_DiffV_ThreeValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_ThreeValue.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffVT3
            // 
            this.tableLayoutPanel_DiffVT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffVT3.ColumnCount = 5;
            this.tableLayoutPanel_DiffVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffVT3.Controls.Add(this.label_DiffV_ThreeTime, 0, 0);
            this.tableLayoutPanel_DiffVT3.Controls.Add(this.lbl_DiffV_ThreeTime, 1, 0);
            this.tableLayoutPanel_DiffVT3.Controls.Add(this.label39, 2, 0);
            this.tableLayoutPanel_DiffVT3.Controls.Add(this.Btn_Set_DiffVT3, 4, 0);
            this.tableLayoutPanel_DiffVT3.Controls.Add(this.tB_DiffV_ThreeTime, 3, 0);
            this.tableLayoutPanel_DiffVT3.Location = new System.Drawing.Point(0, 1374);
            this.tableLayoutPanel_DiffVT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffVT3.Name = "tableLayoutPanel_DiffVT3";
            this.tableLayoutPanel_DiffVT3.RowCount = 1;
            this.tableLayoutPanel_DiffVT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffVT3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffVT3.TabIndex = 15;
            // 
            // label_DiffV_ThreeTime
            // 
            this.label_DiffV_ThreeTime.AutoSize = true;
            this.label_DiffV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffV_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_ThreeTime.Name = "label_DiffV_ThreeTime";
            this.label_DiffV_ThreeTime.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_ThreeTime.TabIndex = 6;
            this.label_DiffV_ThreeTime.Text = "压差过大三级延时";
            this.label_DiffV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_ThreeTime
            // 
            this.lbl_DiffV_ThreeTime.AutoSize = true;
            this.lbl_DiffV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_ThreeTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_ThreeTime.Name = "lbl_DiffV_ThreeTime";
            this.lbl_DiffV_ThreeTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_ThreeTime.TabIndex = 3;
            this.lbl_DiffV_ThreeTime.Text = "2000";
            this.lbl_DiffV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(285, 0);
            this.label39.Margin = new System.Windows.Forms.Padding(0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(45, 26);
            this.label39.TabIndex = 2;
            this.label39.Text = "mS";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffVT3
            // 
            this.Btn_Set_DiffVT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffVT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffVT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffVT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffVT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffVT3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffVT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffVT3.Name = "Btn_Set_DiffVT3";
            this.Btn_Set_DiffVT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffVT3.TabIndex = 0;
            this.Btn_Set_DiffVT3.Text = "设置";
            this.Btn_Set_DiffVT3.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffVT3.Click += new System.EventHandler(this.Btn_Set_DiffVT3_Click);
            // 
            // tB_DiffV_ThreeTime
            // 
            this.tB_DiffV_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffV_ThreeTime.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_ThreeTime.Multiline = true;
            this.tB_DiffV_ThreeTime.Name = "tB_DiffV_ThreeTime";
            this.tB_DiffV_ThreeTime.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_ThreeTime.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffVR3
            // 
            this.tableLayoutPanel_DiffVR3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel_DiffVR3.ColumnCount = 5;
            this.tableLayoutPanel_DiffVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffVR3.Controls.Add(this.label_DiffV_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_DiffVR3.Controls.Add(this.lbl_DiffV_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_DiffVR3.Controls.Add(this.label41, 2, 0);
            this.tableLayoutPanel_DiffVR3.Controls.Add(this.Btn_Set_DiffVR3, 4, 0);
            this.tableLayoutPanel_DiffVR3.Controls.Add(this.tB_DiffV_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_DiffVR3.Location = new System.Drawing.Point(0, 1402);
            this.tableLayoutPanel_DiffVR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffVR3.Name = "tableLayoutPanel_DiffVR3";
            this.tableLayoutPanel_DiffVR3.RowCount = 1;
            this.tableLayoutPanel_DiffVR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffVR3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_DiffVR3.TabIndex = 15;
            // 
            // label_DiffV_ThreeRestoreValue
            // 
            this.label_DiffV_ThreeRestoreValue.AutoSize = true;
            this.label_DiffV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_DiffV_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffV_ThreeRestoreValue.Name = "label_DiffV_ThreeRestoreValue";
            this.label_DiffV_ThreeRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_DiffV_ThreeRestoreValue.TabIndex = 6;
            this.label_DiffV_ThreeRestoreValue.Text = "压差过大三级恢复值";
            this.label_DiffV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffV_ThreeRestoreValue
            // 
            this.lbl_DiffV_ThreeRestoreValue.AutoSize = true;
            this.lbl_DiffV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffV_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffV_ThreeRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_DiffV_ThreeRestoreValue.Name = "lbl_DiffV_ThreeRestoreValue";
            this.lbl_DiffV_ThreeRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_DiffV_ThreeRestoreValue.TabIndex = 3;
            this.lbl_DiffV_ThreeRestoreValue.Text = "2000";
            this.lbl_DiffV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(285, 0);
            this.label41.Margin = new System.Windows.Forms.Padding(0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(45, 26);
            this.label41.TabIndex = 2;
            this.label41.Text = "mV";
        }

        #endregion
    }

}
