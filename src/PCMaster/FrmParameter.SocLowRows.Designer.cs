namespace PCMaster
{
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        private void InitializeComponentPart13()
        {

            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Btn_Set_DiffVR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_DiffVR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_DiffVR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_DiffVR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_DiffVR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_DiffVR3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_DiffVR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_DiffVR3.Name = "Btn_Set_DiffVR3";
            this.Btn_Set_DiffVR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_DiffVR3.TabIndex = 0;
            this.Btn_Set_DiffVR3.Text = "设置";
            this.Btn_Set_DiffVR3.UseVisualStyleBackColor = false;
            this.Btn_Set_DiffVR3.Click += new System.EventHandler(this.Btn_Set_DiffVR3_Click);
            this.tB_DiffV_ThreeRestoreValue.BackColor = System.Drawing.Color.MintCream;
            this.tB_DiffV_ThreeRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DiffV_ThreeRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_DiffV_ThreeRestoreValue.Location = new System.Drawing.Point(333, 2);
            this.tB_DiffV_ThreeRestoreValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_DiffV_ThreeRestoreValue.Multiline = true;
            this.tB_DiffV_ThreeRestoreValue.Name = "tB_DiffV_ThreeRestoreValue";
            this.tB_DiffV_ThreeRestoreValue.Size = new System.Drawing.Size(96, 22);
            this.tB_DiffV_ThreeRestoreValue.TabIndex = 5;
            // 
            // tableLayoutPanel_SocLow_Tip
            // 
            this.tableLayoutPanel_SocLow_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLow_Tip.ColumnCount = 5;
            this.tableLayoutPanel_SocLow_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLow_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLow_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_SocLow_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLow_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_SocLow_Tip.Controls.Add(this.label_ParamTip15, 0, 0);
            this.tableLayoutPanel_SocLow_Tip.Location = new System.Drawing.Point(0, 1430);
            this.tableLayoutPanel_SocLow_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLow_Tip.Name = "tableLayoutPanel_SocLow_Tip";
            this.tableLayoutPanel_SocLow_Tip.RowCount = 1;
            this.tableLayoutPanel_SocLow_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLow_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_SocLow_Tip.TabIndex = 11;
            // 
            // label_ParamTip15
            // 
            this.label_ParamTip15.AutoSize = true;
            this.tableLayoutPanel_SocLow_Tip.SetColumnSpan(this.label_ParamTip15, 5);
            this.label_ParamTip15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_ParamTip15.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip15.Name = "label_ParamTip15";
            this.label_ParamTip15.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip15.TabIndex = 0;
            this.label_ParamTip15.Text = "SOC过低";
            this.label_ParamTip15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip15.Click += new System.EventHandler(this.label_ParamTip15_Click);
            // 
            // tableLayoutPanel_SocLow1
            // 
            this.tableLayoutPanel_SocLow1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLow1.ColumnCount = 5;
            this.tableLayoutPanel_SocLow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLow1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLow1.Controls.Add(this.label_SocLowOne, 0, 0);
            this.tableLayoutPanel_SocLow1.Controls.Add(this.lbl_SocLowOne, 1, 0);
            this.tableLayoutPanel_SocLow1.Controls.Add(this.label153, 2, 0);
            this.tableLayoutPanel_SocLow1.Controls.Add(this.tB_SocLowOne, 3, 0);
            this.tableLayoutPanel_SocLow1.Controls.Add(this.Btn_Set_SocLow1, 4, 0);
            this.tableLayoutPanel_SocLow1.Location = new System.Drawing.Point(0, 1466);
            this.tableLayoutPanel_SocLow1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLow1.Name = "tableLayoutPanel_SocLow1";
            this.tableLayoutPanel_SocLow1.RowCount = 1;
            this.tableLayoutPanel_SocLow1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLow1.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLow1.TabIndex = 11;
            // 
            // label_SocLowOne
            // 
            this.label_SocLowOne.AutoSize = true;
            this.label_SocLowOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_SocLowOne.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowOne.Name = "label_SocLowOne";
            this.label_SocLowOne.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowOne.TabIndex = 6;
            this.label_SocLowOne.Text = "SOC过低一级值";
            this.label_SocLowOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowOne
            // 
            this.lbl_SocLowOne.AutoSize = true;
            this.lbl_SocLowOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowOne.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowOne.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowOne.Name = "lbl_SocLowOne";
            this.lbl_SocLowOne.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowOne.TabIndex = 3;
            this.lbl_SocLowOne.Text = "3600";
            this.lbl_SocLowOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label153.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label153.Location = new System.Drawing.Point(285, 0);
            this.label153.Margin = new System.Windows.Forms.Padding(0);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(45, 26);
            this.label153.TabIndex = 2;
            this.label153.Text = "%";
            this.label153.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_SocLowOne
            // 
            this.tB_SocLowOne.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowOne.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowOne.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowOne.Multiline = true;
            this.tB_SocLowOne.Name = "tB_SocLowOne";
            this.tB_SocLowOne.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowOne.TabIndex = 5;
            // 
            // Btn_Set_SocLow1
            // 
            this.Btn_Set_SocLow1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLow1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLow1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLow1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLow1.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLow1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLow1.Name = "Btn_Set_SocLow1";
            this.Btn_Set_SocLow1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLow1.TabIndex = 0;
            this.Btn_Set_SocLow1.Text = "设置";
            this.Btn_Set_SocLow1.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLow1.Click += new System.EventHandler(this.Btn_Set_SocLow1_Click);
            // 
            // tableLayoutPanel_SocLow2
            // 
            this.tableLayoutPanel_SocLow2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLow2.ColumnCount = 5;
            this.tableLayoutPanel_SocLow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLow2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLow2.Controls.Add(this.label_SocLowTwo, 0, 0);
            this.tableLayoutPanel_SocLow2.Controls.Add(this.lbl_SocLowTwo, 1, 0);
            this.tableLayoutPanel_SocLow2.Controls.Add(this.label154, 2, 0);
            this.tableLayoutPanel_SocLow2.Controls.Add(this.tB_SocLowTwo, 3, 0);
            this.tableLayoutPanel_SocLow2.Controls.Add(this.Btn_Set_SocLow2, 4, 0);
            this.tableLayoutPanel_SocLow2.Location = new System.Drawing.Point(0, 1494);
            this.tableLayoutPanel_SocLow2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLow2.Name = "tableLayoutPanel_SocLow2";
            this.tableLayoutPanel_SocLow2.RowCount = 1;
            this.tableLayoutPanel_SocLow2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLow2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLow2.TabIndex = 11;
            // 
            // label_SocLowTwo
            // 
            this.label_SocLowTwo.AutoSize = true;
            this.label_SocLowTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_SocLowTwo.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowTwo.Name = "label_SocLowTwo";
            this.label_SocLowTwo.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowTwo.TabIndex = 6;
            this.label_SocLowTwo.Text = "SOC过低二级值";
            this.label_SocLowTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowTwo
            // 
            this.lbl_SocLowTwo.AutoSize = true;
            this.lbl_SocLowTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowTwo.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowTwo.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowTwo.Name = "lbl_SocLowTwo";
            this.lbl_SocLowTwo.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowTwo.TabIndex = 3;
            this.lbl_SocLowTwo.Text = "3600";
            this.lbl_SocLowTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label154.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label154.Location = new System.Drawing.Point(285, 0);
            this.label154.Margin = new System.Windows.Forms.Padding(0);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(45, 26);
            this.label154.TabIndex = 2;
            this.label154.Text = "%";
            this.label154.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_SocLowTwo
            // 
            this.tB_SocLowTwo.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowTwo.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowTwo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowTwo.Multiline = true;
            this.tB_SocLowTwo.Name = "tB_SocLowTwo";
            this.tB_SocLowTwo.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowTwo.TabIndex = 5;
            // 
            // Btn_Set_SocLow2
            // 
            this.Btn_Set_SocLow2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLow2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLow2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLow2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLow2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLow2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLow2.Name = "Btn_Set_SocLow2";
            this.Btn_Set_SocLow2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLow2.TabIndex = 0;
            this.Btn_Set_SocLow2.Text = "设置";
            this.Btn_Set_SocLow2.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLow2.Click += new System.EventHandler(this.Btn_Set_SocLow2_Click);
            // 
            // tableLayoutPanel_SocLowT2
            // 
            this.tableLayoutPanel_SocLowT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLowT2.ColumnCount = 5;
            this.tableLayoutPanel_SocLowT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLowT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLowT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLowT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLowT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLowT2.Controls.Add(this.label_SocLowTwoTime, 0, 0);
            this.tableLayoutPanel_SocLowT2.Controls.Add(this.lbl_SocLowTwoTime, 1, 0);
            this.tableLayoutPanel_SocLowT2.Controls.Add(this.label157, 2, 0);
            this.tableLayoutPanel_SocLowT2.Controls.Add(this.tB_SocLowTwoTime, 3, 0);
            this.tableLayoutPanel_SocLowT2.Controls.Add(this.Btn_Set_SocLowT2, 4, 0);
            this.tableLayoutPanel_SocLowT2.Location = new System.Drawing.Point(0, 1522);
            this.tableLayoutPanel_SocLowT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLowT2.Name = "tableLayoutPanel_SocLowT2";
            this.tableLayoutPanel_SocLowT2.RowCount = 1;
            this.tableLayoutPanel_SocLowT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLowT2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLowT2.TabIndex = 12;
            // 
            // label_SocLowTwoTime
            // 
            this.label_SocLowTwoTime.AutoSize = true;
            this.label_SocLowTwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowTwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_SocLowTwoTime.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowTwoTime.Name = "label_SocLowTwoTime";
            this.label_SocLowTwoTime.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowTwoTime.TabIndex = 6;
            this.label_SocLowTwoTime.Text = "SOC过低二级延时";
            this.label_SocLowTwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowTwoTime
            // 
            this.lbl_SocLowTwoTime.AutoSize = true;
            this.lbl_SocLowTwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowTwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowTwoTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowTwoTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowTwoTime.Name = "lbl_SocLowTwoTime";
            this.lbl_SocLowTwoTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowTwoTime.TabIndex = 3;
            this.lbl_SocLowTwoTime.Text = "3600";
            this.lbl_SocLowTwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label157.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label157.Location = new System.Drawing.Point(285, 0);
            this.label157.Margin = new System.Windows.Forms.Padding(0);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(45, 26);
            this.label157.TabIndex = 2;
            this.label157.Text = "mS";
            this.label157.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_SocLowTwoTime
            // 
            this.tB_SocLowTwoTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowTwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowTwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowTwoTime.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowTwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowTwoTime.Multiline = true;
            this.tB_SocLowTwoTime.Name = "tB_SocLowTwoTime";
            this.tB_SocLowTwoTime.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowTwoTime.TabIndex = 5;
            // 
            // Btn_Set_SocLowT2
            // 
            this.Btn_Set_SocLowT2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLowT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLowT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLowT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLowT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLowT2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLowT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLowT2.Name = "Btn_Set_SocLowT2";
            this.Btn_Set_SocLowT2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLowT2.TabIndex = 0;
            this.Btn_Set_SocLowT2.Text = "设置";
            this.Btn_Set_SocLowT2.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLowT2.Click += new System.EventHandler(this.Btn_Set_SocLowT2_Click);
            // 
            // tableLayoutPanel_SocLowR2
            // 
            this.tableLayoutPanel_SocLowR2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLowR2.ColumnCount = 5;
            this.tableLayoutPanel_SocLowR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLowR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLowR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLowR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLowR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLowR2.Controls.Add(this.label_SocLowTwoRestore, 0, 0);
            this.tableLayoutPanel_SocLowR2.Controls.Add(this.lbl_SocLowTwoRestore, 1, 0);
            this.tableLayoutPanel_SocLowR2.Controls.Add(this.label158, 2, 0);
            this.tableLayoutPanel_SocLowR2.Controls.Add(this.tB_SocLowTwoRestore, 3, 0);
            this.tableLayoutPanel_SocLowR2.Controls.Add(this.Btn_Set_SocLowR2, 4, 0);
            this.tableLayoutPanel_SocLowR2.Location = new System.Drawing.Point(0, 1550);
            this.tableLayoutPanel_SocLowR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLowR2.Name = "tableLayoutPanel_SocLowR2";
            this.tableLayoutPanel_SocLowR2.RowCount = 1;
            this.tableLayoutPanel_SocLowR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLowR2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLowR2.TabIndex = 12;
            // 
            // label_SocLowTwoRestore
            // 
            this.label_SocLowTwoRestore.AutoSize = true;
            this.label_SocLowTwoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowTwoRestore.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_SocLowTwoRestore.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowTwoRestore.Name = "label_SocLowTwoRestore";
            this.label_SocLowTwoRestore.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowTwoRestore.TabIndex = 6;
            this.label_SocLowTwoRestore.Text = "SOC过低二级恢复值";
            this.label_SocLowTwoRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowTwoRestore
            // 
            this.lbl_SocLowTwoRestore.AutoSize = true;
            this.lbl_SocLowTwoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowTwoRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowTwoRestore.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowTwoRestore.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowTwoRestore.Name = "lbl_SocLowTwoRestore";
            this.lbl_SocLowTwoRestore.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowTwoRestore.TabIndex = 3;
            this.lbl_SocLowTwoRestore.Text = "2000";
            this.lbl_SocLowTwoRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label158.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label158.Location = new System.Drawing.Point(285, 0);
            this.label158.Margin = new System.Windows.Forms.Padding(0);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(45, 26);
            this.label158.TabIndex = 2;
            this.label158.Text = "%";
            this.label158.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_SocLowTwoRestore
            // 
            this.tB_SocLowTwoRestore.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowTwoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowTwoRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowTwoRestore.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowTwoRestore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowTwoRestore.Multiline = true;
            this.tB_SocLowTwoRestore.Name = "tB_SocLowTwoRestore";
            this.tB_SocLowTwoRestore.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowTwoRestore.TabIndex = 5;
            // 
            // Btn_Set_SocLowR2
            // 
            this.Btn_Set_SocLowR2.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLowR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLowR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLowR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLowR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLowR2.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLowR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLowR2.Name = "Btn_Set_SocLowR2";
            this.Btn_Set_SocLowR2.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLowR2.TabIndex = 0;
            this.Btn_Set_SocLowR2.Text = "设置";
            this.Btn_Set_SocLowR2.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLowR2.Click += new System.EventHandler(this.Btn_Set_SocLowR2_Click);
            // 
            // tableLayoutPanel_SocLow3
            // 
            this.tableLayoutPanel_SocLow3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLow3.ColumnCount = 5;
            this.tableLayoutPanel_SocLow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLow3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLow3.Controls.Add(this.label_SocLowThree, 0, 0);
            this.tableLayoutPanel_SocLow3.Controls.Add(this.lbl_SocLowThree, 1, 0);
            this.tableLayoutPanel_SocLow3.Controls.Add(this.label75, 2, 0);
            this.tableLayoutPanel_SocLow3.Controls.Add(this.Btn_Set_SocLow3, 4, 0);
            this.tableLayoutPanel_SocLow3.Controls.Add(this.tB_SocLowThree, 3, 0);
            this.tableLayoutPanel_SocLow3.Location = new System.Drawing.Point(0, 1578);
            this.tableLayoutPanel_SocLow3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLow3.Name = "tableLayoutPanel_SocLow3";
            this.tableLayoutPanel_SocLow3.RowCount = 1;
            this.tableLayoutPanel_SocLow3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLow3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLow3.TabIndex = 16;
            // 
            // label_SocLowThree
            // 
            this.label_SocLowThree.AutoSize = true;
            this.label_SocLowThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowThree.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_SocLowThree.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowThree.Name = "label_SocLowThree";
            this.label_SocLowThree.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowThree.TabIndex = 6;
            this.label_SocLowThree.Text = "SOC过低三级值";
            this.label_SocLowThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowThree
            // 
            this.lbl_SocLowThree.AutoSize = true;
            this.lbl_SocLowThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowThree.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowThree.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowThree.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowThree.Name = "lbl_SocLowThree";
            this.lbl_SocLowThree.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowThree.TabIndex = 3;
            this.lbl_SocLowThree.Text = "2000";
            this.lbl_SocLowThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label75.Location = new System.Drawing.Point(285, 0);
            this.label75.Margin = new System.Windows.Forms.Padding(0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(45, 26);
            this.label75.TabIndex = 2;
            this.label75.Text = "%";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_SocLow3
            // 
            this.Btn_Set_SocLow3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLow3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLow3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLow3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLow3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLow3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLow3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLow3.Name = "Btn_Set_SocLow3";
            this.Btn_Set_SocLow3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLow3.TabIndex = 0;
            this.Btn_Set_SocLow3.Text = "设置";
            this.Btn_Set_SocLow3.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLow3.Click += new System.EventHandler(this.Btn_Set_SocLow3_Click);
            // 
            // tB_SocLowThree
            // 
            this.tB_SocLowThree.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowThree.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowThree.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowThree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowThree.Multiline = true;
            this.tB_SocLowThree.Name = "tB_SocLowThree";
            this.tB_SocLowThree.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowThree.TabIndex = 5;
            // 
            // tableLayoutPanel_SocLowT3
            // 
            this.tableLayoutPanel_SocLowT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLowT3.ColumnCount = 5;
            this.tableLayoutPanel_SocLowT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLowT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLowT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLowT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLowT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLowT3.Controls.Add(this.label_SocLowThreeTime, 0, 0);
            this.tableLayoutPanel_SocLowT3.Controls.Add(this.lbl_SocLowThreeTime, 1, 0);
            this.tableLayoutPanel_SocLowT3.Controls.Add(this.label80, 2, 0);
            this.tableLayoutPanel_SocLowT3.Controls.Add(this.Btn_Set_SocLowT3, 4, 0);
            this.tableLayoutPanel_SocLowT3.Controls.Add(this.tB_SocLowThreeTime, 3, 0);
            this.tableLayoutPanel_SocLowT3.Location = new System.Drawing.Point(0, 1606);
            this.tableLayoutPanel_SocLowT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLowT3.Name = "tableLayoutPanel_SocLowT3";
            this.tableLayoutPanel_SocLowT3.RowCount = 1;
            this.tableLayoutPanel_SocLowT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLowT3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLowT3.TabIndex = 15;
            // 
            // label_SocLowThreeTime
            // 
            this.label_SocLowThreeTime.AutoSize = true;
            this.label_SocLowThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_SocLowThreeTime.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowThreeTime.Name = "label_SocLowThreeTime";
            this.label_SocLowThreeTime.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowThreeTime.TabIndex = 6;
            this.label_SocLowThreeTime.Text = "SOC过低三级延时";
            this.label_SocLowThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowThreeTime
            // 
            this.lbl_SocLowThreeTime.AutoSize = true;
            this.lbl_SocLowThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowThreeTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowThreeTime.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowThreeTime.Name = "lbl_SocLowThreeTime";
            this.lbl_SocLowThreeTime.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowThreeTime.TabIndex = 3;
            this.lbl_SocLowThreeTime.Text = "2000";
            this.lbl_SocLowThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label80.Location = new System.Drawing.Point(285, 0);
            this.label80.Margin = new System.Windows.Forms.Padding(0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(45, 26);
            this.label80.TabIndex = 2;
            this.label80.Text = "mS";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_SocLowT3
            // 
            this.Btn_Set_SocLowT3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLowT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLowT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLowT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLowT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLowT3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLowT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLowT3.Name = "Btn_Set_SocLowT3";
            this.Btn_Set_SocLowT3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLowT3.TabIndex = 0;
            this.Btn_Set_SocLowT3.Text = "设置";
            this.Btn_Set_SocLowT3.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLowT3.Click += new System.EventHandler(this.Btn_Set_SocLowT3_Click);
            // 
            // tB_SocLowThreeTime
            // 
            this.tB_SocLowThreeTime.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowThreeTime.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowThreeTime.Multiline = true;
            this.tB_SocLowThreeTime.Name = "tB_SocLowThreeTime";
            this.tB_SocLowThreeTime.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowThreeTime.TabIndex = 5;
            // 
            // tableLayoutPanel_SocLowR3
            // 
            this.tableLayoutPanel_SocLowR3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_SocLowR3.ColumnCount = 5;
            this.tableLayoutPanel_SocLowR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_SocLowR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_SocLowR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_SocLowR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_SocLowR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_SocLowR3.Controls.Add(this.label_SocLowThreeRestore, 0, 0);
            this.tableLayoutPanel_SocLowR3.Controls.Add(this.lbl_SocLowThreeRestore, 1, 0);
            this.tableLayoutPanel_SocLowR3.Controls.Add(this.label76, 2, 0);
            this.tableLayoutPanel_SocLowR3.Controls.Add(this.Btn_Set_SocLowR3, 4, 0);
            this.tableLayoutPanel_SocLowR3.Controls.Add(this.tB_SocLowThreeRestore, 3, 0);
            this.tableLayoutPanel_SocLowR3.Location = new System.Drawing.Point(0, 1634);
            this.tableLayoutPanel_SocLowR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_SocLowR3.Name = "tableLayoutPanel_SocLowR3";
            this.tableLayoutPanel_SocLowR3.RowCount = 1;
            this.tableLayoutPanel_SocLowR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SocLowR3.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_SocLowR3.TabIndex = 15;
            // 
            // label_SocLowThreeRestore
            // 
            this.label_SocLowThreeRestore.AutoSize = true;
            this.label_SocLowThreeRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocLowThreeRestore.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_SocLowThreeRestore.Location = new System.Drawing.Point(3, 0);
            this.label_SocLowThreeRestore.Name = "label_SocLowThreeRestore";
            this.label_SocLowThreeRestore.Size = new System.Drawing.Size(198, 26);
            this.label_SocLowThreeRestore.TabIndex = 6;
            this.label_SocLowThreeRestore.Text = "SOC过低三级恢复值";
            this.label_SocLowThreeRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SocLowThreeRestore
            // 
            this.lbl_SocLowThreeRestore.AutoSize = true;
            this.lbl_SocLowThreeRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocLowThreeRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_SocLowThreeRestore.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocLowThreeRestore.Location = new System.Drawing.Point(207, 0);
            this.lbl_SocLowThreeRestore.Name = "lbl_SocLowThreeRestore";
            this.lbl_SocLowThreeRestore.Size = new System.Drawing.Size(75, 26);
            this.lbl_SocLowThreeRestore.TabIndex = 3;
            this.lbl_SocLowThreeRestore.Text = "2000";
            this.lbl_SocLowThreeRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label76.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label76.Location = new System.Drawing.Point(285, 0);
            this.label76.Margin = new System.Windows.Forms.Padding(0);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(45, 26);
            this.label76.TabIndex = 2;
            this.label76.Text = "%";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_SocLowR3
            // 
            this.Btn_Set_SocLowR3.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_SocLowR3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_SocLowR3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_SocLowR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_SocLowR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_SocLowR3.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_SocLowR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_SocLowR3.Name = "Btn_Set_SocLowR3";
            this.Btn_Set_SocLowR3.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_SocLowR3.TabIndex = 0;
            this.Btn_Set_SocLowR3.Text = "设置";
            this.Btn_Set_SocLowR3.UseVisualStyleBackColor = false;
            this.Btn_Set_SocLowR3.Click += new System.EventHandler(this.Btn_Set_SocLowR3_Click);
            // 
            // tB_SocLowThreeRestore
            // 
            this.tB_SocLowThreeRestore.BackColor = System.Drawing.Color.MintCream;
            this.tB_SocLowThreeRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SocLowThreeRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_SocLowThreeRestore.Location = new System.Drawing.Point(333, 2);
            this.tB_SocLowThreeRestore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_SocLowThreeRestore.Multiline = true;
            this.tB_SocLowThreeRestore.Name = "tB_SocLowThreeRestore";
            this.tB_SocLowThreeRestore.Size = new System.Drawing.Size(96, 22);
            this.tB_SocLowThreeRestore.TabIndex = 5;
            // 
            // tableLayoutPanel_AmbientTH_Tip
            // 
            this.tableLayoutPanel_AmbientTH_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_AmbientTH_Tip.ColumnCount = 5;
            this.tableLayoutPanel_AmbientTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_AmbientTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_AmbientTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_AmbientTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_AmbientTH_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel_AmbientTH_Tip.Controls.Add(this.label_ParamTip17, 0, 0);
            this.tableLayoutPanel_AmbientTH_Tip.Location = new System.Drawing.Point(0, 1662);
            this.tableLayoutPanel_AmbientTH_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_AmbientTH_Tip.Name = "tableLayoutPanel_AmbientTH_Tip";
            this.tableLayoutPanel_AmbientTH_Tip.RowCount = 1;
            this.tableLayoutPanel_AmbientTH_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AmbientTH_Tip.Size = new System.Drawing.Size(510, 34);
            this.tableLayoutPanel_AmbientTH_Tip.TabIndex = 12;
            // 
            // label_ParamTip17
            // 
            this.label_ParamTip17.AutoSize = true;
            this.tableLayoutPanel_AmbientTH_Tip.SetColumnSpan(this.label_ParamTip17, 5);
            this.label_ParamTip17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParamTip17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_ParamTip17.Location = new System.Drawing.Point(3, 0);
            this.label_ParamTip17.Name = "label_ParamTip17";
            this.label_ParamTip17.Size = new System.Drawing.Size(504, 34);
            this.label_ParamTip17.TabIndex = 0;
            this.label_ParamTip17.Text = "环境温度过高";
            this.label_ParamTip17.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_ParamTip17.Click += new System.EventHandler(this.label_ParamTip17_Click);
            // 
            // tableLayoutPanel_AmbientH1
            // 
            this.tableLayoutPanel_AmbientH1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_AmbientH1.ColumnCount = 5;
            this.tableLayoutPanel_AmbientH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_AmbientH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_AmbientH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_AmbientH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_AmbientH1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_AmbientH1.Controls.Add(this.label_BoardTempHighOne, 0, 0);
            this.tableLayoutPanel_AmbientH1.Controls.Add(this.label209, 2, 0);
            this.tableLayoutPanel_AmbientH1.Controls.Add(this.lbl_BoardTempHighOne, 1, 0);
            this.tableLayoutPanel_AmbientH1.Controls.Add(this.tB_BoardTempHighOne, 3, 0);
            this.tableLayoutPanel_AmbientH1.Controls.Add(this.Btn_Set_AmbientTHigh1, 4, 0);
            this.tableLayoutPanel_AmbientH1.Location = new System.Drawing.Point(0, 1698);
            this.tableLayoutPanel_AmbientH1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_AmbientH1.Name = "tableLayoutPanel_AmbientH1";
            this.tableLayoutPanel_AmbientH1.RowCount = 1;
            this.tableLayoutPanel_AmbientH1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AmbientH1.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_AmbientH1.TabIndex = 12;
            // 
            // label_BoardTempHighOne
            // 
            this.label_BoardTempHighOne.AutoSize = true;
            this.label_BoardTempHighOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BoardTempHighOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_BoardTempHighOne.Location = new System.Drawing.Point(3, 0);
            this.label_BoardTempHighOne.Name = "label_BoardTempHighOne";
            this.label_BoardTempHighOne.Size = new System.Drawing.Size(198, 26);
            this.label_BoardTempHighOne.TabIndex = 6;
            this.label_BoardTempHighOne.Text = "环境高温一级值";
            this.label_BoardTempHighOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label209.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label209.Location = new System.Drawing.Point(285, 0);
            this.label209.Margin = new System.Windows.Forms.Padding(0);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(45, 26);
            this.label209.TabIndex = 2;
            this.label209.Text = "℃";
            this.label209.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_BoardTempHighOne
            // 
            this.lbl_BoardTempHighOne.AutoSize = true;
            this.lbl_BoardTempHighOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BoardTempHighOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.lbl_BoardTempHighOne.ForeColor = System.Drawing.Color.Green;
            this.lbl_BoardTempHighOne.Location = new System.Drawing.Point(207, 0);
            this.lbl_BoardTempHighOne.Name = "lbl_BoardTempHighOne";
            this.lbl_BoardTempHighOne.Size = new System.Drawing.Size(75, 26);
            this.lbl_BoardTempHighOne.TabIndex = 3;
            this.lbl_BoardTempHighOne.Text = "3600";
            this.lbl_BoardTempHighOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_BoardTempHighOne
            // 
            this.tB_BoardTempHighOne.BackColor = System.Drawing.Color.MintCream;
            this.tB_BoardTempHighOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BoardTempHighOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.tB_BoardTempHighOne.Location = new System.Drawing.Point(333, 2);
            this.tB_BoardTempHighOne.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tB_BoardTempHighOne.Multiline = true;
            this.tB_BoardTempHighOne.Name = "tB_BoardTempHighOne";
            this.tB_BoardTempHighOne.Size = new System.Drawing.Size(96, 22);
            this.tB_BoardTempHighOne.TabIndex = 5;
            // 
            // Btn_Set_AmbientTHigh1
            // 
            this.Btn_Set_AmbientTHigh1.BackColor = System.Drawing.Color.Gold;
            this.Btn_Set_AmbientTHigh1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Set_AmbientTHigh1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_AmbientTHigh1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set_AmbientTHigh1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.Btn_Set_AmbientTHigh1.Location = new System.Drawing.Point(435, 2);
            this.Btn_Set_AmbientTHigh1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Btn_Set_AmbientTHigh1.Name = "Btn_Set_AmbientTHigh1";
            this.Btn_Set_AmbientTHigh1.Size = new System.Drawing.Size(72, 22);
            this.Btn_Set_AmbientTHigh1.TabIndex = 0;
            this.Btn_Set_AmbientTHigh1.Text = "设置";
            this.Btn_Set_AmbientTHigh1.UseVisualStyleBackColor = false;
            this.Btn_Set_AmbientTHigh1.Click += new System.EventHandler(this.Btn_Set_AmbientTHigh1_Click);
            // 
            // tableLayoutPanel_AmbientH2
            // 
            this.tableLayoutPanel_AmbientH2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_AmbientH2.ColumnCount = 5;
            this.tableLayoutPanel_AmbientH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel_AmbientH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel_AmbientH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel_AmbientH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel_AmbientH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_AmbientH2.Controls.Add(this.label210, 2, 0);
            this.tableLayoutPanel_AmbientH2.Controls.Add(this.label_BoardTempHighTwo, 0, 0);
            this.tableLayoutPanel_AmbientH2.Controls.Add(this.Btn_Set_AmbientTHigh2, 4, 0);
            this.tableLayoutPanel_AmbientH2.Controls.Add(this.lbl_BoardTempHighTwo, 1, 0);
            this.tableLayoutPanel_AmbientH2.Controls.Add(this.tB_BoardTempHighTwo, 3, 0);
            this.tableLayoutPanel_AmbientH2.Location = new System.Drawing.Point(0, 1726);
            this.tableLayoutPanel_AmbientH2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_AmbientH2.Name = "tableLayoutPanel_AmbientH2";
            this.tableLayoutPanel_AmbientH2.RowCount = 1;
            this.tableLayoutPanel_AmbientH2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AmbientH2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_AmbientH2.Size = new System.Drawing.Size(510, 26);
            this.tableLayoutPanel_AmbientH2.TabIndex = 13;
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label210.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label210.Location = new System.Drawing.Point(285, 0);
            this.label210.Margin = new System.Windows.Forms.Padding(0);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(45, 26);
            this.label210.TabIndex = 2;
            this.label210.Text = "℃";
            this.label210.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BoardTempHighTwo
            // 
            this.label_BoardTempHighTwo.AutoSize = true;
            this.label_BoardTempHighTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BoardTempHighTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            this.label_BoardTempHighTwo.Location = new System.Drawing.Point(3, 0);
            this.label_BoardTempHighTwo.Name = "label_BoardTempHighTwo";
            this.label_BoardTempHighTwo.Size = new System.Drawing.Size(198, 26);
            this.label_BoardTempHighTwo.TabIndex = 6;
            this.label_BoardTempHighTwo.Text = "环境高温二级值";
        }
    }
}
