using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
  public partial class FrmParameter : Form
  {

    private void InitializeComponentPart10()
    {
      this.label_ParamTip05.TextAlign = ContentAlignment.BottomCenter;
      this.label_ParamTip05.Click += new System.EventHandler(this.label_ParamTip05_Click);
      //
      // tableLayoutPanel_OCC1
      //
      this.tableLayoutPanel_OCC1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OCC1.ColumnCount = 5;
      this.tableLayoutPanel_OCC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OCC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OCC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OCC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OCC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OCC1.Controls.Add(this.label_ChgOC_OneValue, 0, 0);
      this.tableLayoutPanel_OCC1.Controls.Add(this.lbl_ChgOC_OneValue, 1, 0);
      this.tableLayoutPanel_OCC1.Controls.Add(this.label59, 2, 0);
      this.tableLayoutPanel_OCC1.Controls.Add(this.tB_ChgOC_OneValue, 3, 0);
      this.tableLayoutPanel_OCC1.Controls.Add(this.Btn_Set_OCC1, 4, 0);
      this.tableLayoutPanel_OCC1.Location = new Point(0, 502);
      this.tableLayoutPanel_OCC1.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OCC1.Name = "tableLayoutPanel_OCC1";
      this.tableLayoutPanel_OCC1.RowCount = 1;
      this.tableLayoutPanel_OCC1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OCC1.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OCC1.TabIndex = 7;
      // 
      // label_ChgOC_OneValue
      // 
      this.label_ChgOC_OneValue.AutoSize = true;
      this.label_ChgOC_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOC_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOC_OneValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOC_OneValue.Name = "label_ChgOC_OneValue";
      this.label_ChgOC_OneValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOC_OneValue.TabIndex = 6;
      this.label_ChgOC_OneValue.Text = "充电过流一级值";
      this.label_ChgOC_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // lbl_ChgOC_OneValue
      //
      this.lbl_ChgOC_OneValue.AutoSize = true;
      this.lbl_ChgOC_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOC_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOC_OneValue.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOC_OneValue.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOC_OneValue.Name = "lbl_ChgOC_OneValue";
      this.lbl_ChgOC_OneValue.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOC_OneValue.TabIndex = 3;
      this.lbl_ChgOC_OneValue.Text = "3600";
      this.lbl_ChgOC_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // label59
      //
      this.label59.AutoSize = true;
      this.label59.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label59.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label59.Location = new System.Drawing.Point(285, 0);
      this.label59.Margin = new Padding(0);
      this.label59.Name = "label59";
      this.label59.Size = new System.Drawing.Size(45, 26);
      this.label59.TabIndex = 2;
      this.label59.Text = "A";
      this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // tB_ChgOC_OneValue
      //
      this.tB_ChgOC_OneValue.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOC_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOC_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOC_OneValue.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOC_OneValue.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOC_OneValue.Multiline = true;
      this.tB_ChgOC_OneValue.Name = "tB_ChgOC_OneValue";
      this.tB_ChgOC_OneValue.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOC_OneValue.TabIndex = 5;
      //
      // Btn_Set_OCC1
      //
      this.Btn_Set_OCC1.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OCC1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OCC1.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OCC1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OCC1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OCC1.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OCC1.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OCC1.Name = "Btn_Set_OCC1";
      this.Btn_Set_OCC1.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OCC1.TabIndex = 0;
      this.Btn_Set_OCC1.Text = "设置";
      this.Btn_Set_OCC1.UseVisualStyleBackColor = false;
      this.Btn_Set_OCC1.Click += new System.EventHandler(this.Btn_Set_OCC1_Click);
      // 
      // tableLayoutPanel_OCC2
      // 
      this.tableLayoutPanel_OCC2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OCC2.ColumnCount = 5;
      this.tableLayoutPanel_OCC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OCC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OCC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OCC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OCC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OCC2.Controls.Add(this.label_ChgOC_TwoValue, 0, 0);
      this.tableLayoutPanel_OCC2.Controls.Add(this.lbl_ChgOC_TwoValue, 1, 0);
      this.tableLayoutPanel_OCC2.Controls.Add(this.label60, 2, 0);
      this.tableLayoutPanel_OCC2.Controls.Add(this.tB_ChgOC_TwoValue, 3, 0);
      this.tableLayoutPanel_OCC2.Controls.Add(this.Btn_Set_OCC2, 4, 0);
      this.tableLayoutPanel_OCC2.Location = new System.Drawing.Point(0, 530);
      this.tableLayoutPanel_OCC2.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OCC2.Name = "tableLayoutPanel_OCC2";
      this.tableLayoutPanel_OCC2.RowCount = 1;
      this.tableLayoutPanel_OCC2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OCC2.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OCC2.TabIndex = 7;
      // 
      // label_ChgOC_TwoValue
      // 
      this.label_ChgOC_TwoValue.AutoSize = true;
      this.label_ChgOC_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOC_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOC_TwoValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOC_TwoValue.Name = "label_ChgOC_TwoValue";
      this.label_ChgOC_TwoValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOC_TwoValue.TabIndex = 6;
      this.label_ChgOC_TwoValue.Text = "充电过流二级值";
      this.label_ChgOC_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOC_TwoValue
      // 
      this.lbl_ChgOC_TwoValue.AutoSize = true;
      this.lbl_ChgOC_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOC_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOC_TwoValue.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOC_TwoValue.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOC_TwoValue.Name = "lbl_ChgOC_TwoValue";
      this.lbl_ChgOC_TwoValue.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOC_TwoValue.TabIndex = 3;
      this.lbl_ChgOC_TwoValue.Text = "3600";
      this.lbl_ChgOC_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label60
      // 
      this.label60.AutoSize = true;
      this.label60.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label60.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label60.Location = new System.Drawing.Point(285, 0);
      this.label60.Margin = new Padding(0);
      this.label60.Name = "label60";
      this.label60.Size = new System.Drawing.Size(45, 26);
      this.label60.TabIndex = 2;
      this.label60.Text = "A";
      this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOC_TwoValue
      // 
      this.tB_ChgOC_TwoValue.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOC_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOC_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOC_TwoValue.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOC_TwoValue.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOC_TwoValue.Multiline = true;
      this.tB_ChgOC_TwoValue.Name = "tB_ChgOC_TwoValue";
      this.tB_ChgOC_TwoValue.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOC_TwoValue.TabIndex = 5;
      // 
      // Btn_Set_OCC2
      // 
      this.Btn_Set_OCC2.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OCC2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OCC2.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OCC2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OCC2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OCC2.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OCC2.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OCC2.Name = "Btn_Set_OCC2";
      this.Btn_Set_OCC2.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OCC2.TabIndex = 0;
      this.Btn_Set_OCC2.Text = "设置";
      this.Btn_Set_OCC2.UseVisualStyleBackColor = false;
      this.Btn_Set_OCC2.Click += new System.EventHandler(this.Btn_Set_OCC2_Click);
      // 
      // tableLayoutPanel_OCCT
      // 
      this.tableLayoutPanel_OCCT.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OCCT.ColumnCount = 5;
      this.tableLayoutPanel_OCCT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OCCT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OCCT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OCCT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OCCT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OCCT.Controls.Add(this.label_ChgOC_TwoTime, 0, 0);
      this.tableLayoutPanel_OCCT.Controls.Add(this.lbl_ChgOC_TwoTime, 1, 0);
      this.tableLayoutPanel_OCCT.Controls.Add(this.label61, 2, 0);
      this.tableLayoutPanel_OCCT.Controls.Add(this.tB_ChgOC_TwoTime, 3, 0);
      this.tableLayoutPanel_OCCT.Controls.Add(this.Btn_Set_OCCT2, 4, 0);
      this.tableLayoutPanel_OCCT.Location = new System.Drawing.Point(0, 558);
      this.tableLayoutPanel_OCCT.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OCCT.Name = "tableLayoutPanel_OCCT";
      this.tableLayoutPanel_OCCT.RowCount = 1;
      this.tableLayoutPanel_OCCT.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OCCT.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OCCT.TabIndex = 7;
      // 
      // label_ChgOC_TwoTime
      // 
      this.label_ChgOC_TwoTime.AutoSize = true;
      this.label_ChgOC_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOC_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOC_TwoTime.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOC_TwoTime.Name = "label_ChgOC_TwoTime";
      this.label_ChgOC_TwoTime.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOC_TwoTime.TabIndex = 6;
      this.label_ChgOC_TwoTime.Text = "充电过流二级延时";
      this.label_ChgOC_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOC_TwoTime
      // 
      this.lbl_ChgOC_TwoTime.AutoSize = true;
      this.lbl_ChgOC_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOC_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOC_TwoTime.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOC_TwoTime.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOC_TwoTime.Name = "lbl_ChgOC_TwoTime";
      this.lbl_ChgOC_TwoTime.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOC_TwoTime.TabIndex = 3;
      this.lbl_ChgOC_TwoTime.Text = "3600";
      this.lbl_ChgOC_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label61
      // 
      this.label61.AutoSize = true;
      this.label61.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label61.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label61.Location = new System.Drawing.Point(285, 0);
      this.label61.Margin = new Padding(0);
      this.label61.Name = "label61";
      this.label61.Size = new System.Drawing.Size(45, 26);
      this.label61.TabIndex = 2;
      this.label61.Text = "mS";
      this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOC_TwoTime
      // 
      this.tB_ChgOC_TwoTime.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOC_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOC_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOC_TwoTime.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOC_TwoTime.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOC_TwoTime.Multiline = true;
      this.tB_ChgOC_TwoTime.Name = "tB_ChgOC_TwoTime";
      this.tB_ChgOC_TwoTime.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOC_TwoTime.TabIndex = 5;
      // 
      // Btn_Set_OCCT2
      // 
      this.Btn_Set_OCCT2.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OCCT2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OCCT2.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OCCT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OCCT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OCCT2.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OCCT2.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OCCT2.Name = "Btn_Set_OCCT2";
      this.Btn_Set_OCCT2.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OCCT2.TabIndex = 0;
      this.Btn_Set_OCCT2.Text = "设置";
      this.Btn_Set_OCCT2.UseVisualStyleBackColor = false;
      this.Btn_Set_OCCT2.Click += new System.EventHandler(this.Btn_Set_OCCT2_Click);
      // 
      // tableLayoutPanel_OCC3
      // 
      this.tableLayoutPanel_OCC3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OCC3.ColumnCount = 5;
      this.tableLayoutPanel_OCC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OCC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OCC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OCC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OCC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OCC3.Controls.Add(this.label_ChgOC_ThreeValue, 0, 0);
      this.tableLayoutPanel_OCC3.Controls.Add(this.lbl_ChgOC_ThreeValue, 1, 0);
      this.tableLayoutPanel_OCC3.Controls.Add(this.label62, 2, 0);
      this.tableLayoutPanel_OCC3.Controls.Add(this.tB_ChgOC_ThreeValue, 3, 0);
      this.tableLayoutPanel_OCC3.Controls.Add(this.Btn_Set_OCC3, 4, 0);
      this.tableLayoutPanel_OCC3.Location = new System.Drawing.Point(0, 586);
      this.tableLayoutPanel_OCC3.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OCC3.Name = "tableLayoutPanel_OCC3";
      this.tableLayoutPanel_OCC3.RowCount = 1;
      this.tableLayoutPanel_OCC3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OCC3.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OCC3.TabIndex = 7;
      // 
      // label_ChgOC_ThreeValue
      // 
      this.label_ChgOC_ThreeValue.AutoSize = true;
      this.label_ChgOC_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOC_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOC_ThreeValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOC_ThreeValue.Name = "label_ChgOC_ThreeValue";
      this.label_ChgOC_ThreeValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOC_ThreeValue.TabIndex = 6;
      this.label_ChgOC_ThreeValue.Text = "充电过流三级值";
      this.label_ChgOC_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOC_ThreeValue
      // 
      this.lbl_ChgOC_ThreeValue.AutoSize = true;
      this.lbl_ChgOC_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOC_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOC_ThreeValue.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOC_ThreeValue.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOC_ThreeValue.Name = "lbl_ChgOC_ThreeValue";
      this.lbl_ChgOC_ThreeValue.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOC_ThreeValue.TabIndex = 3;
      this.lbl_ChgOC_ThreeValue.Text = "2000";
      this.lbl_ChgOC_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label62
      // 
      this.label62.AutoSize = true;
      this.label62.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label62.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label62.Location = new System.Drawing.Point(285, 0);
      this.label62.Margin = new Padding(0);
      this.label62.Name = "label62";
      this.label62.Size = new System.Drawing.Size(45, 26);
      this.label62.TabIndex = 2;
      this.label62.Text = "A";
      this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOC_ThreeValue
      // 
      this.tB_ChgOC_ThreeValue.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOC_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOC_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOC_ThreeValue.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOC_ThreeValue.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOC_ThreeValue.Multiline = true;
      this.tB_ChgOC_ThreeValue.Name = "tB_ChgOC_ThreeValue";
      this.tB_ChgOC_ThreeValue.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOC_ThreeValue.TabIndex = 5;
      // 
      // Btn_Set_OCC3
      // 
      this.Btn_Set_OCC3.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OCC3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OCC3.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OCC3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OCC3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OCC3.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OCC3.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OCC3.Name = "Btn_Set_OCC3";
      this.Btn_Set_OCC3.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OCC3.TabIndex = 0;
      this.Btn_Set_OCC3.Text = "设置";
      this.Btn_Set_OCC3.UseVisualStyleBackColor = false;
      this.Btn_Set_OCC3.Click += new System.EventHandler(this.Btn_Set_OCC3_Click);
      // 
      // tableLayoutPanel_OCCT3
      // 
      this.tableLayoutPanel_OCCT3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OCCT3.ColumnCount = 5;
      this.tableLayoutPanel_OCCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OCCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OCCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OCCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OCCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OCCT3.Controls.Add(this.label_ChgOC_ThreeTime, 0, 0);
      this.tableLayoutPanel_OCCT3.Controls.Add(this.lbl_ChgOC_ThreeTime, 1, 0);
      this.tableLayoutPanel_OCCT3.Controls.Add(this.label106, 2, 0);
      this.tableLayoutPanel_OCCT3.Controls.Add(this.tB_ChgOC_ThreeTime, 3, 0);
      this.tableLayoutPanel_OCCT3.Controls.Add(this.Btn_Set_OCCT3, 4, 0);
      this.tableLayoutPanel_OCCT3.Location = new System.Drawing.Point(0, 614);
      this.tableLayoutPanel_OCCT3.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OCCT3.Name = "tableLayoutPanel_OCCT3";
      this.tableLayoutPanel_OCCT3.RowCount = 1;
      this.tableLayoutPanel_OCCT3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OCCT3.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OCCT3.TabIndex = 7;
      // 
      // label_ChgOC_ThreeTime
      // 
      this.label_ChgOC_ThreeTime.AutoSize = true;
      this.label_ChgOC_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOC_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOC_ThreeTime.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOC_ThreeTime.Name = "label_ChgOC_ThreeTime";
      this.label_ChgOC_ThreeTime.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOC_ThreeTime.TabIndex = 7;
      this.label_ChgOC_ThreeTime.Text = "充电过流三级延时";
      this.label_ChgOC_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOC_ThreeTime
      // 
      this.lbl_ChgOC_ThreeTime.AutoSize = true;
      this.lbl_ChgOC_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOC_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOC_ThreeTime.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOC_ThreeTime.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOC_ThreeTime.Name = "lbl_ChgOC_ThreeTime";
      this.lbl_ChgOC_ThreeTime.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOC_ThreeTime.TabIndex = 3;
      this.lbl_ChgOC_ThreeTime.Text = "2000";
      this.lbl_ChgOC_ThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label106
      // 
      this.label106.AutoSize = true;
      this.label106.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label106.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label106.Location = new System.Drawing.Point(285, 0);
      this.label106.Margin = new Padding(0);
      this.label106.Name = "label106";
      this.label106.Size = new System.Drawing.Size(45, 26);
      this.label106.TabIndex = 8;
      this.label106.Text = "mS";
      this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOC_ThreeTime
      // 
      this.tB_ChgOC_ThreeTime.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOC_ThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOC_ThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOC_ThreeTime.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOC_ThreeTime.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOC_ThreeTime.Multiline = true;
      this.tB_ChgOC_ThreeTime.Name = "tB_ChgOC_ThreeTime";
      this.tB_ChgOC_ThreeTime.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOC_ThreeTime.TabIndex = 5;
      // 
      // Btn_Set_OCCT3
      // 
      this.Btn_Set_OCCT3.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OCCT3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OCCT3.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OCCT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OCCT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OCCT3.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OCCT3.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OCCT3.Name = "Btn_Set_OCCT3";
      this.Btn_Set_OCCT3.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OCCT3.TabIndex = 0;
      this.Btn_Set_OCCT3.Text = "设置";
      this.Btn_Set_OCCT3.UseVisualStyleBackColor = false;
      this.Btn_Set_OCCT3.Click += new System.EventHandler(this.Btn_Set_OCCT3_Click);
      // 
      // tableLayoutPanel_OTC_Tip
      // 
      this.tableLayoutPanel_OTC_Tip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
      this.tableLayoutPanel_OTC_Tip.ColumnCount = 5;
      this.tableLayoutPanel_OTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
      this.tableLayoutPanel_OTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
      this.tableLayoutPanel_OTC_Tip.Controls.Add(this.label_ParamTip07, 0, 0);
      this.tableLayoutPanel_OTC_Tip.Location = new Point(0, 642);
      this.tableLayoutPanel_OTC_Tip.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OTC_Tip.Name = "tableLayoutPanel_OTC_Tip";
      this.tableLayoutPanel_OTC_Tip.RowCount = 1;
      this.tableLayoutPanel_OTC_Tip.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OTC_Tip.Size = new System.Drawing.Size(510, 34);
      this.tableLayoutPanel_OTC_Tip.TabIndex = 7;
      // 
      // label_ParamTip07
      // 
      this.label_ParamTip07.AutoSize = true;
      this.tableLayoutPanel_OTC_Tip.SetColumnSpan(this.label_ParamTip07, 5);
      this.label_ParamTip07.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ParamTip07.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ParamTip07.Location = new System.Drawing.Point(3, 0);
      this.label_ParamTip07.Name = "label_ParamTip07";
      this.label_ParamTip07.Size = new System.Drawing.Size(504, 34);
      this.label_ParamTip07.TabIndex = 0;
      this.label_ParamTip07.Text = "充电高温";
      this.label_ParamTip07.TextAlign = ContentAlignment.BottomCenter;
      this.label_ParamTip07.Click += new System.EventHandler(this.label_ParamTip07_Click);

      // tableLayoutPanel_OTC1
      // 
      this.tableLayoutPanel_OTC1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OTC1.ColumnCount = 5;
      this.tableLayoutPanel_OTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OTC1.Controls.Add(this.label_ChgOT_OneValue, 0, 0);
      this.tableLayoutPanel_OTC1.Controls.Add(this.lbl_ChgOT_OneValue, 1, 0);
      this.tableLayoutPanel_OTC1.Controls.Add(this.label85, 2, 0);
      this.tableLayoutPanel_OTC1.Controls.Add(this.tB_ChgOT_OneValue, 3, 0);
      this.tableLayoutPanel_OTC1.Controls.Add(this.Btn_Set_OTC1, 4, 0);
      this.tableLayoutPanel_OTC1.Location = new Point(0, 678);
      this.tableLayoutPanel_OTC1.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OTC1.Name = "tableLayoutPanel_OTC1";
      this.tableLayoutPanel_OTC1.RowCount = 1;
      this.tableLayoutPanel_OTC1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OTC1.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OTC1.TabIndex = 8;
      // 
      // label_ChgOT_OneValue
      // 
      this.label_ChgOT_OneValue.AutoSize = true;
      this.label_ChgOT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOT_OneValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOT_OneValue.Name = "label_ChgOT_OneValue";
      this.label_ChgOT_OneValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOT_OneValue.TabIndex = 6;
      this.label_ChgOT_OneValue.Text = "充电高温一级值";
      this.label_ChgOT_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOT_OneValue
      // 
      this.lbl_ChgOT_OneValue.AutoSize = true;
      this.lbl_ChgOT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOT_OneValue.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOT_OneValue.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOT_OneValue.Name = "lbl_ChgOT_OneValue";
      this.lbl_ChgOT_OneValue.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOT_OneValue.TabIndex = 3;
      this.lbl_ChgOT_OneValue.Text = "3600";
      this.lbl_ChgOT_OneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label85
      // 
      this.label85.AutoSize = true;
      this.label85.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label85.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label85.Location = new System.Drawing.Point(285, 0);
      this.label85.Margin = new Padding(0);
      this.label85.Name = "label85";
      this.label85.Size = new System.Drawing.Size(45, 26);
      this.label85.TabIndex = 2;
      this.label85.Text = "℃";
      this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOT_OneValue
      // 
      this.tB_ChgOT_OneValue.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOT_OneValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOT_OneValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOT_OneValue.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOT_OneValue.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOT_OneValue.Multiline = true;
      this.tB_ChgOT_OneValue.Name = "tB_ChgOT_OneValue";
      this.tB_ChgOT_OneValue.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOT_OneValue.TabIndex = 5;
      // 
      // Btn_Set_OTC1
      // 
      this.Btn_Set_OTC1.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OTC1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OTC1.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OTC1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OTC1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OTC1.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OTC1.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OTC1.Name = "Btn_Set_OTC1";
      this.Btn_Set_OTC1.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OTC1.TabIndex = 0;
      this.Btn_Set_OTC1.Text = "设置";
      this.Btn_Set_OTC1.UseVisualStyleBackColor = false;
      this.Btn_Set_OTC1.Click += new System.EventHandler(this.Btn_Set_OTC1_Click);
      // 
      // tableLayoutPanel_OTC2
      // 
      this.tableLayoutPanel_OTC2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OTC2.ColumnCount = 5;
      this.tableLayoutPanel_OTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OTC2.Controls.Add(this.label_ChgOT_TwoValue, 0, 0);
      this.tableLayoutPanel_OTC2.Controls.Add(this.lbl_ChgOT_TwoValue, 1, 0);
      this.tableLayoutPanel_OTC2.Controls.Add(this.label86, 2, 0);
      this.tableLayoutPanel_OTC2.Controls.Add(this.tB_ChgOT_TwoValue, 3, 0);
      this.tableLayoutPanel_OTC2.Controls.Add(this.Btn_Set_OTC2, 4, 0);
      this.tableLayoutPanel_OTC2.Location = new System.Drawing.Point(0, 706);
      this.tableLayoutPanel_OTC2.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OTC2.Name = "tableLayoutPanel_OTC2";
      this.tableLayoutPanel_OTC2.RowCount = 1;
      this.tableLayoutPanel_OTC2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OTC2.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OTC2.TabIndex = 8;
      // 
      // label_ChgOT_TwoValue
      // 
      this.label_ChgOT_TwoValue.AutoSize = true;
      this.label_ChgOT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOT_TwoValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOT_TwoValue.Name = "label_ChgOT_TwoValue";
      this.label_ChgOT_TwoValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOT_TwoValue.TabIndex = 6;
      this.label_ChgOT_TwoValue.Text = "充电高温二级值";
      this.label_ChgOT_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOT_TwoValue
      // 
      this.lbl_ChgOT_TwoValue.AutoSize = true;
      this.lbl_ChgOT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOT_TwoValue.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOT_TwoValue.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOT_TwoValue.Name = "lbl_ChgOT_TwoValue";
      this.lbl_ChgOT_TwoValue.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOT_TwoValue.TabIndex = 3;
      this.lbl_ChgOT_TwoValue.Text = "3600";
      this.lbl_ChgOT_TwoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label86
      // 
      this.label86.AutoSize = true;
      this.label86.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label86.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label86.Location = new System.Drawing.Point(285, 0);
      this.label86.Margin = new Padding(0);
      this.label86.Name = "label86";
      this.label86.Size = new System.Drawing.Size(45, 26);
      this.label86.TabIndex = 2;
      this.label86.Text = "℃";
      this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOT_TwoValue
      // 
      this.tB_ChgOT_TwoValue.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOT_TwoValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOT_TwoValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOT_TwoValue.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOT_TwoValue.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOT_TwoValue.Multiline = true;
      this.tB_ChgOT_TwoValue.Name = "tB_ChgOT_TwoValue";
      this.tB_ChgOT_TwoValue.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOT_TwoValue.TabIndex = 5;
      // 
      // Btn_Set_OTC2
      // 
      this.Btn_Set_OTC2.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OTC2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OTC2.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OTC2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OTC2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OTC2.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OTC2.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OTC2.Name = "Btn_Set_OTC2";
      this.Btn_Set_OTC2.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OTC2.TabIndex = 0;
      this.Btn_Set_OTC2.Text = "设置";
      this.Btn_Set_OTC2.UseVisualStyleBackColor = false;
      this.Btn_Set_OTC2.Click += new System.EventHandler(this.Btn_Set_OTC2_Click);
      // 
      // tableLayoutPanel_OTCT2
      // 
      this.tableLayoutPanel_OTCT2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OTCT2.ColumnCount = 5;
      this.tableLayoutPanel_OTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OTCT2.Controls.Add(this.label_ChgOT_TwoTime, 0, 0);
      this.tableLayoutPanel_OTCT2.Controls.Add(this.lbl_ChgOT_TwoTime, 1, 0);
      this.tableLayoutPanel_OTCT2.Controls.Add(this.label87, 2, 0);
      this.tableLayoutPanel_OTCT2.Controls.Add(this.tB_ChgOT_TwoTime, 3, 0);
      this.tableLayoutPanel_OTCT2.Controls.Add(this.Btn_Set_OTCT2, 4, 0);
      this.tableLayoutPanel_OTCT2.Location = new System.Drawing.Point(0, 734);
      this.tableLayoutPanel_OTCT2.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OTCT2.Name = "tableLayoutPanel_OTCT2";
      this.tableLayoutPanel_OTCT2.RowCount = 1;
      this.tableLayoutPanel_OTCT2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OTCT2.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OTCT2.TabIndex = 8;
      // 
      // label_ChgOT_TwoTime
      // 
      this.label_ChgOT_TwoTime.AutoSize = true;
      this.label_ChgOT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOT_TwoTime.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOT_TwoTime.Name = "label_ChgOT_TwoTime";
      this.label_ChgOT_TwoTime.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOT_TwoTime.TabIndex = 6;
      this.label_ChgOT_TwoTime.Text = "充电高温二级延时";
      this.label_ChgOT_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_ChgOT_TwoTime
      // 
      this.lbl_ChgOT_TwoTime.AutoSize = true;
      this.lbl_ChgOT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOT_TwoTime.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOT_TwoTime.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOT_TwoTime.Name = "lbl_ChgOT_TwoTime";
      this.lbl_ChgOT_TwoTime.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOT_TwoTime.TabIndex = 3;
      this.lbl_ChgOT_TwoTime.Text = "3600";
      this.lbl_ChgOT_TwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label87
      // 
      this.label87.AutoSize = true;
      this.label87.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label87.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label87.Location = new System.Drawing.Point(285, 0);
      this.label87.Margin = new Padding(0);
      this.label87.Name = "label87";
      this.label87.Size = new System.Drawing.Size(45, 26);
      this.label87.TabIndex = 2;
      this.label87.Text = "mS";
      this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOT_TwoTime
      // 
      this.tB_ChgOT_TwoTime.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOT_TwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOT_TwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOT_TwoTime.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOT_TwoTime.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOT_TwoTime.Multiline = true;
      this.tB_ChgOT_TwoTime.Name = "tB_ChgOT_TwoTime";
      this.tB_ChgOT_TwoTime.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOT_TwoTime.TabIndex = 5;
      // 
      // Btn_Set_OTCT2
      // 
      this.Btn_Set_OTCT2.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OTCT2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OTCT2.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OTCT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OTCT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OTCT2.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OTCT2.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OTCT2.Name = "Btn_Set_OTCT2";
      this.Btn_Set_OTCT2.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OTCT2.TabIndex = 0;
      this.Btn_Set_OTCT2.Text = "设置";
      this.Btn_Set_OTCT2.UseVisualStyleBackColor = false;
      this.Btn_Set_OTCT2.Click += new System.EventHandler(this.Btn_Set_OTCT2_Click);
      // 
      // tableLayoutPanel_OTCR2
      // 
      this.tableLayoutPanel_OTCR2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OTCR2.ColumnCount = 5;
      this.tableLayoutPanel_OTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OTCR2.Controls.Add(this.label_ChgOT_TwoRestoreValue, 0, 0);
      this.tableLayoutPanel_OTCR2.Controls.Add(this.Btn_Set_OTCR2, 4, 0);
      this.tableLayoutPanel_OTCR2.Controls.Add(this.lbl_ChgOT_TwoRestoreValue, 1, 0);
      this.tableLayoutPanel_OTCR2.Controls.Add(this.label88, 2, 0);
      this.tableLayoutPanel_OTCR2.Controls.Add(this.tB_ChgOT_TwoRestoreValue, 3, 0);
      this.tableLayoutPanel_OTCR2.Location = new System.Drawing.Point(0, 762);
      this.tableLayoutPanel_OTCR2.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OTCR2.Name = "tableLayoutPanel_OTCR2";
      this.tableLayoutPanel_OTCR2.RowCount = 1;
      this.tableLayoutPanel_OTCR2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OTCR2.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OTCR2.TabIndex = 8;
      // 
      // label_ChgOT_TwoRestoreValue
      // 
      this.label_ChgOT_TwoRestoreValue.AutoSize = true;
      this.label_ChgOT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.label_ChgOT_TwoRestoreValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOT_TwoRestoreValue.Name = "label_ChgOT_TwoRestoreValue";
      this.label_ChgOT_TwoRestoreValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOT_TwoRestoreValue.TabIndex = 6;
      this.label_ChgOT_TwoRestoreValue.Text = "充电高温二级恢复值";
      this.label_ChgOT_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Btn_Set_OTCR2
      // 
      this.Btn_Set_OTCR2.BackColor = System.Drawing.Color.Gold;
      this.Btn_Set_OTCR2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Btn_Set_OTCR2.FlatAppearance.BorderSize = 0;
      this.Btn_Set_OTCR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Btn_Set_OTCR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Btn_Set_OTCR2.Location = new System.Drawing.Point(435, 2);
      this.Btn_Set_OTCR2.Margin = new Padding(3, 2, 3, 2);
      this.Btn_Set_OTCR2.Name = "Btn_Set_OTCR2";
      this.Btn_Set_OTCR2.Size = new System.Drawing.Size(72, 22);
      this.Btn_Set_OTCR2.TabIndex = 0;
      this.Btn_Set_OTCR2.Text = "设置";
      this.Btn_Set_OTCR2.UseVisualStyleBackColor = false;
      this.Btn_Set_OTCR2.Click += new System.EventHandler(this.Btn_Set_OTCR2_Click);
      // 
      // lbl_ChgOT_TwoRestoreValue
      // 
      this.lbl_ChgOT_TwoRestoreValue.AutoSize = true;
      this.lbl_ChgOT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_ChgOT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lbl_ChgOT_TwoRestoreValue.ForeColor = System.Drawing.Color.Green;
      this.lbl_ChgOT_TwoRestoreValue.Location = new System.Drawing.Point(207, 0);
      this.lbl_ChgOT_TwoRestoreValue.Name = "lbl_ChgOT_TwoRestoreValue";
      this.lbl_ChgOT_TwoRestoreValue.Size = new System.Drawing.Size(75, 26);
      this.lbl_ChgOT_TwoRestoreValue.TabIndex = 3;
      this.lbl_ChgOT_TwoRestoreValue.Text = "2000";
      this.lbl_ChgOT_TwoRestoreValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label88
      // 
      this.label88.AutoSize = true;
      this.label88.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label88.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label88.Location = new System.Drawing.Point(285, 0);
      this.label88.Margin = new Padding(0);
      this.label88.Name = "label88";
      this.label88.Size = new System.Drawing.Size(45, 26);
      this.label88.TabIndex = 2;
      this.label88.Text = "℃";
      this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tB_ChgOT_TwoRestoreValue
      // 
      this.tB_ChgOT_TwoRestoreValue.BackColor = System.Drawing.Color.MintCream;
      this.tB_ChgOT_TwoRestoreValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tB_ChgOT_TwoRestoreValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.tB_ChgOT_TwoRestoreValue.Location = new System.Drawing.Point(333, 2);
      this.tB_ChgOT_TwoRestoreValue.Margin = new Padding(3, 2, 3, 2);
      this.tB_ChgOT_TwoRestoreValue.Multiline = true;
      this.tB_ChgOT_TwoRestoreValue.Name = "tB_ChgOT_TwoRestoreValue";
      this.tB_ChgOT_TwoRestoreValue.Size = new System.Drawing.Size(96, 22);
      this.tB_ChgOT_TwoRestoreValue.TabIndex = 5;
      // 
      // tableLayoutPanel_OTC3
      // 
      this.tableLayoutPanel_OTC3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tableLayoutPanel_OTC3.ColumnCount = 5;
      this.tableLayoutPanel_OTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
      this.tableLayoutPanel_OTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
      this.tableLayoutPanel_OTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
      this.tableLayoutPanel_OTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel_OTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel_OTC3.Controls.Add(this.label_ChgOT_ThreeValue, 0, 0);
      this.tableLayoutPanel_OTC3.Controls.Add(this.Btn_Set_OTC3, 4, 0);
      this.tableLayoutPanel_OTC3.Controls.Add(this.tB_ChgOT_ThreeValue, 3, 0);
      this.tableLayoutPanel_OTC3.Controls.Add(this.label28, 2, 0);
      this.tableLayoutPanel_OTC3.Controls.Add(this.lbl_ChgOT_ThreeValue, 1, 0);
      this.tableLayoutPanel_OTC3.Location = new System.Drawing.Point(0, 790);
      this.tableLayoutPanel_OTC3.Margin = new Padding(0, 2, 0, 0);
      this.tableLayoutPanel_OTC3.Name = "tableLayoutPanel_OTC3";
      this.tableLayoutPanel_OTC3.RowCount = 1;
      this.tableLayoutPanel_OTC3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel_OTC3.Size = new System.Drawing.Size(510, 26);
      this.tableLayoutPanel_OTC3.TabIndex = 14;
      // 
      // label_ChgOT_ThreeValue
      // 
      this.label_ChgOT_ThreeValue.AutoSize = true;
      this.label_ChgOT_ThreeValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_ChgOT_ThreeValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label_ChgOT_ThreeValue.Location = new System.Drawing.Point(3, 0);
      this.label_ChgOT_ThreeValue.Name = "label_ChgOT_ThreeValue";
      this.label_ChgOT_ThreeValue.Size = new System.Drawing.Size(198, 26);
      this.label_ChgOT_ThreeValue.TabIndex = 6;
      this.label_ChgOT_ThreeValue.Text = "充电高温三级值";
      this.label_ChgOT_ThreeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    }
  }
}
