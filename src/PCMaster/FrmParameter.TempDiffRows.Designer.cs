namespace PCMaster 
{
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.lbl_BalanceStartV.Location = new System.Drawing.Point(202, 0);
            this.lbl_BalanceStartV.Name = "lbl_BalanceStartV";
            this.lbl_BalanceStartV.Size = new System.Drawing.Size(73, 26);
            this.lbl_BalanceStartV.TabIndex = 4;
            this.lbl_BalanceStartV.Text = "57.6";
            this.lbl_BalanceStartV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label139.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label139.Location = new System.Drawing.Point(278, 0);
            this.label139.Margin = new System.Windows.Forms.Padding(0);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(44, 26);
            this.label139.TabIndex = 2;
            this.label139.Text = "V";
            this.label139.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_BalanceStartV
            // 
            this.tB_BalanceStartV.BackColor = System.Drawing.Color.MintCream;
            this.tB_BalanceStartV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BalanceStartV.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_BalanceStartV.Location = new System.Drawing.Point(325, 2);
            this.tB_BalanceStartV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_BalanceStartV.Multiline = true;
            this.tB_BalanceStartV.Name = "tB_BalanceStartV";
            this.tB_BalanceStartV.Size = new System.Drawing.Size(93, 22);
            this.tB_BalanceStartV.TabIndex = 5;
            // 
            // tableLayoutPanel_BalDiffVolt
            // 
            this.tableLayoutPanel_BalDiffVolt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_BalDiffVolt.ColumnCount = 5;
            this.tableLayoutPanel_BalDiffVolt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_BalDiffVolt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_BalDiffVolt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_BalDiffVolt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_BalDiffVolt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_BalDiffVolt.Controls.Add(this.Btn_0x189FData, 4, 0);
            this.tableLayoutPanel_BalDiffVolt.Controls.Add(this.label_BalanceStartDiffV, 0, 0);
            this.tableLayoutPanel_BalDiffVolt.Controls.Add(this.lbl_BalanceStartDiffV, 1, 0);
            this.tableLayoutPanel_BalDiffVolt.Controls.Add(this.tB_BalanceStartDiffV, 3, 0);
            this.tableLayoutPanel_BalDiffVolt.Controls.Add(this.label140, 2, 0);
            this.tableLayoutPanel_BalDiffVolt.Location = new System.Drawing.Point(0, 1170);
            this.tableLayoutPanel_BalDiffVolt.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_BalDiffVolt.Name = "tableLayoutPanel_BalDiffVolt";
            this.tableLayoutPanel_BalDiffVolt.RowCount = 1;
            this.tableLayoutPanel_BalDiffVolt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_BalDiffVolt.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_BalDiffVolt.TabIndex = 11;
            // 
            // Btn_0x189FData
            // 
            this.Btn_0x189FData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x189FData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x189FData.FlatAppearance.BorderSize = 0;
            this.Btn_0x189FData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x189FData.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_0x189FData.Location = new System.Drawing.Point(424, 2);
            this.Btn_0x189FData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_0x189FData.Name = "Btn_0x189FData";
            this.Btn_0x189FData.Size = new System.Drawing.Size(72, 22);
            this.Btn_0x189FData.TabIndex = 0;
            this.Btn_0x189FData.Text = "设置";
            this.Btn_0x189FData.UseVisualStyleBackColor = false;
            this.Btn_0x189FData.Click += new System.EventHandler(this.Btn_0x189FData_Click);
            // 
            // label_BalanceStartDiffV
            // 
            this.label_BalanceStartDiffV.AutoSize = true;
            this.label_BalanceStartDiffV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BalanceStartDiffV.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BalanceStartDiffV.Location = new System.Drawing.Point(3, 0);
            this.label_BalanceStartDiffV.Name = "label_BalanceStartDiffV";
            this.label_BalanceStartDiffV.Size = new System.Drawing.Size(193, 26);
            this.label_BalanceStartDiffV.TabIndex = 6;
            this.label_BalanceStartDiffV.Text = "被动均衡开启压差";
            this.label_BalanceStartDiffV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BalanceStartDiffV
            // 
            this.lbl_BalanceStartDiffV.AutoSize = true;
            this.lbl_BalanceStartDiffV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BalanceStartDiffV.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BalanceStartDiffV.ForeColor = System.Drawing.Color.Green;
            this.lbl_BalanceStartDiffV.Location = new System.Drawing.Point(202, 0);
            this.lbl_BalanceStartDiffV.Name = "lbl_BalanceStartDiffV";
            this.lbl_BalanceStartDiffV.Size = new System.Drawing.Size(73, 26);
            this.lbl_BalanceStartDiffV.TabIndex = 4;
            this.lbl_BalanceStartDiffV.Text = "0.06";
            this.lbl_BalanceStartDiffV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_BalanceStartDiffV
            // 
            this.tB_BalanceStartDiffV.BackColor = System.Drawing.Color.MintCream;
            this.tB_BalanceStartDiffV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BalanceStartDiffV.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_BalanceStartDiffV.Location = new System.Drawing.Point(325, 2);
            this.tB_BalanceStartDiffV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_BalanceStartDiffV.Multiline = true;
            this.tB_BalanceStartDiffV.Name = "tB_BalanceStartDiffV";
            this.tB_BalanceStartDiffV.Size = new System.Drawing.Size(93, 22);
            this.tB_BalanceStartDiffV.TabIndex = 5;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label140.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label140.Location = new System.Drawing.Point(278, 0);
            this.label140.Margin = new System.Windows.Forms.Padding(0);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(44, 26);
            this.label140.TabIndex = 2;
            this.label140.Text = "V";
            this.label140.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_DiffT_Tip
            // 
            this.tableLayoutPanel_DiffT_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffT_Tip.ColumnCount = 5;
            this.tableLayoutPanel_DiffT_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffT_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffT_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_DiffT_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffT_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_DiffT_Tip.Controls.Add(this.label_ParamTip14, 0, 0);
            this.tableLayoutPanel_DiffT_Tip.Location = new System.Drawing.Point(0, 1198);
            this.tableLayoutPanel_DiffT_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffT_Tip.Name = "tableLayoutPanel_DiffT_Tip";
            this.tableLayoutPanel_DiffT_Tip.RowCount = 1;
            this.tableLayoutPanel_DiffT_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffT_Tip.Size = new System.Drawing.Size(499, 34);
            this.tableLayoutPanel_DiffT_Tip.TabIndex = 11;
            // 
            // label_ParamTip14
            // 
            this.label_ParamTip14.AutoSize = true;
            this.tableLayoutPanel_DiffT_Tip.SetColumnSpan(this.label_ParamTip14, 5);
            this.label_ParamTip14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip14.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip14.Name = "label_ParamTip14";
            this.label_ParamTip14.Size = new System.Drawing.Size(493, 34);
            this.label_ParamTip14.TabIndex = 0;
            this.label_ParamTip14.Text = "温差保护";
            this.label_ParamTip14.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip14.Click += new System.EventHandler(this.label_ParamTip14_Click);
            // 
            // tableLayoutPanel_DiffT1
            // 
            this.tableLayoutPanel_DiffT1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffT1.ColumnCount = 5;
            this.tableLayoutPanel_DiffT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffT1.Controls.Add(this.label_DiffT_OneValue, 0, 0);
            this.tableLayoutPanel_DiffT1.Controls.Add(this.lbl_DiffT_OneValue, 1, 0);
            this.tableLayoutPanel_DiffT1.Controls.Add(this.label165, 2, 0);
            this.tableLayoutPanel_DiffT1.Controls.Add(this.Btn_Set_DiffT1, 4, 0);
            this.tableLayoutPanel_DiffT1.Controls.Add(this.tB_DiffT_OneValue, 3, 0);
            this.tableLayoutPanel_DiffT1.Location = new System.Drawing.Point(0, 1234);
            this.tableLayoutPanel_DiffT1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffT1.Name = "tableLayoutPanel_DiffT1";
            this.tableLayoutPanel_DiffT1.RowCount = 1;
            this.tableLayoutPanel_DiffT1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffT1.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_DiffT1.TabIndex = 11;
            // 
            // label_DiffT_OneValue
            // 
            this.label_DiffT_OneValue.AutoSize = true;
            this.label_DiffT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffT_OneValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_OneValue.Name = "label_DiffT_OneValue";
            this.label_DiffT_OneValue.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_OneValue.TabIndex = 6;
            this.label_DiffT_OneValue.Text = "温差过大一级值";
            this.label_DiffT_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffT_OneValue
            // 
            this.lbl_DiffT_OneValue.AutoSize = true;
            this.lbl_DiffT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_OneValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_OneValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_OneValue.Name = "lbl_DiffT_OneValue";
            this.lbl_DiffT_OneValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_OneValue.TabIndex = 4;
            this.lbl_DiffT_OneValue.Text = "57.6";
            this.lbl_DiffT_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label165.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label165.Location = new System.Drawing.Point(278, 0);
            this.label165.Margin = new System.Windows.Forms.Padding(0);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(44, 26);
            this.label165.TabIndex = 2;
            this.label165.Text = "℃";
            this.label165.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffT1
            // 
            this.Btn_Set_DiffT1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffT1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffT1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffT1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffT1.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffT1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffT1.Name = "Btn_Set_DiffT1";
            this.Btn_Set_DiffT1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffT1.TabIndex = 0;
            this.Btn_Set_DiffT1.Text = "设置";
            this.Btn_Set_DiffT1.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffT1.Click += new System.EventHandler(this.Btn_Set_DiffT1_Click);
            // 
            // tB_DiffT_OneValue
            // 
            this.tB_DiffT_OneValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_OneValue.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_OneValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_OneValue.Multiline = true;
            this.tB_DiffT_OneValue.Name = "tB_DiffT_OneValue";
            this.tB_DiffT_OneValue.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_OneValue.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffT2
            // 
            this.tableLayoutPanel_DiffT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffT2.ColumnCount = 5;
            this.tableLayoutPanel_DiffT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffT2.Controls.Add(this.label_DiffT_TwoValue, 0, 0);
            this.tableLayoutPanel_DiffT2.Controls.Add(this.lbl_DiffT_TwoValue, 1, 0);
            this.tableLayoutPanel_DiffT2.Controls.Add(this.Btn_Set_DiffT2, 4, 0);
            this.tableLayoutPanel_DiffT2.Controls.Add(this.label166, 2, 0);
            this.tableLayoutPanel_DiffT2.Controls.Add(this.tB_DiffT_TwoValue, 3, 0);
            this.tableLayoutPanel_DiffT2.Location = new System.Drawing.Point(0, 1262);
            this.tableLayoutPanel_DiffT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffT2.Name = "tableLayoutPanel_DiffT2";
            this.tableLayoutPanel_DiffT2.RowCount = 1;
            this.tableLayoutPanel_DiffT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffT2.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_DiffT2.TabIndex = 11;
            // 
            // label_DiffT_TwoValue
            // 
            this.label_DiffT_TwoValue.AutoSize = true;
            this.label_DiffT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffT_TwoValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_TwoValue.Name = "label_DiffT_TwoValue";
            this.label_DiffT_TwoValue.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_TwoValue.TabIndex = 6;
            this.label_DiffT_TwoValue.Text = "温差过大二级值";
            this.label_DiffT_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffT_TwoValue
            // 
            this.lbl_DiffT_TwoValue.AutoSize = true;
            this.lbl_DiffT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_TwoValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_TwoValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_TwoValue.Name = "lbl_DiffT_TwoValue";
            this.lbl_DiffT_TwoValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_TwoValue.TabIndex = 4;
            this.lbl_DiffT_TwoValue.Text = "57.6";
            this.lbl_DiffT_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffT2
            // 
            this.Btn_Set_DiffT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffT2.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffT2.Name = "Btn_Set_DiffT2";
            this.Btn_Set_DiffT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffT2.TabIndex = 0;
            this.Btn_Set_DiffT2.Text = "设置";
            this.Btn_Set_DiffT2.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffT2.Click += new System.EventHandler(this.Btn_Set_DiffT2_Click);
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label166.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label166.Location = new System.Drawing.Point(278, 0);
            this.label166.Margin = new System.Windows.Forms.Padding(0);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(44, 26);
            this.label166.TabIndex = 2;
            this.label166.Text = "℃";
            this.label166.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DiffT_TwoValue
            // 
            this.tB_DiffT_TwoValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_TwoValue.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_TwoValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_TwoValue.Multiline = true;
            this.tB_DiffT_TwoValue.Name = "tB_DiffT_TwoValue";
            this.tB_DiffT_TwoValue.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_TwoValue.TabIndex = 5;
            // 
            // tableLayoutPanelDiffTT2
            // 
            this.tableLayoutPanelDiffTT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelDiffTT2.ColumnCount = 5;
            this.tableLayoutPanelDiffTT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelDiffTT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanelDiffTT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanelDiffTT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelDiffTT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelDiffTT2.Controls.Add(this.label_DiffT_TwoTime, 0, 0);
            this.tableLayoutPanelDiffTT2.Controls.Add(this.Btn_Set_DiffTT2, 4, 0);
            this.tableLayoutPanelDiffTT2.Controls.Add(this.lbl_DiffT_TwoTime, 1, 0);
            this.tableLayoutPanelDiffTT2.Controls.Add(this.label167, 2, 0);
            this.tableLayoutPanelDiffTT2.Controls.Add(this.tB_DiffT_TwoTime, 3, 0);
            this.tableLayoutPanelDiffTT2.Location = new System.Drawing.Point(0, 1290);
            this.tableLayoutPanelDiffTT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanelDiffTT2.Name = "tableLayoutPanelDiffTT2";
            this.tableLayoutPanelDiffTT2.RowCount = 1;
            this.tableLayoutPanelDiffTT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDiffTT2.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanelDiffTT2.TabIndex = 11;
            // 
            // label_DiffT_TwoTime
            // 
            this.label_DiffT_TwoTime.AutoSize = true;
            this.label_DiffT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffT_TwoTime.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_TwoTime.Name = "label_DiffT_TwoTime";
            this.label_DiffT_TwoTime.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_TwoTime.TabIndex = 6;
            this.label_DiffT_TwoTime.Text = "温差过大二级延时";
            this.label_DiffT_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_Set_DiffTT2
            // 
            this.Btn_Set_DiffTT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffTT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffTT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffTT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffTT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffTT2.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffTT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffTT2.Name = "Btn_Set_DiffTT2";
            this.Btn_Set_DiffTT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffTT2.TabIndex = 0;
            this.Btn_Set_DiffTT2.Text = "设置";
            this.Btn_Set_DiffTT2.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffTT2.Click += new System.EventHandler(this.Btn_Set_DiffTT2_Click);
            // 
            // lbl_DiffT_TwoTime
            // 
            this.lbl_DiffT_TwoTime.AutoSize = true;
            this.lbl_DiffT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_TwoTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_TwoTime.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_TwoTime.Name = "lbl_DiffT_TwoTime";
            this.lbl_DiffT_TwoTime.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_TwoTime.TabIndex = 4;
            this.lbl_DiffT_TwoTime.Text = "57.6";
            this.lbl_DiffT_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label167.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label167.Location = new System.Drawing.Point(278, 0);
            this.label167.Margin = new System.Windows.Forms.Padding(0);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(44, 26);
            this.label167.TabIndex = 2;
            this.label167.Text = "mS";
            this.label167.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_DiffT_TwoTime
            // 
            this.tB_DiffT_TwoTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_TwoTime.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_TwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_TwoTime.Multiline = true;
            this.tB_DiffT_TwoTime.Name = "tB_DiffT_TwoTime";
            this.tB_DiffT_TwoTime.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_TwoTime.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffTR2
            // 
            this.tableLayoutPanel_DiffTR2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffTR2.ColumnCount = 5;
            this.tableLayoutPanel_DiffTR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffTR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffTR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffTR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffTR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffTR2.Controls.Add(this.Btn_Set_DiffTR2, 4, 0);
            this.tableLayoutPanel_DiffTR2.Controls.Add(this.label_DiffT_TwoRestoreValue, 0, 0);
            this.tableLayoutPanel_DiffTR2.Controls.Add(this.tB_DiffT_TwoRestoreValue, 3, 0);
            this.tableLayoutPanel_DiffTR2.Controls.Add(this.label168, 2, 0);
            this.tableLayoutPanel_DiffTR2.Controls.Add(this.lbl_DiffT_TwoRestoreValue, 1, 0);
            this.tableLayoutPanel_DiffTR2.Location = new System.Drawing.Point(0, 1318);
            this.tableLayoutPanel_DiffTR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffTR2.Name = "tableLayoutPanel_DiffTR2";
            this.tableLayoutPanel_DiffTR2.RowCount = 1;
            this.tableLayoutPanel_DiffTR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffTR2.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_DiffTR2.TabIndex = 11;
            // 
            // Btn_Set_DiffTR2
            // 
            this.Btn_Set_DiffTR2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffTR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffTR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffTR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffTR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffTR2.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffTR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffTR2.Name = "Btn_Set_DiffTR2";
            this.Btn_Set_DiffTR2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffTR2.TabIndex = 0;
            this.Btn_Set_DiffTR2.Text = "设置";
            this.Btn_Set_DiffTR2.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffTR2.Click += new System.EventHandler(this.Btn_Set_DiffTR2_Click);
            // 
            // label_DiffT_TwoRestoreValue
            // 
            this.label_DiffT_TwoRestoreValue.AutoSize = true;
            this.label_DiffT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_DiffT_TwoRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_TwoRestoreValue.Name = "label_DiffT_TwoRestoreValue";
            this.label_DiffT_TwoRestoreValue.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_TwoRestoreValue.TabIndex = 6;
            this.label_DiffT_TwoRestoreValue.Text = "温差过大二级恢复值";
            this.label_DiffT_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_DiffT_TwoRestoreValue
            // 
            this.tB_DiffT_TwoRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_TwoRestoreValue.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_TwoRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_TwoRestoreValue.Multiline = true;
            this.tB_DiffT_TwoRestoreValue.Name = "tB_DiffT_TwoRestoreValue";
            this.tB_DiffT_TwoRestoreValue.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_TwoRestoreValue.TabIndex = 5;
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label168.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label168.Location = new System.Drawing.Point(278, 0);
            this.label168.Margin = new System.Windows.Forms.Padding(0);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(44, 26);
            this.label168.TabIndex = 2;
            this.label168.Text = "℃";
            this.label168.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DiffT_TwoRestoreValue
            // 
            this.lbl_DiffT_TwoRestoreValue.AutoSize = true;
            this.lbl_DiffT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_TwoRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_TwoRestoreValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_TwoRestoreValue.Name = "lbl_DiffT_TwoRestoreValue";
            this.lbl_DiffT_TwoRestoreValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_TwoRestoreValue.TabIndex = 4;
            this.lbl_DiffT_TwoRestoreValue.Text = "2000";
            this.lbl_DiffT_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_DiffT3
            // 
            this.tableLayoutPanel_DiffT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffT3.ColumnCount = 5;
            this.tableLayoutPanel_DiffT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffT3.Controls.Add(this.label_DiffT_ThreeValue, 0, 0);
            this.tableLayoutPanel_DiffT3.Controls.Add(this.lbl_DiffT_ThreeValue, 1, 0);
            this.tableLayoutPanel_DiffT3.Controls.Add(this.label51, 2, 0);
            this.tableLayoutPanel_DiffT3.Controls.Add(this.Btn_Set_DiffT3, 4, 0);
            this.tableLayoutPanel_DiffT3.Controls.Add(this.tB_DiffT_ThreeValue, 3, 0);
            this.tableLayoutPanel_DiffT3.Location = new System.Drawing.Point(0, 1346);
            this.tableLayoutPanel_DiffT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffT3.Name = "tableLayoutPanel_DiffT3";
            this.tableLayoutPanel_DiffT3.RowCount = 1;
            this.tableLayoutPanel_DiffT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffT3.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_DiffT3.TabIndex = 16;
            // 
            // label_DiffT_ThreeValue
            // 
            this.label_DiffT_ThreeValue.AutoSize = true;
            this.label_DiffT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffT_ThreeValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_ThreeValue.Name = "label_DiffT_ThreeValue";
            this.label_DiffT_ThreeValue.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_ThreeValue.TabIndex = 6;
            this.label_DiffT_ThreeValue.Text = "温差过大三级值";
            this.label_DiffT_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffT_ThreeValue
            // 
            this.lbl_DiffT_ThreeValue.AutoSize = true;
            this.lbl_DiffT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_ThreeValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_ThreeValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_ThreeValue.Name = "lbl_DiffT_ThreeValue";
            this.lbl_DiffT_ThreeValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_ThreeValue.TabIndex = 3;
            this.lbl_DiffT_ThreeValue.Text = "2000";
            this.lbl_DiffT_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.Location = new System.Drawing.Point(278, 0);
            this.label51.Margin = new System.Windows.Forms.Padding(0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(44, 26);
            this.label51.TabIndex = 2;
            this.label51.Text = "℃";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffT3
            // 
            this.Btn_Set_DiffT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffT3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffT3.Name = "Btn_Set_DiffT3";
            this.Btn_Set_DiffT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffT3.TabIndex = 0;
            this.Btn_Set_DiffT3.Text = "设置";
            this.Btn_Set_DiffT3.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffT3.Click += new System.EventHandler(this.Btn_Set_DiffT3_Click);
            // 
            // tB_DiffT_ThreeValue
            // 
            this.tB_DiffT_ThreeValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_ThreeValue.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_ThreeValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_ThreeValue.Multiline = true;
            this.tB_DiffT_ThreeValue.Name = "tB_DiffT_ThreeValue";
            this.tB_DiffT_ThreeValue.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_ThreeValue.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffTT3
            // 
            this.tableLayoutPanel_DiffTT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffTT3.ColumnCount = 5;
            this.tableLayoutPanel_DiffTT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffTT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffTT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffTT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffTT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffTT3.Controls.Add(this.label_DiffT_ThreeTime, 0, 0);
            this.tableLayoutPanel_DiffTT3.Controls.Add(this.lbl_DiffT_ThreeTime, 1, 0);
            this.tableLayoutPanel_DiffTT3.Controls.Add(this.label53, 2, 0);
            this.tableLayoutPanel_DiffTT3.Controls.Add(this.Btn_Set_DiffTT3, 4, 0);
            this.tableLayoutPanel_DiffTT3.Controls.Add(this.tB_DiffT_ThreeTime, 3, 0);
            this.tableLayoutPanel_DiffTT3.Location = new System.Drawing.Point(0, 1374);
            this.tableLayoutPanel_DiffTT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffTT3.Name = "tableLayoutPanel_DiffTT3";
            this.tableLayoutPanel_DiffTT3.RowCount = 1;
            this.tableLayoutPanel_DiffTT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffTT3.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_DiffTT3.TabIndex = 16;
            // 
            // label_DiffT_ThreeTime
            // 
            this.label_DiffT_ThreeTime.AutoSize = true;
            this.label_DiffT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DiffT_ThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_ThreeTime.Name = "label_DiffT_ThreeTime";
            this.label_DiffT_ThreeTime.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_ThreeTime.TabIndex = 6;
            this.label_DiffT_ThreeTime.Text = "温差过大三级延时";
            this.label_DiffT_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffT_ThreeTime
            // 
            this.lbl_DiffT_ThreeTime.AutoSize = true;
            this.lbl_DiffT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_ThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_ThreeTime.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_ThreeTime.Name = "lbl_DiffT_ThreeTime";
            this.lbl_DiffT_ThreeTime.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_ThreeTime.TabIndex = 3;
            this.lbl_DiffT_ThreeTime.Text = "2000";
            this.lbl_DiffT_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label53.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label53.Location = new System.Drawing.Point(278, 0);
            this.label53.Margin = new System.Windows.Forms.Padding(0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(44, 26);
            this.label53.TabIndex = 2;
            this.label53.Text = "mS";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffTT3
            // 
            this.Btn_Set_DiffTT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffTT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffTT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffTT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffTT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffTT3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffTT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffTT3.Name = "Btn_Set_DiffTT3";
            this.Btn_Set_DiffTT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffTT3.TabIndex = 0;
            this.Btn_Set_DiffTT3.Text = "设置";
            this.Btn_Set_DiffTT3.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffTT3.Click += new System.EventHandler(this.Btn_Set_DiffTT3_Click);
            // 
            // tB_DiffT_ThreeTime
            // 
            this.tB_DiffT_ThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_ThreeTime.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_ThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_ThreeTime.Multiline = true;
            this.tB_DiffT_ThreeTime.Name = "tB_DiffT_ThreeTime";
            this.tB_DiffT_ThreeTime.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_ThreeTime.TabIndex = 5;
            // 
            // tableLayoutPanel_DiffTR3
            // 
            this.tableLayoutPanel_DiffTR3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_DiffTR3.ColumnCount = 5;
            this.tableLayoutPanel_DiffTR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_DiffTR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_DiffTR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_DiffTR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_DiffTR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_DiffTR3.Controls.Add(this.label_DiffT_ThreeRestoreValue, 0, 0);
            this.tableLayoutPanel_DiffTR3.Controls.Add(this.lbl_DiffT_ThreeRestoreValue, 1, 0);
            this.tableLayoutPanel_DiffTR3.Controls.Add(this.label54, 2, 0);
            this.tableLayoutPanel_DiffTR3.Controls.Add(this.Btn_Set_DiffTR3, 4, 0);
            this.tableLayoutPanel_DiffTR3.Controls.Add(this.tB_DiffT_ThreeRestoreValue, 3, 0);
            this.tableLayoutPanel_DiffTR3.Location = new System.Drawing.Point(0, 1402);
            this.tableLayoutPanel_DiffTR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_DiffTR3.Name = "tableLayoutPanel_DiffTR3";
            this.tableLayoutPanel_DiffTR3.RowCount = 1;
            this.tableLayoutPanel_DiffTR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_DiffTR3.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_DiffTR3.TabIndex = 16;
            // 
            // label_DiffT_ThreeRestoreValue
            // 
            this.label_DiffT_ThreeRestoreValue.AutoSize = true;
            this.label_DiffT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DiffT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_DiffT_ThreeRestoreValue.Location = new System.Drawing.Point(3, 0);
            this.label_DiffT_ThreeRestoreValue.Name = "label_DiffT_ThreeRestoreValue";
            this.label_DiffT_ThreeRestoreValue.Size = new System.Drawing.Size(193, 26);
            this.label_DiffT_ThreeRestoreValue.TabIndex = 6;
            this.label_DiffT_ThreeRestoreValue.Text = "温差过大三级恢复值";
            this.label_DiffT_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DiffT_ThreeRestoreValue
            // 
            this.lbl_DiffT_ThreeRestoreValue.AutoSize = true;
            this.lbl_DiffT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DiffT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DiffT_ThreeRestoreValue.ForeColor = System.Drawing.Color.Green;
            this.lbl_DiffT_ThreeRestoreValue.Location = new System.Drawing.Point(202, 0);
            this.lbl_DiffT_ThreeRestoreValue.Name = "lbl_DiffT_ThreeRestoreValue";
            this.lbl_DiffT_ThreeRestoreValue.Size = new System.Drawing.Size(73, 26);
            this.lbl_DiffT_ThreeRestoreValue.TabIndex = 3;
            this.lbl_DiffT_ThreeRestoreValue.Text = "2000";
            this.lbl_DiffT_ThreeRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label54.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label54.Location = new System.Drawing.Point(278, 0);
            this.label54.Margin = new System.Windows.Forms.Padding(0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(44, 26);
            this.label54.TabIndex = 2;
            this.label54.Text = "℃";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_DiffTR3
            // 
            this.Btn_Set_DiffTR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffTR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffTR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffTR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffTR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_DiffTR3.Location = new System.Drawing.Point(424, 2);
            this.Btn_Set_DiffTR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffTR3.Name = "Btn_Set_DiffTR3";
            this.Btn_Set_DiffTR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffTR3.TabIndex = 0;
            this.Btn_Set_DiffTR3.Text = "设置";
            this.Btn_Set_DiffTR3.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffTR3.Click += new System.EventHandler(this.Btn_Set_DiffTR3_Click);
            // 
            // tB_DiffT_ThreeRestoreValue
            // 
            this.tB_DiffT_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffT_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffT_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_DiffT_ThreeRestoreValue.Location = new System.Drawing.Point(325, 2);
            this.tB_DiffT_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffT_ThreeRestoreValue.Multiline = true;
            this.tB_DiffT_ThreeRestoreValue.Name = "tB_DiffT_ThreeRestoreValue";
            this.tB_DiffT_ThreeRestoreValue.Size = new System.Drawing.Size(93, 22);
            this.tB_DiffT_ThreeRestoreValue.TabIndex = 5;
            // 
            // tableLayoutPanel_MosTH_Tip
            // 
            this.tableLayoutPanel_MosTH_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_MosTH_Tip.ColumnCount = 5;
            this.tableLayoutPanel_MosTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_MosTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_MosTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_MosTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_MosTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_MosTH_Tip.Controls.Add(this.label_ParamTip16, 0, 0);
            this.tableLayoutPanel_MosTH_Tip.Location = new System.Drawing.Point(0, 1430);
            this.tableLayoutPanel_MosTH_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_MosTH_Tip.Name = "tableLayoutPanel_MosTH_Tip";
            this.tableLayoutPanel_MosTH_Tip.RowCount = 1;
            this.tableLayoutPanel_MosTH_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MosTH_Tip.Size = new System.Drawing.Size(499, 34);
            this.tableLayoutPanel_MosTH_Tip.TabIndex = 11;
            // 
            // label_ParamTip16
            // 
            this.label_ParamTip16.AutoSize = true;
            this.tableLayoutPanel_MosTH_Tip.SetColumnSpan(this.label_ParamTip16, 5);
            this.label_ParamTip16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip16.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip16.Name = "label_ParamTip16";
            this.label_ParamTip16.Size = new System.Drawing.Size(493, 34);
            this.label_ParamTip16.TabIndex = 1;
            this.label_ParamTip16.Text = "MOS温度过高";
            this.label_ParamTip16.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip16.Click += new System.EventHandler(this.label_ParamTip16_Click);
            // 
            // tableLayoutPanel_MosTH1
            // 
            this.tableLayoutPanel_MosTH1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_MosTH1.ColumnCount = 5;
            this.tableLayoutPanel_MosTH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_MosTH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_MosTH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_MosTH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_MosTH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_MosTH1.Controls.Add(this.label_MosTempHighOne, 0, 0);
            this.tableLayoutPanel_MosTH1.Controls.Add(this.lbl_MosTempHighOne, 1, 0);
            this.tableLayoutPanel_MosTH1.Controls.Add(this.label145, 2, 0);
            this.tableLayoutPanel_MosTH1.Controls.Add(this.Btn_Set_MosTHigh1, 4, 0);
            this.tableLayoutPanel_MosTH1.Controls.Add(this.tB_MosTempHighOne, 3, 0);
            this.tableLayoutPanel_MosTH1.Location = new System.Drawing.Point(0, 1466);
            this.tableLayoutPanel_MosTH1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_MosTH1.Name = "tableLayoutPanel_MosTH1";
            this.tableLayoutPanel_MosTH1.RowCount = 1;
            this.tableLayoutPanel_MosTH1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MosTH1.Size = new System.Drawing.Size(499, 26);
            this.tableLayoutPanel_MosTH1.TabIndex = 11;
            // 
            // label_MosTempHighOne
            // 
            this.label_MosTempHighOne.AutoSize = true;
            this.label_MosTempHighOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_MosTempHighOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MosTempHighOne.Location = new System.Drawing.Point(3, 0);
            this.label_MosTempHighOne.Name = "label_MosTempHighOne";
            this.label_MosTempHighOne.Size = new System.Drawing.Size(193, 26);
            this.label_MosTempHighOne.TabIndex = 6;
            this.label_MosTempHighOne.Text = "MOS高温一级值";
            this.label_MosTempHighOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MosTempHighOne
            // 
            this.lbl_MosTempHighOne.AutoSize = true;
            this.lbl_MosTempHighOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_MosTempHighOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MosTempHighOne.ForeColor = System.Drawing.Color.Green;
            this.lbl_MosTempHighOne.Location = new System.Drawing.Point(202, 0);
        }
    }
}
