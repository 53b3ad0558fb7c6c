namespace PCMaster
{
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each row's columns hold caption, current value, unit, input box, then Set button.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.Btn_Set_TOVT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TOVT3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TOVT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TOVT3.Name = "Btn_Set_TOVT3";
            this.Btn_Set_TOVT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TOVT3.TabIndex = 9;
            this.Btn_Set_TOVT3.Text = "设置";
            this.Btn_Set_TOVT3.UseVisualStyleBackColor = false;
            this.Btn_Set_TOVT3.Click += new System.EventHandler(this.Btn_Set_TOVT3_Click);
            // 
            // tB_SumOV_ThreeTime
            // 
            this.tB_SumOV_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumOV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumOV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumOV_ThreeTime.Location = new System.Drawing.Point(325, 2);
            this.tB_SumOV_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumOV_ThreeTime.Multiline = true;
            this.tB_SumOV_ThreeTime.Name = "tB_SumOV_ThreeTime";
            this.tB_SumOV_ThreeTime.Size = new System.Drawing.Size(93, 22);
            this.tB_SumOV_ThreeTime.TabIndex = 15;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(278, 0);
            this.label26.Margin = new System.Windows.Forms.Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 26);
            this.label26.TabIndex = 17;
            this.label26.Text = "mS";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SumOV_ThreeTime
            // 
            this.lbl_SumOV_ThreeTime.AutoSize = true;
            this.lbl_SumOV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumOV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumOV_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumOV_ThreeTime.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumOV_ThreeTime.Name = "lbl_SumOV_ThreeTime";
            this.lbl_SumOV_ThreeTime.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumOV_ThreeTime.TabIndex = 16;
            this.lbl_SumOV_ThreeTime.Text = "2000";
            this.lbl_SumOV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SumOV_ThreeTime
            // 
            this.label_SumOV_ThreeTime.AutoSize = true;
            this.label_SumOV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumOV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SumOV_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_SumOV_ThreeTime.Name = "label_SumOV_ThreeTime";
            this.label_SumOV_ThreeTime.Size = new System.Drawing.Size(193, 26);
            this.label_SumOV_ThreeTime.TabIndex = 15;
            this.label_SumOV_ThreeTime.Text = "总压过充三级延时";
            this.label_SumOV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_TotalUV_Tip
            // 
            this.tableLayoutPanel_TotalUV_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUV_Tip.ColumnCount = 5;
            this.tableLayoutPanel_TotalUV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_TotalUV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUV_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_TotalUV_Tip.Controls.Add(this.label_ParamTip04, 0, 0);
            this.tableLayoutPanel_TotalUV_Tip.Location = new System.Drawing.Point(0, 234);
            this.tableLayoutPanel_TotalUV_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUV_Tip.Name = "tableLayoutPanel_TotalUV_Tip";
            this.tableLayoutPanel_TotalUV_Tip.RowCount = 1;
            this.tableLayoutPanel_TotalUV_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUV_Tip.Size = new System.Drawing.Size(499, 34);
            this.tableLayoutPanel_TotalUV_Tip.TabIndex = 5;
            // 
            // label_ParamTip04
            // 
            this.label_ParamTip04.AutoSize = true;
            this.tableLayoutPanel_TotalUV_Tip.SetColumnSpan(this.label_ParamTip04, 5);
            this.label_ParamTip04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip04.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip04.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip04.Name = "label_ParamTip04";
            this.label_ParamTip04.Size = new System.Drawing.Size(493, 34);
            this.label_ParamTip04.TabIndex = 0;
            this.label_ParamTip04.Text = "总压过低";
            this.label_ParamTip04.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip04.Click += new System.EventHandler(this.label_ParamTip04_Click);
            // 
            // tableLayoutPanel_TotalUV1
            // 
            this.tableLayoutPanel_TotalUV1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUV1.ColumnCount = 5;
            this.tableLayoutPanel_TotalUV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUV1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUV1.Controls.Add(this.label_SumUV_OneValue, 0, 0);
            this.tableLayoutPanel_TotalUV1.Controls.Add(this.lbl_SumUV_OneValue, 1, 0);
            this.tableLayoutPanel_TotalUV1.Controls.Add(this.label29, 2, 0);
            this.tableLayoutPanel_TotalUV1.Controls.Add(this.Btn_Set_TUV1, 4, 0);
            this.tableLayoutPanel_TotalUV1.Controls.Add(this.tB_SumUV_OneValue, 3, 0);
            this.tableLayoutPanel_TotalUV1.Location = new System.Drawing.Point(0, 270);
            this.tableLayoutPanel_TotalUV1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUV1.Name = "tableLayoutPanel_TotalUV1";
            this.tableLayoutPanel_TotalUV1.RowCount = 1;
            this.tableLayoutPanel_TotalUV1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUV1.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUV1.TabIndex = 6;
            // 
            // label_SumUV_OneValue
            // 
            this.label_SumUV_OneValue.AutoSize = true;
            this.label_SumUV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SumUV_OneValue.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_OneValue.Name = "label_SumUV_OneValue";
            this.label_SumUV_OneValue.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_OneValue.TabIndex = 6;
            this.label_SumUV_OneValue.Text = "总压过放一级值";
            this.label_SumUV_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SumUV_OneValue
            // 
            this.lbl_SumUV_OneValue.AutoSize = true;
            this.lbl_SumUV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_OneValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_OneValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_OneValue.Name = "lbl_SumUV_OneValue";
            this.lbl_SumUV_OneValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_OneValue.TabIndex = 4;
            this.lbl_SumUV_OneValue.Text = "57.6";
            this.lbl_SumUV_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(278, 0);
            this.label29.Margin = new System.Windows.Forms.Padding(0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 26);
            this.label29.TabIndex = 2;
            this.label29.Text = "V";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_TUV1
            // 
            this.Btn_Set_TUV1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUV1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUV1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUV1.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUV1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUV1.Name = "Btn_Set_TUV1";
            this.Btn_Set_TUV1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUV1.TabIndex = 0;
            this.Btn_Set_TUV1.Text = "设置";
            this.Btn_Set_TUV1.UseVisualStyleBackColor = false;
            this.Btn_Set_TUV1.Click += new System.EventHandler(this.Btn_Set_TUV1_Click);
            // 
            // tB_SumUV_OneValue
            // 
            this.tB_SumUV_OneValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_OneValue.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_OneValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_OneValue.Multiline = true;
            this.tB_SumUV_OneValue.Name = "tB_SumUV_OneValue";
            this.tB_SumUV_OneValue.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_OneValue.TabIndex = 5;
            // 
            // tableLayoutPanel_TotalUV2
            // 
            this.tableLayoutPanel_TotalUV2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUV2.ColumnCount = 5;
            this.tableLayoutPanel_TotalUV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUV2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUV2.Controls.Add(this.label_SumUV_TwoValue, 0, 0);
            this.tableLayoutPanel_TotalUV2.Controls.Add(this.lbl_SumUV_TwoValue, 1, 0);
            this.tableLayoutPanel_TotalUV2.Controls.Add(this.Btn_Set_TUV2, 4, 0);
            this.tableLayoutPanel_TotalUV2.Controls.Add(this.label30, 2, 0);
            this.tableLayoutPanel_TotalUV2.Controls.Add(this.tB_SumUV_TwoValue, 3, 0);
            this.tableLayoutPanel_TotalUV2.Location = new System.Drawing.Point(0, 298);
            this.tableLayoutPanel_TotalUV2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUV2.Name = "tableLayoutPanel_TotalUV2";
            this.tableLayoutPanel_TotalUV2.RowCount = 1;
            this.tableLayoutPanel_TotalUV2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUV2.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUV2.TabIndex = 6;
            // 
            // label_SumUV_TwoValue
            // 
            this.label_SumUV_TwoValue.AutoSize = true;
            this.label_SumUV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SumUV_TwoValue.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_TwoValue.Name = "label_SumUV_TwoValue";
            this.label_SumUV_TwoValue.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_TwoValue.TabIndex = 6;
            this.label_SumUV_TwoValue.Text = "总压过放二级值";
            this.label_SumUV_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SumUV_TwoValue
            // 
            this.lbl_SumUV_TwoValue.AutoSize = true;
            this.lbl_SumUV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_TwoValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_TwoValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_TwoValue.Name = "lbl_SumUV_TwoValue";
            this.lbl_SumUV_TwoValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_TwoValue.TabIndex = 4;
            this.lbl_SumUV_TwoValue.Text = "57.6";
            this.lbl_SumUV_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_TUV2
            // 
            this.Btn_Set_TUV2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUV2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUV2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUV2.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUV2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUV2.Name = "Btn_Set_TUV2";
            this.Btn_Set_TUV2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUV2.TabIndex = 0;
            this.Btn_Set_TUV2.Text = "设置";
            this.Btn_Set_TUV2.UseVisualStyleBackColor = false;
            this.Btn_Set_TUV2.Click += new System.EventHandler(this.Btn_Set_TUV2_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(278, 0);
            this.label30.Margin = new System.Windows.Forms.Padding(0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(44, 26);
            this.label30.TabIndex = 2;
            this.label30.Text = "V";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_SumUV_TwoValue
            // 
            this.tB_SumUV_TwoValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_TwoValue.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_TwoValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_TwoValue.Multiline = true;
            this.tB_SumUV_TwoValue.Name = "tB_SumUV_TwoValue";
            this.tB_SumUV_TwoValue.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_TwoValue.TabIndex = 5;
            // 
            // tableLayoutPanel_TotalUVR2
            // 
            this.tableLayoutPanel_TotalUVR2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUVR2.ColumnCount = 5;
            this.tableLayoutPanel_TotalUVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUVR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUVR2.Controls.Add(this.label_SumUV_TwoRestoreValue, 0, 0);
            this.tableLayoutPanel_TotalUVR2.Controls.Add(this.Btn_Set_TUVR2, 4, 0);
            this.tableLayoutPanel_TotalUVR2.Controls.Add(this.lbl_SumUV_TwoRestoreValue, 1, 0);
            this.tableLayoutPanel_TotalUVR2.Controls.Add(this.label31, 2, 0);
            this.tableLayoutPanel_TotalUVR2.Controls.Add(this.tB_SumUV_TwoRestoreValue, 3, 0);
            this.tableLayoutPanel_TotalUVR2.Location = new System.Drawing.Point(0, 326);
            this.tableLayoutPanel_TotalUVR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUVR2.Name = "tableLayoutPanel_TotalUVR2";
            this.tableLayoutPanel_TotalUVR2.RowCount = 1;
            this.tableLayoutPanel_TotalUVR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUVR2.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUVR2.TabIndex = 6;
            // 
            // label_SumUV_TwoRestoreValue
            // 
            this.label_SumUV_TwoRestoreValue.AutoSize = true;
            this.label_SumUV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_SumUV_TwoRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_TwoRestoreValue.Name = "label_SumUV_TwoRestoreValue";
            this.label_SumUV_TwoRestoreValue.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_TwoRestoreValue.TabIndex = 6;
            this.label_SumUV_TwoRestoreValue.Text = "总压过放二级恢复值";
            this.label_SumUV_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_Set_TUVR2
            // 
            this.Btn_Set_TUVR2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUVR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUVR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUVR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUVR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUVR2.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUVR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUVR2.Name = "Btn_Set_TUVR2";
            this.Btn_Set_TUVR2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUVR2.TabIndex = 0;
            this.Btn_Set_TUVR2.Text = "设置";
            this.Btn_Set_TUVR2.UseVisualStyleBackColor = false;
            this.Btn_Set_TUVR2.Click += new System.EventHandler(this.Btn_Set_TUVR2_Click);
            // 
            // lbl_SumUV_TwoRestoreValue
            // 
            this.lbl_SumUV_TwoRestoreValue.AutoSize = true;
            this.lbl_SumUV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_TwoRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_TwoRestoreValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_TwoRestoreValue.Name = "lbl_SumUV_TwoRestoreValue";
            this.lbl_SumUV_TwoRestoreValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_TwoRestoreValue.TabIndex = 4;
            this.lbl_SumUV_TwoRestoreValue.Text = "57.6";
            this.lbl_SumUV_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(278, 0);
            this.label31.Margin = new System.Windows.Forms.Padding(0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(44, 26);
            this.label31.TabIndex = 2;
            this.label31.Text = "V";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_SumUV_TwoRestoreValue
            // 
            this.tB_SumUV_TwoRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_TwoRestoreValue.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_TwoRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_TwoRestoreValue.Multiline = true;
            this.tB_SumUV_TwoRestoreValue.Name = "tB_SumUV_TwoRestoreValue";
            this.tB_SumUV_TwoRestoreValue.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_TwoRestoreValue.TabIndex = 5;
            // 
            // tableLayoutPanel_TotalUVT2
            // 
            this.tableLayoutPanel_TotalUVT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUVT2.ColumnCount = 5;
            this.tableLayoutPanel_TotalUVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUVT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUVT2.Controls.Add(this.Btn_Set_TUVT2, 4, 0);
            this.tableLayoutPanel_TotalUVT2.Controls.Add(this.label_SumUV_TwoTime, 0, 0);
            this.tableLayoutPanel_TotalUVT2.Controls.Add(this.tB_SumUV_TwoTime, 3, 0);
            this.tableLayoutPanel_TotalUVT2.Controls.Add(this.label32, 2, 0);
            this.tableLayoutPanel_TotalUVT2.Controls.Add(this.lbl_SumUV_TwoTime, 1, 0);
            this.tableLayoutPanel_TotalUVT2.Location = new System.Drawing.Point(0, 354);
            this.tableLayoutPanel_TotalUVT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUVT2.Name = "tableLayoutPanel_TotalUVT2";
            this.tableLayoutPanel_TotalUVT2.RowCount = 1;
            this.tableLayoutPanel_TotalUVT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUVT2.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUVT2.TabIndex = 6;
            // 
            // Btn_Set_TUVT2
            // 
            this.Btn_Set_TUVT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUVT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUVT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUVT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUVT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUVT2.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUVT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUVT2.Name = "Btn_Set_TUVT2";
            this.Btn_Set_TUVT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUVT2.TabIndex = 0;
            this.Btn_Set_TUVT2.Text = "设置";
            this.Btn_Set_TUVT2.UseVisualStyleBackColor = false;
            this.Btn_Set_TUVT2.Click += new System.EventHandler(this.Btn_Set_TUVT2_Click);
            // 
            // label_SumUV_TwoTime
            // 
            this.label_SumUV_TwoTime.AutoSize = true;
            this.label_SumUV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SumUV_TwoTime.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_TwoTime.Name = "label_SumUV_TwoTime";
            this.label_SumUV_TwoTime.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_TwoTime.TabIndex = 6;
            this.label_SumUV_TwoTime.Text = "总压过放二级延时";
            this.label_SumUV_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_SumUV_TwoTime
            // 
            this.tB_SumUV_TwoTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_TwoTime.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_TwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_TwoTime.Multiline = true;
            this.tB_SumUV_TwoTime.Name = "tB_SumUV_TwoTime";
            this.tB_SumUV_TwoTime.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_TwoTime.TabIndex = 5;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(278, 0);
            this.label32.Margin = new System.Windows.Forms.Padding(0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(44, 26);
            this.label32.TabIndex = 2;
            this.label32.Text = "mS";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SumUV_TwoTime
            // 
            this.lbl_SumUV_TwoTime.AutoSize = true;
            this.lbl_SumUV_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_TwoTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_TwoTime.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_TwoTime.Name = "lbl_SumUV_TwoTime";
            this.lbl_SumUV_TwoTime.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_TwoTime.TabIndex = 4;
            this.lbl_SumUV_TwoTime.Text = "2000";
            this.lbl_SumUV_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_TotalUV3
            // 
            this.tableLayoutPanel_TotalUV3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUV3.ColumnCount = 5;
            this.tableLayoutPanel_TotalUV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUV3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUV3.Controls.Add(this.Btn_Set_TUV3, 4, 0);
            this.tableLayoutPanel_TotalUV3.Controls.Add(this.tB_SumUV_ThreeValue, 3, 0);
            this.tableLayoutPanel_TotalUV3.Controls.Add(this.label46, 2, 0);
            this.tableLayoutPanel_TotalUV3.Controls.Add(this.lbl_SumUV_ThreeValue, 1, 0);
            this.tableLayoutPanel_TotalUV3.Controls.Add(this.label_SumUV_ThreeValue, 0, 0);
            this.tableLayoutPanel_TotalUV3.Location = new System.Drawing.Point(0, 382);
            this.tableLayoutPanel_TotalUV3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUV3.Name = "tableLayoutPanel_TotalUV3";
            this.tableLayoutPanel_TotalUV3.RowCount = 1;
            this.tableLayoutPanel_TotalUV3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUV3.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUV3.TabIndex = 14;
            // 
            // Btn_Set_TUV3
            // 
            this.Btn_Set_TUV3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUV3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUV3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUV3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUV3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUV3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUV3.Name = "Btn_Set_TUV3";
            this.Btn_Set_TUV3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUV3.TabIndex = 9;
            this.Btn_Set_TUV3.Text = "设置";
            this.Btn_Set_TUV3.UseVisualStyleBackColor = false;
            this.Btn_Set_TUV3.Click += new System.EventHandler(this.Btn_Set_TUV3_Click);
            // 
            // tB_SumUV_ThreeValue
            // 
            this.tB_SumUV_ThreeValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_ThreeValue.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_ThreeValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_ThreeValue.Multiline = true;
            this.tB_SumUV_ThreeValue.Name = "tB_SumUV_ThreeValue";
            this.tB_SumUV_ThreeValue.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_ThreeValue.TabIndex = 27;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(278, 0);
            this.label46.Margin = new System.Windows.Forms.Padding(0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(44, 26);
            this.label46.TabIndex = 29;
            this.label46.Text = "V";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SumUV_ThreeValue
            // 
            this.lbl_SumUV_ThreeValue.AutoSize = true;
            this.lbl_SumUV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_ThreeValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_ThreeValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_ThreeValue.Name = "lbl_SumUV_ThreeValue";
            this.lbl_SumUV_ThreeValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_ThreeValue.TabIndex = 28;
            this.lbl_SumUV_ThreeValue.Text = "57.6";
            this.lbl_SumUV_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SumUV_ThreeValue
            // 
            this.label_SumUV_ThreeValue.AutoSize = true;
            this.label_SumUV_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SumUV_ThreeValue.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_ThreeValue.Name = "label_SumUV_ThreeValue";
            this.label_SumUV_ThreeValue.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_ThreeValue.TabIndex = 27;
            this.label_SumUV_ThreeValue.Text = "总压过放三级值";
            this.label_SumUV_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_TotalUVR3
            // 
            this.tableLayoutPanel_TotalUVR3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUVR3.ColumnCount = 5;
            this.tableLayoutPanel_TotalUVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUVR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUVR3.Controls.Add(this.Btn_Set_TUVR3, 4, 0);
            this.tableLayoutPanel_TotalUVR3.Controls.Add(this.tB_SumUV_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_TotalUVR3.Controls.Add(this.label49, 2, 0);
            this.tableLayoutPanel_TotalUVR3.Controls.Add(this.lbl_SumUV_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_TotalUVR3.Controls.Add(this.label_SumUV_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_TotalUVR3.Location = new System.Drawing.Point(0, 410);
            this.tableLayoutPanel_TotalUVR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUVR3.Name = "tableLayoutPanel_TotalUVR3";
            this.tableLayoutPanel_TotalUVR3.RowCount = 1;
            this.tableLayoutPanel_TotalUVR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUVR3.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUVR3.TabIndex = 14;
            // 
            // Btn_Set_TUVR3
            // 
            this.Btn_Set_TUVR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUVR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUVR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUVR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUVR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUVR3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUVR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUVR3.Name = "Btn_Set_TUVR3";
            this.Btn_Set_TUVR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUVR3.TabIndex = 9;
            this.Btn_Set_TUVR3.Text = "设置";
            this.Btn_Set_TUVR3.UseVisualStyleBackColor = false;
            this.Btn_Set_TUVR3.Click += new System.EventHandler(this.Btn_Set_TUVR3_Click);
            // 
            // tB_SumUV_ThreeRestoreValue
            // 
            this.tB_SumUV_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_ThreeRestoreValue.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_ThreeRestoreValue.Multiline = true;
            this.tB_SumUV_ThreeRestoreValue.Name = "tB_SumUV_ThreeRestoreValue";
            this.tB_SumUV_ThreeRestoreValue.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_ThreeRestoreValue.TabIndex = 30;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.Location = new System.Drawing.Point(278, 0);
            this.label49.Margin = new System.Windows.Forms.Padding(0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(44, 26);
            this.label49.TabIndex = 32;
            this.label49.Text = "V";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SumUV_ThreeRestoreValue
            // 
            this.lbl_SumUV_ThreeRestoreValue.AutoSize = true;
            this.lbl_SumUV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_ThreeRestoreValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_ThreeRestoreValue.Name = "lbl_SumUV_ThreeRestoreValue";
            this.lbl_SumUV_ThreeRestoreValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_ThreeRestoreValue.TabIndex = 31;
            this.lbl_SumUV_ThreeRestoreValue.Text = "57.6";
            this.lbl_SumUV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SumUV_ThreeRestoreValue
            // 
            this.label_SumUV_ThreeRestoreValue.AutoSize = true;
            this.label_SumUV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_SumUV_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_ThreeRestoreValue.Name = "label_SumUV_ThreeRestoreValue";
            this.label_SumUV_ThreeRestoreValue.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_ThreeRestoreValue.TabIndex = 30;
            this.label_SumUV_ThreeRestoreValue.Text = "总压过放三级恢复值";
            this.label_SumUV_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_TotalUVT3
            // 
            this.tableLayoutPanel_TotalUVT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_TotalUVT3.ColumnCount = 5;
            this.tableLayoutPanel_TotalUVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_TotalUVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_TotalUVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_TotalUVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_TotalUVT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_TotalUVT3.Controls.Add(this.Btn_Set_TUVT3, 4, 0);
            this.tableLayoutPanel_TotalUVT3.Controls.Add(this.tB_SumUV_ThreeTime, 3, 0);
            this.tableLayoutPanel_TotalUVT3.Controls.Add(this.label52, 2, 0);
            this.tableLayoutPanel_TotalUVT3.Controls.Add(this.lbl_SumUV_ThreeTime, 1, 0);
            this.tableLayoutPanel_TotalUVT3.Controls.Add(this.label_SumUV_ThreeTime, 0, 0);
            this.tableLayoutPanel_TotalUVT3.Location = new System.Drawing.Point(0, 438);
            this.tableLayoutPanel_TotalUVT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_TotalUVT3.Name = "tableLayoutPanel_TotalUVT3";
            this.tableLayoutPanel_TotalUVT3.RowCount = 1;
            this.tableLayoutPanel_TotalUVT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_TotalUVT3.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_TotalUVT3.TabIndex = 14;
            // 
            // Btn_Set_TUVT3
            // 
            this.Btn_Set_TUVT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_TUVT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_TUVT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TUVT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_TUVT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_TUVT3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_TUVT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_TUVT3.Name = "Btn_Set_TUVT3";
            this.Btn_Set_TUVT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_TUVT3.TabIndex = 9;
            this.Btn_Set_TUVT3.Text = "设置";
            this.Btn_Set_TUVT3.UseVisualStyleBackColor = false;
            this.Btn_Set_TUVT3.Click += new System.EventHandler(this.Btn_Set_TUVT3_Click);
            // 
            // tB_SumUV_ThreeTime
            // 
            this.tB_SumUV_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_SumUV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SumUV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_SumUV_ThreeTime.Location = new System.Drawing.Point(325, 2);
            this.tB_SumUV_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SumUV_ThreeTime.Multiline = true;
            this.tB_SumUV_ThreeTime.Name = "tB_SumUV_ThreeTime";
            this.tB_SumUV_ThreeTime.Size = new System.Drawing.Size(93, 22);
            this.tB_SumUV_ThreeTime.TabIndex = 33;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.Location = new System.Drawing.Point(278, 0);
            this.label52.Margin = new System.Windows.Forms.Padding(0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(44, 26);
            this.label52.TabIndex = 35;
            this.label52.Text = "mS";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SumUV_ThreeTime
            // 
            this.lbl_SumUV_ThreeTime.AutoSize = true;
            this.lbl_SumUV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SumUV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SumUV_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_SumUV_ThreeTime.Location = new System.Drawing.Point(202, 0);
            this.lbl_SumUV_ThreeTime.Name = "lbl_SumUV_ThreeTime";
            this.lbl_SumUV_ThreeTime.Size = new System.Drawing.Size(73, 26);
            this.lbl_SumUV_ThreeTime.TabIndex = 34;
            this.lbl_SumUV_ThreeTime.Text = "2000";
            this.lbl_SumUV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SumUV_ThreeTime
            // 
            this.label_SumUV_ThreeTime.AutoSize = true;
            this.label_SumUV_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SumUV_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SumUV_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_SumUV_ThreeTime.Name = "label_SumUV_ThreeTime";
            this.label_SumUV_ThreeTime.Size = new System.Drawing.Size(193, 26);
            this.label_SumUV_ThreeTime.TabIndex = 33;
            this.label_SumUV_ThreeTime.Text = "总压过放三级延时";
            this.label_SumUV_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_OCD_Tip
            // 
            this.tableLayoutPanel_OCD_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_OCD_Tip.ColumnCount = 5;
            this.tableLayoutPanel_OCD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OCD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OCD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_OCD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OCD_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_OCD_Tip.Controls.Add(this.label_ParamTip06, 0, 0);
            this.tableLayoutPanel_OCD_Tip.Location = new System.Drawing.Point(0, 466);
            this.tableLayoutPanel_OCD_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OCD_Tip.Name = "tableLayoutPanel_OCD_Tip";
            this.tableLayoutPanel_OCD_Tip.RowCount = 1;
            this.tableLayoutPanel_OCD_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OCD_Tip.Size = new System.Drawing.Size(499, 34);
            this.tableLayoutPanel_OCD_Tip.TabIndex = 6;
            // 
            // label_ParamTip06
            // 
            this.label_ParamTip06.AutoSize = true;
            this.tableLayoutPanel_OCD_Tip.SetColumnSpan(this.label_ParamTip06, 5);
            this.label_ParamTip06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip06.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip06.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip06.Name = "label_ParamTip06";
            this.label_ParamTip06.Size = new System.Drawing.Size(493, 34);
            this.label_ParamTip06.TabIndex = 0;
            this.label_ParamTip06.Text = "放电过流";
            this.label_ParamTip06.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip06.Click += new System.EventHandler(this.label_ParamTip06_Click);
            // 
            // tableLayoutPanel_OCD1
            // 
            this.tableLayoutPanel_OCD1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_OCD1.ColumnCount = 5;
            this.tableLayoutPanel_OCD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OCD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OCD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OCD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OCD1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OCD1.Controls.Add(this.label_DisOC_OneValue, 0, 0);
            this.tableLayoutPanel_OCD1.Controls.Add(this.lbl_DisOC_OneValue, 1, 0);
            this.tableLayoutPanel_OCD1.Controls.Add(this.label55, 2, 0);
            this.tableLayoutPanel_OCD1.Controls.Add(this.Btn_Set_OCD1, 4, 0);
            this.tableLayoutPanel_OCD1.Controls.Add(this.tB_DisOC_OneValue, 3, 0);
            this.tableLayoutPanel_OCD1.Location = new System.Drawing.Point(0, 502);
            this.tableLayoutPanel_OCD1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OCD1.Name = "tableLayoutPanel_OCD1";
            this.tableLayoutPanel_OCD1.RowCount = 1;
            this.tableLayoutPanel_OCD1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_OCD1.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_OCD1.TabIndex = 7;
            // 
            // label_DisOC_OneValue
            // 
            this.label_DisOC_OneValue.AutoSize = true;
            this.label_DisOC_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DisOC_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisOC_OneValue.Location = new System.Drawing.Point(3, 0);
            this.label_DisOC_OneValue.Name = "label_DisOC_OneValue";
            this.label_DisOC_OneValue.Size = new System.Drawing.Size(193, 26);
            this.label_DisOC_OneValue.TabIndex = 6;
            this.label_DisOC_OneValue.Text = "放电过流一级值";
            this.label_DisOC_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DisOC_OneValue
            // 
            this.lbl_DisOC_OneValue.AutoSize = true;
            this.lbl_DisOC_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisOC_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DisOC_OneValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisOC_OneValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_DisOC_OneValue.Name = "lbl_DisOC_OneValue";
            this.lbl_DisOC_OneValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_DisOC_OneValue.TabIndex = 4;
            this.lbl_DisOC_OneValue.Text = "57.6";
            this.lbl_DisOC_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label55.Location = new System.Drawing.Point(278, 0);
            this.label55.Margin = new System.Windows.Forms.Padding(0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(44, 26);
            this.label55.TabIndex = 2;
            this.label55.Text = "A";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_OCD1
            // 
            this.Btn_Set_OCD1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_OCD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_OCD1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OCD1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_OCD1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OCD1.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_OCD1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_OCD1.Name = "Btn_Set_OCD1";
            this.Btn_Set_OCD1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_OCD1.TabIndex = 0;
            this.Btn_Set_OCD1.Text = "设置";
            this.Btn_Set_OCD1.UseVisualStyleBackColor = false;
            this.Btn_Set_OCD1.Click += new System.EventHandler(this.Btn_Set_OCD1_Click);
            // 
            // tB_DisOC_OneValue
            // 
            this.tB_DisOC_OneValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisOC_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisOC_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DisOC_OneValue.Location = new System.Drawing.Point(325, 2);
            this.tB_DisOC_OneValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DisOC_OneValue.Multiline = true;
            this.tB_DisOC_OneValue.Name = "tB_DisOC_OneValue";
            this.tB_DisOC_OneValue.Size = new System.Drawing.Size(93, 22);
            this.tB_DisOC_OneValue.TabIndex = 5;
            // 
            // tableLayoutPanel_OCD2
            // 
            this.tableLayoutPanel_OCD2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_OCD2.ColumnCount = 5;
            this.tableLayoutPanel_OCD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_OCD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_OCD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_OCD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_OCD2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_OCD2.Controls.Add(this.label_DisOC_TwoValue, 0, 0);
            this.tableLayoutPanel_OCD2.Controls.Add(this.lbl_DisOC_TwoValue, 1, 0);
            this.tableLayoutPanel_OCD2.Controls.Add(this.Btn_Set_OCD2, 4, 0);
            this.tableLayoutPanel_OCD2.Controls.Add(this.label56, 2, 0);
            this.tableLayoutPanel_OCD2.Controls.Add(this.tB_DisOC_TwoValue, 3, 0);
            this.tableLayoutPanel_OCD2.Location = new System.Drawing.Point(0, 530);
            this.tableLayoutPanel_OCD2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OCD2.Name = "tableLayoutPanel_OCD2";
        }
    }
}
