namespace PCMaster
{
    partial class FrmParameter
    {
        private void InitializeComponentPart9()
        {
            this.tableLayoutPanel_OVR3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_OVR3.ColumnCount = 5;
            this.tableLayoutPanel_OVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OVR3.Controls.Add(this.Btn_Set_OVR3, 4, 0);
            this.tableLayoutPanel_OVR3.Controls.Add(this.label17, 2, 0);
            this.tableLayoutPanel_OVR3.Controls.Add(this.lbl_CellOV_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_OVR3.Controls.Add(this.tB_CellOV_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_OVR3.Controls.Add(this.label_CellOV_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_OVR3.Location = new System.Drawing.Point(0, 178);
            this.tableLayoutPanel_OVR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OVR3.Name = "tableLayoutPanel_OVR3";
            this.tableLayoutPanel_OVR3.RowCount = 1;
            this.tableLayoutPanel_OVR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OVR3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OVR3.TabIndex = 14;
            // 
            // Btn_Set_OVR3
            // 
            this.Btn_Set_OVR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OVR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OVR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OVR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OVR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OVR3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OVR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OVR3.Name = "Btn_Set_OVR3";
            this.Btn_Set_OVR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OVR3.TabIndex = 9;
            this.Btn_Set_OVR3.Text = "设置";
            this.Btn_Set_OVR3.UseVisualStyleBackColor = false;
            this.Btn_Set_OVR3.Click += new System.EventHandler(this.Btn_Set_OVR3_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(285, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 26);
            this.label17.TabIndex = 8;
            this.label17.Text = "mV";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CellOV_ThreeRestoreValue
            // 
            this.lbl_CellOV_ThreeRestoreValue.AutoSize = true;
            this.lbl_CellOV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellOV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellOV_ThreeRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellOV_ThreeRestoreValue.Name = "lbl_CellOV_ThreeRestoreValue";
            this.lbl_CellOV_ThreeRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellOV_ThreeRestoreValue.TabIndex = 4;
            this.lbl_CellOV_ThreeRestoreValue.Text = "3700";
            this.lbl_CellOV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_CellOV_ThreeRestoreValue
            // 
            this.tB_CellOV_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellOV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellOV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_ThreeRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_CellOV_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellOV_ThreeRestoreValue.Multiline = true;
            this.tB_CellOV_ThreeRestoreValue.Name = "tB_CellOV_ThreeRestoreValue";
            this.tB_CellOV_ThreeRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_CellOV_ThreeRestoreValue.TabIndex = 19;
            // 
            // label_CellOV_ThreeRestoreValue
            // 
            this.label_CellOV_ThreeRestoreValue.AutoSize = true;
            this.label_CellOV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellOV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_CellOV_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_CellOV_ThreeRestoreValue.Name = "label_CellOV_ThreeRestoreValue";
            this.label_CellOV_ThreeRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_CellOV_ThreeRestoreValue.TabIndex = 3;
            this.label_CellOV_ThreeRestoreValue.Text = "单体过充三级恢复值";
            this.label_CellOV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_OVT3
            // 
            this.tableLayoutPanel_OVT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_OVT3.ColumnCount = 5;
            this.tableLayoutPanel_OVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OVT3.Controls.Add(this.Btn_Set_OVT3, 4, 0);
            this.tableLayoutPanel_OVT3.Controls.Add(this.tB_CellOV_ThreeTime, 3, 0);
            this.tableLayoutPanel_OVT3.Controls.Add(this.label16, 2, 0);
            this.tableLayoutPanel_OVT3.Controls.Add(this.lbl_CellOV_ThreeTime, 1, 0);
            this.tableLayoutPanel_OVT3.Controls.Add(this.label_CellOV_ThreeTime, 0, 0);
            this.tableLayoutPanel_OVT3.Location = new System.Drawing.Point(0, 206);
            this.tableLayoutPanel_OVT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OVT3.Name = "tableLayoutPanel_OVT3";
            this.tableLayoutPanel_OVT3.RowCount = 1;
            this.tableLayoutPanel_OVT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OVT3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_OVT3.TabIndex = 14;
            // 
            // Btn_Set_OVT3
            // 
            this.Btn_Set_OVT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OVT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OVT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OVT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OVT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OVT3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_OVT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OVT3.Name = "Btn_Set_OVT3";
            this.Btn_Set_OVT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OVT3.TabIndex = 9;
            this.Btn_Set_OVT3.Text = "设置";
            this.Btn_Set_OVT3.UseVisualStyleBackColor = false;
            this.Btn_Set_OVT3.Click += new System.EventHandler(this.Btn_Set_OVT3_Click);
            // 
            // tB_CellOV_ThreeTime
            // 
            this.tB_CellOV_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellOV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellOV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_ThreeTime.Location = new System.Drawing.Point(333, 2);
            this.tB_CellOV_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellOV_ThreeTime.Multiline = true;
            this.tB_CellOV_ThreeTime.Name = "tB_CellOV_ThreeTime";
            this.tB_CellOV_ThreeTime.Size = new System.Drawing.Size(96, 22);
            this.tB_CellOV_ThreeTime.TabIndex = 18;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(285, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 26);
            this.label16.TabIndex = 7;
            this.label16.Text = "mS";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CellOV_ThreeTime
            // 
            this.lbl_CellOV_ThreeTime.AutoSize = true;
            this.lbl_CellOV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellOV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellOV_ThreeTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellOV_ThreeTime.Name = "lbl_CellOV_ThreeTime";
            this.lbl_CellOV_ThreeTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellOV_ThreeTime.TabIndex = 6;
            this.lbl_CellOV_ThreeTime.Text = "3700";
            this.lbl_CellOV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CellOV_ThreeTime
            // 
            this.label_CellOV_ThreeTime.AutoSize = true;
            this.label_CellOV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellOV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CellOV_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_CellOV_ThreeTime.Name = "label_CellOV_ThreeTime";
            this.label_CellOV_ThreeTime.Size = new System.Drawing.Size(198, 26);
            this.label_CellOV_ThreeTime.TabIndex = 5;
            this.label_CellOV_ThreeTime.Text = "单体过充三级延时";
            this.label_CellOV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_UV_Tip
            // 
            this.tableLayoutPanel_UV_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UV_Tip.ColumnCount = 5;
            this.tableLayoutPanel_UV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_UV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_UV_Tip.Controls.Add(this.label_ParamTip03, 0, 0);
            this.tableLayoutPanel_UV_Tip.Location = new System.Drawing.Point(0, 234);
            this.tableLayoutPanel_UV_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UV_Tip.Name = "tableLayoutPanel_UV_Tip";
            this.tableLayoutPanel_UV_Tip.RowCount = 1;
            this.tableLayoutPanel_UV_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UV_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_UV_Tip.TabIndex = 4;
            // 
            // label_ParamTip03
            // 
            this.label_ParamTip03.AutoSize = true;
            this.tableLayoutPanel_UV_Tip.SetColumnSpan(this.label_ParamTip03, 5);
            this.label_ParamTip03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip03.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip03.Name = "label_ParamTip03";
            this.label_ParamTip03.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip03.TabIndex = 0;
            this.label_ParamTip03.Text = "单体电压过低";
            this.label_ParamTip03.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip03.Click += new System.EventHandler(this.label_ParamTip03_Click);
            // 
            // tableLayoutPanel_UV1
            // 
            this.tableLayoutPanel_UV1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UV1.ColumnCount = 5;
            this.tableLayoutPanel_UV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UV1.Controls.Add(this.label_CellUV_OneValue, 0, 0);
            this.tableLayoutPanel_UV1.Controls.Add(this.lbl_CellUV_OneValue, 1, 0);
            this.tableLayoutPanel_UV1.Controls.Add(this.label33, 2, 0);
            this.tableLayoutPanel_UV1.Controls.Add(this.tB_CellUV_OneValue, 3, 0);
            this.tableLayoutPanel_UV1.Controls.Add(this.Btn_Set_UV1, 4, 0);
            this.tableLayoutPanel_UV1.Location = new System.Drawing.Point(0, 270);
            this.tableLayoutPanel_UV1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UV1.Name = "tableLayoutPanel_UV1";
            this.tableLayoutPanel_UV1.RowCount = 1;
            this.tableLayoutPanel_UV1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UV1.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UV1.TabIndex = 5;
            // 
            // label_CellUV_OneValue
            // 
            this.label_CellUV_OneValue.AutoSize = true;
            this.label_CellUV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CellUV_OneValue.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_OneValue.Name = "label_CellUV_OneValue";
            this.label_CellUV_OneValue.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_OneValue.TabIndex = 6;
            this.label_CellUV_OneValue.Text = "单体过放一级值";
            this.label_CellUV_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CellUV_OneValue
            // 
            this.lbl_CellUV_OneValue.AutoSize = true;
            this.lbl_CellUV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_OneValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_OneValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_OneValue.Name = "lbl_CellUV_OneValue";
            this.lbl_CellUV_OneValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_OneValue.TabIndex = 3;
            this.lbl_CellUV_OneValue.Text = "3600";
            this.lbl_CellUV_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(285, 0);
            this.label33.Margin = new System.Windows.Forms.Padding(0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 26);
            this.label33.TabIndex = 2;
            this.label33.Text = "mV";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_CellUV_OneValue
            // 
            this.tB_CellUV_OneValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_OneValue.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_OneValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_OneValue.Multiline = true;
            this.tB_CellUV_OneValue.Name = "tB_CellUV_OneValue";
            this.tB_CellUV_OneValue.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_OneValue.TabIndex = 5;
            // 
            // Btn_Set_UV1
            // 
            this.Btn_Set_UV1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UV1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UV1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UV1.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UV1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UV1.Name = "Btn_Set_UV1";
            this.Btn_Set_UV1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UV1.TabIndex = 0;
            this.Btn_Set_UV1.Text = "设置";
            this.Btn_Set_UV1.UseVisualStyleBackColor = false;
            this.Btn_Set_UV1.Click += new System.EventHandler(this.Btn_Set_UV1_Click);
            // 
            // tableLayoutPanel_UV2
            // 
            this.tableLayoutPanel_UV2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UV2.ColumnCount = 5;
            this.tableLayoutPanel_UV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UV2.Controls.Add(this.label_CellUV_TwoValue, 0, 0);
            this.tableLayoutPanel_UV2.Controls.Add(this.lbl_CellUV_TwoValue, 1, 0);
            this.tableLayoutPanel_UV2.Controls.Add(this.label34, 2, 0);
            this.tableLayoutPanel_UV2.Controls.Add(this.tB_CellUV_TwoValue, 3, 0);
            this.tableLayoutPanel_UV2.Controls.Add(this.Btn_Set_UV2, 4, 0);
            this.tableLayoutPanel_UV2.Location = new System.Drawing.Point(0, 298);
            this.tableLayoutPanel_UV2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UV2.Name = "tableLayoutPanel_UV2";
            this.tableLayoutPanel_UV2.RowCount = 1;
            this.tableLayoutPanel_UV2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UV2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UV2.TabIndex = 6;
            // 
            // label_CellUV_TwoValue
            // 
            this.label_CellUV_TwoValue.AutoSize = true;
            this.label_CellUV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CellUV_TwoValue.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_TwoValue.Name = "label_CellUV_TwoValue";
            this.label_CellUV_TwoValue.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_TwoValue.TabIndex = 6;
            this.label_CellUV_TwoValue.Text = "单体过放二级值";
            this.label_CellUV_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CellUV_TwoValue
            // 
            this.lbl_CellUV_TwoValue.AutoSize = true;
            this.lbl_CellUV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_TwoValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_TwoValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_TwoValue.Name = "lbl_CellUV_TwoValue";
            this.lbl_CellUV_TwoValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_TwoValue.TabIndex = 3;
            this.lbl_CellUV_TwoValue.Text = "3600";
            this.lbl_CellUV_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(285, 0);
            this.label34.Margin = new System.Windows.Forms.Padding(0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(45, 26);
            this.label34.TabIndex = 2;
            this.label34.Text = "mV";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_CellUV_TwoValue
            // 
            this.tB_CellUV_TwoValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_TwoValue.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_TwoValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_TwoValue.Multiline = true;
            this.tB_CellUV_TwoValue.Name = "tB_CellUV_TwoValue";
            this.tB_CellUV_TwoValue.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_TwoValue.TabIndex = 5;
            // 
            // Btn_Set_UV2
            // 
            this.Btn_Set_UV2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UV2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UV2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UV2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UV2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UV2.Name = "Btn_Set_UV2";
            this.Btn_Set_UV2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UV2.TabIndex = 0;
            this.Btn_Set_UV2.Text = "设置";
            this.Btn_Set_UV2.UseVisualStyleBackColor = false;
            this.Btn_Set_UV2.Click += new System.EventHandler(this.Btn_Set_UV2_Click);
            // 
            // tableLayoutPanel_UVR2
            // 
            this.tableLayoutPanel_UVR2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UVR2.ColumnCount = 5;
            this.tableLayoutPanel_UVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UVR2.Controls.Add(this.label_CellUV_TwoRestoreValue, 0, 0);
            this.tableLayoutPanel_UVR2.Controls.Add(this.lbl_CellUV_TwoRestoreValue, 1, 0);
            this.tableLayoutPanel_UVR2.Controls.Add(this.label35, 2, 0);
            this.tableLayoutPanel_UVR2.Controls.Add(this.tB_CellUV_TwoRestoreValue, 3, 0);
            this.tableLayoutPanel_UVR2.Controls.Add(this.Btn_Set_UVR2, 4, 0);
            this.tableLayoutPanel_UVR2.Location = new System.Drawing.Point(0, 326);
            this.tableLayoutPanel_UVR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UVR2.Name = "tableLayoutPanel_UVR2";
            this.tableLayoutPanel_UVR2.RowCount = 1;
            this.tableLayoutPanel_UVR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UVR2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UVR2.TabIndex = 6;
            // 
            // label_CellUV_TwoRestoreValue
            // 
            this.label_CellUV_TwoRestoreValue.AutoSize = true;
            this.label_CellUV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_CellUV_TwoRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_TwoRestoreValue.Name = "label_CellUV_TwoRestoreValue";
            this.label_CellUV_TwoRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_TwoRestoreValue.TabIndex = 6;
            this.label_CellUV_TwoRestoreValue.Text = "单体过放二级恢复值";
            this.label_CellUV_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CellUV_TwoRestoreValue
            // 
            this.lbl_CellUV_TwoRestoreValue.AutoSize = true;
            this.lbl_CellUV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_TwoRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_TwoRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_TwoRestoreValue.Name = "lbl_CellUV_TwoRestoreValue";
            this.lbl_CellUV_TwoRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_TwoRestoreValue.TabIndex = 3;
            this.lbl_CellUV_TwoRestoreValue.Text = "3600";
            this.lbl_CellUV_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(285, 0);
            this.label35.Margin = new System.Windows.Forms.Padding(0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 26);
            this.label35.TabIndex = 2;
            this.label35.Text = "mV";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_CellUV_TwoRestoreValue
            // 
            this.tB_CellUV_TwoRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_TwoRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_TwoRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_TwoRestoreValue.Multiline = true;
            this.tB_CellUV_TwoRestoreValue.Name = "tB_CellUV_TwoRestoreValue";
            this.tB_CellUV_TwoRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_TwoRestoreValue.TabIndex = 5;
            // 
            // Btn_Set_UVR2
            // 
            this.Btn_Set_UVR2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UVR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UVR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UVR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UVR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UVR2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UVR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UVR2.Name = "Btn_Set_UVR2";
            this.Btn_Set_UVR2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UVR2.TabIndex = 0;
            this.Btn_Set_UVR2.Text = "设置";
            this.Btn_Set_UVR2.UseVisualStyleBackColor = false;
            this.Btn_Set_UVR2.Click += new System.EventHandler(this.Btn_Set_UVR2_Click);
            // 
            // tableLayoutPanel_UVT2
            // 
            this.tableLayoutPanel_UVT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UVT2.ColumnCount = 5;
            this.tableLayoutPanel_UVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UVT2.Controls.Add(this.label_CellUV_TwoTime, 0, 0);
            this.tableLayoutPanel_UVT2.Controls.Add(this.lbl_CellUV_TwoTime, 1, 0);
            this.tableLayoutPanel_UVT2.Controls.Add(this.Btn_Set_UVT2, 4, 0);
            this.tableLayoutPanel_UVT2.Controls.Add(this.label36, 2, 0);
            this.tableLayoutPanel_UVT2.Controls.Add(this.tB_CellUV_TwoTime, 3, 0);
            this.tableLayoutPanel_UVT2.Location = new System.Drawing.Point(0, 354);
            this.tableLayoutPanel_UVT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UVT2.Name = "tableLayoutPanel_UVT2";
            this.tableLayoutPanel_UVT2.RowCount = 1;
            this.tableLayoutPanel_UVT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UVT2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UVT2.TabIndex = 6;
            // 
            // label_CellUV_TwoTime
            // 
            this.label_CellUV_TwoTime.AutoSize = true;
            this.label_CellUV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CellUV_TwoTime.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_TwoTime.Name = "label_CellUV_TwoTime";
            this.label_CellUV_TwoTime.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_TwoTime.TabIndex = 6;
            this.label_CellUV_TwoTime.Text = "单体过放二级延时";
            this.label_CellUV_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CellUV_TwoTime
            // 
            this.lbl_CellUV_TwoTime.AutoSize = true;
            this.lbl_CellUV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_TwoTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_TwoTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_TwoTime.Name = "lbl_CellUV_TwoTime";
            this.lbl_CellUV_TwoTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_TwoTime.TabIndex = 3;
            this.lbl_CellUV_TwoTime.Text = "2000";
            this.lbl_CellUV_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_UVT2
            // 
            this.Btn_Set_UVT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UVT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UVT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UVT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UVT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UVT2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UVT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UVT2.Name = "Btn_Set_UVT2";
            this.Btn_Set_UVT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UVT2.TabIndex = 0;
            this.Btn_Set_UVT2.Text = "设置";
            this.Btn_Set_UVT2.UseVisualStyleBackColor = false;
            this.Btn_Set_UVT2.Click += new System.EventHandler(this.Btn_Set_UVT2_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.Location = new System.Drawing.Point(285, 0);
            this.label36.Margin = new System.Windows.Forms.Padding(0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(45, 26);
            this.label36.TabIndex = 2;
            this.label36.Text = "mS";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_CellUV_TwoTime
            // 
            this.tB_CellUV_TwoTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_TwoTime.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_TwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_TwoTime.Multiline = true;
            this.tB_CellUV_TwoTime.Name = "tB_CellUV_TwoTime";
            this.tB_CellUV_TwoTime.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_TwoTime.TabIndex = 5;
            // 
            // tableLayoutPanel_UV3
            // 
            this.tableLayoutPanel_UV3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UV3.ColumnCount = 5;
            this.tableLayoutPanel_UV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UV3.Controls.Add(this.Btn_Set_UV3, 4, 0);
            this.tableLayoutPanel_UV3.Controls.Add(this.tB_CellUV_ThreeValue, 3, 0);
            this.tableLayoutPanel_UV3.Controls.Add(this.label37, 2, 0);
            this.tableLayoutPanel_UV3.Controls.Add(this.lbl_CellUV_ThreeValue, 1, 0);
            this.tableLayoutPanel_UV3.Controls.Add(this.label_CellUV_ThreeValue, 0, 0);
            this.tableLayoutPanel_UV3.Location = new System.Drawing.Point(0, 382);
            this.tableLayoutPanel_UV3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UV3.Name = "tableLayoutPanel_UV3";
            this.tableLayoutPanel_UV3.RowCount = 1;
            this.tableLayoutPanel_UV3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UV3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UV3.TabIndex = 14;
            // 
            // Btn_Set_UV3
            // 
            this.Btn_Set_UV3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UV3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UV3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UV3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UV3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UV3.Name = "Btn_Set_UV3";
            this.Btn_Set_UV3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UV3.TabIndex = 9;
            this.Btn_Set_UV3.Text = "设置";
            this.Btn_Set_UV3.UseVisualStyleBackColor = false;
            this.Btn_Set_UV3.Click += new System.EventHandler(this.Btn_Set_UV3_Click);
            // 
            // tB_CellUV_ThreeValue
            // 
            this.tB_CellUV_ThreeValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_ThreeValue.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_ThreeValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_ThreeValue.Multiline = true;
            this.tB_CellUV_ThreeValue.Name = "tB_CellUV_ThreeValue";
            this.tB_CellUV_ThreeValue.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_ThreeValue.TabIndex = 20;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(285, 0);
            this.label37.Margin = new System.Windows.Forms.Padding(0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(45, 26);
            this.label37.TabIndex = 20;
            this.label37.Text = "mV";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CellUV_ThreeValue
            // 
            this.lbl_CellUV_ThreeValue.AutoSize = true;
            this.lbl_CellUV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_ThreeValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_ThreeValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_ThreeValue.Name = "lbl_CellUV_ThreeValue";
            this.lbl_CellUV_ThreeValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_ThreeValue.TabIndex = 19;
            this.lbl_CellUV_ThreeValue.Text = "3600";
            this.lbl_CellUV_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CellUV_ThreeValue
            // 
            this.label_CellUV_ThreeValue.AutoSize = true;
            this.label_CellUV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CellUV_ThreeValue.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_ThreeValue.Name = "label_CellUV_ThreeValue";
            this.label_CellUV_ThreeValue.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_ThreeValue.TabIndex = 18;
            this.label_CellUV_ThreeValue.Text = "单体过放三级值";
            this.label_CellUV_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_UVR3
            // 
            this.tableLayoutPanel_UVR3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UVR3.ColumnCount = 5;
            this.tableLayoutPanel_UVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UVR3.Controls.Add(this.Btn_Set_UVR3, 4, 0);
            this.tableLayoutPanel_UVR3.Controls.Add(this.tB_CellUV_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_UVR3.Controls.Add(this.label40, 2, 0);
            this.tableLayoutPanel_UVR3.Controls.Add(this.lbl_CellUV_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_UVR3.Controls.Add(this.label_CellUV_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_UVR3.Location = new System.Drawing.Point(0, 410);
            this.tableLayoutPanel_UVR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UVR3.Name = "tableLayoutPanel_UVR3";
            this.tableLayoutPanel_UVR3.RowCount = 1;
            this.tableLayoutPanel_UVR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UVR3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UVR3.TabIndex = 14;
            // 
            // Btn_Set_UVR3
            // 
            this.Btn_Set_UVR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UVR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UVR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UVR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UVR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UVR3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UVR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UVR3.Name = "Btn_Set_UVR3";
            this.Btn_Set_UVR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UVR3.TabIndex = 9;
            this.Btn_Set_UVR3.Text = "设置";
            this.Btn_Set_UVR3.UseVisualStyleBackColor = false;
            this.Btn_Set_UVR3.Click += new System.EventHandler(this.Btn_Set_UVR3_Click);
            // 
            // tB_CellUV_ThreeRestoreValue
            // 
            this.tB_CellUV_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_ThreeRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_ThreeRestoreValue.Multiline = true;
            this.tB_CellUV_ThreeRestoreValue.Name = "tB_CellUV_ThreeRestoreValue";
            this.tB_CellUV_ThreeRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_ThreeRestoreValue.TabIndex = 21;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(285, 0);
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(45, 26);
            this.label40.TabIndex = 23;
            this.label40.Text = "mV";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CellUV_ThreeRestoreValue
            // 
            this.lbl_CellUV_ThreeRestoreValue.AutoSize = true;
            this.lbl_CellUV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_ThreeRestoreValue.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_ThreeRestoreValue.Name = "lbl_CellUV_ThreeRestoreValue";
            this.lbl_CellUV_ThreeRestoreValue.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_ThreeRestoreValue.TabIndex = 22;
            this.lbl_CellUV_ThreeRestoreValue.Text = "3600";
            this.lbl_CellUV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CellUV_ThreeRestoreValue
            // 
            this.label_CellUV_ThreeRestoreValue.AutoSize = true;
            this.label_CellUV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_CellUV_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_ThreeRestoreValue.Name = "label_CellUV_ThreeRestoreValue";
            this.label_CellUV_ThreeRestoreValue.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_ThreeRestoreValue.TabIndex = 21;
            this.label_CellUV_ThreeRestoreValue.Text = "单体过放三级恢复值";
            this.label_CellUV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_UVT3
            // 
            this.tableLayoutPanel_UVT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_UVT3.ColumnCount = 5;
            this.tableLayoutPanel_UVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_UVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_UVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_UVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_UVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_UVT3.Controls.Add(this.Btn_Set_UVT3, 4, 0);
            this.tableLayoutPanel_UVT3.Controls.Add(this.tB_CellUV_ThreeTime, 3, 0);
            this.tableLayoutPanel_UVT3.Controls.Add(this.label43, 2, 0);
            this.tableLayoutPanel_UVT3.Controls.Add(this.lbl_CellUV_ThreeTime, 1, 0);
            this.tableLayoutPanel_UVT3.Controls.Add(this.label_CellUV_ThreeTime, 0, 0);
            this.tableLayoutPanel_UVT3.Location = new System.Drawing.Point(0, 438);
            this.tableLayoutPanel_UVT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_UVT3.Name = "tableLayoutPanel_UVT3";
            this.tableLayoutPanel_UVT3.RowCount = 1;
            this.tableLayoutPanel_UVT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UVT3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_UVT3.TabIndex = 14;
            // 
            // Btn_Set_UVT3
            // 
            this.Btn_Set_UVT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_UVT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_UVT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_UVT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_UVT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_UVT3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_UVT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_UVT3.Name = "Btn_Set_UVT3";
            this.Btn_Set_UVT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_UVT3.TabIndex = 9;
            this.Btn_Set_UVT3.Text = "设置";
            this.Btn_Set_UVT3.UseVisualStyleBackColor = false;
            this.Btn_Set_UVT3.Click += new System.EventHandler(this.Btn_Set_UVT3_Click);
            // 
            // tB_CellUV_ThreeTime
            // 
            this.tB_CellUV_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_CellUV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CellUV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellUV_ThreeTime.Location = new System.Drawing.Point(333, 2);
            this.tB_CellUV_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_CellUV_ThreeTime.Multiline = true;
            this.tB_CellUV_ThreeTime.Name = "tB_CellUV_ThreeTime";
            this.tB_CellUV_ThreeTime.Size = new System.Drawing.Size(96, 22);
            this.tB_CellUV_ThreeTime.TabIndex = 24;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.Location = new System.Drawing.Point(285, 0);
            this.label43.Margin = new System.Windows.Forms.Padding(0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(45, 26);
            this.label43.TabIndex = 26;
            this.label43.Text = "mS";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CellUV_ThreeTime
            // 
            this.lbl_CellUV_ThreeTime.AutoSize = true;
            this.lbl_CellUV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CellUV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellUV_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_CellUV_ThreeTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_CellUV_ThreeTime.Name = "lbl_CellUV_ThreeTime";
            this.lbl_CellUV_ThreeTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_CellUV_ThreeTime.TabIndex = 25;
            this.lbl_CellUV_ThreeTime.Text = "3600";
            this.lbl_CellUV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CellUV_ThreeTime
            // 
            this.label_CellUV_ThreeTime.AutoSize = true;
            this.label_CellUV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CellUV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CellUV_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_CellUV_ThreeTime.Name = "label_CellUV_ThreeTime";
            this.label_CellUV_ThreeTime.Size = new System.Drawing.Size(198, 26);
            this.label_CellUV_ThreeTime.TabIndex = 24;
            this.label_CellUV_ThreeTime.Text = "单体过放三级延时";
            this.label_CellUV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_OCC_Tip
            // 
            this.tableLayoutPanel_OCC_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_OCC_Tip.ColumnCount = 5;
            this.tableLayoutPanel_OCC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OCC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OCC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_OCC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OCC_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_OCC_Tip.Controls.Add(this.label_ParamTip05, 0, 0);
            this.tableLayoutPanel_OCC_Tip.Location = new System.Drawing.Point(0, 466);
            this.tableLayoutPanel_OCC_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OCC_Tip.Name = "tableLayoutPanel_OCC_Tip";
            this.tableLayoutPanel_OCC_Tip.RowCount = 1;
            this.tableLayoutPanel_OCC_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OCC_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_OCC_Tip.TabIndex = 6;
            // 
            // label_ParamTip05
            // 
            this.label_ParamTip05.AutoSize = true;
            this.tableLayoutPanel_OCC_Tip.SetColumnSpan(this.label_ParamTip05, 5);
            this.label_ParamTip05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip05.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip05.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip05.Name = "label_ParamTip05";
            this.label_ParamTip05.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip05.TabIndex = 0;
            this.label_ParamTip05.Text = "充电过流";
        }
    }
}
