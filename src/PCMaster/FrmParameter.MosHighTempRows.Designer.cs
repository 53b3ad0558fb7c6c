using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Cache;

namespace PCMaster
{
    public partial class FrmParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rows sit 28 px apart: caption, current value, unit, input, set button.
        /// </summary>
        private void InitializeComponentPart7()
        {
            lbl_MosTempHighOne.Name = "lbl_MosTempHighOne";
            lbl_MosTempHighOne.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighOne.TabIndex = 4;
            lbl_MosTempHighOne.Text = "57.6";
            lbl_MosTempHighOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label145
            // 
            label145.AutoSize = true;
            label145.Dock = System.Windows.Forms.DockStyle.Fill;
            label145.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label145.Location = new System.Drawing.Point(278, 0);
            label145.Margin = new System.Windows.Forms.Padding(0);
            label145.Name = "label145";
            label145.Size = new System.Drawing.Size(44, 26);
            label145.TabIndex = 2;
            label145.Text = "℃";
            label145.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_MosTHigh1
            // 
            Btn_Set_MosTHigh1.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHigh1.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHigh1.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHigh1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHigh1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHigh1.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHigh1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHigh1.Name = "Btn_Set_MosTHigh1";
            Btn_Set_MosTHigh1.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHigh1.TabIndex = 0;
            Btn_Set_MosTHigh1.Text = "设置";
            Btn_Set_MosTHigh1.UseVisualStyleBackColor = false;
            Btn_Set_MosTHigh1.Click += new System.EventHandler(Btn_Set_MosTHigh1_Click);
            // 
            // tB_MosTempHighOne
            // 
            tB_MosTempHighOne.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighOne.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighOne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighOne.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighOne.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighOne.Multiline = true;
            tB_MosTempHighOne.Name = "tB_MosTempHighOne";
            tB_MosTempHighOne.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighOne.TabIndex = 5;
            // 
            // tableLayoutPanel_MosTH2
            // 
            tableLayoutPanel_MosTH2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_MosTH2.ColumnCount = 5;
            tableLayoutPanel_MosTH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_MosTH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel_MosTH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel_MosTH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_MosTH2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_MosTH2.Controls.Add(label_MosTempHighTwo, 0, 0);
            tableLayoutPanel_MosTH2.Controls.Add(lbl_MosTempHighTwo, 1, 0);
            tableLayoutPanel_MosTH2.Controls.Add(Btn_Set_MosTHigh2, 4, 0);
            tableLayoutPanel_MosTH2.Controls.Add(label146, 2, 0);
            tableLayoutPanel_MosTH2.Controls.Add(tB_MosTempHighTwo, 3, 0);
            tableLayoutPanel_MosTH2.Location = new System.Drawing.Point(0, 1494);
            tableLayoutPanel_MosTH2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_MosTH2.Name = "tableLayoutPanel_MosTH2";
            tableLayoutPanel_MosTH2.RowCount = 1;
            tableLayoutPanel_MosTH2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_MosTH2.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel_MosTH2.TabIndex = 11;
            // 
            // label_MosTempHighTwo
            // 
            label_MosTempHighTwo.AutoSize = true;
            label_MosTempHighTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            label_MosTempHighTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_MosTempHighTwo.Location = new System.Drawing.Point(3, 0);
            label_MosTempHighTwo.Name = "label_MosTempHighTwo";
            label_MosTempHighTwo.Size = new System.Drawing.Size(193, 26);
            label_MosTempHighTwo.TabIndex = 6;
            label_MosTempHighTwo.Text = "MOS高温二级值";
            label_MosTempHighTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MosTempHighTwo
            // 
            lbl_MosTempHighTwo.AutoSize = true;
            lbl_MosTempHighTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_MosTempHighTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_MosTempHighTwo.ForeColor = System.Drawing.Color.Green;
            lbl_MosTempHighTwo.Location = new System.Drawing.Point(202, 0);
            lbl_MosTempHighTwo.Name = "lbl_MosTempHighTwo";
            lbl_MosTempHighTwo.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighTwo.TabIndex = 4;
            lbl_MosTempHighTwo.Text = "57.6";
            lbl_MosTempHighTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_MosTHigh2
            // 
            Btn_Set_MosTHigh2.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHigh2.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHigh2.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHigh2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHigh2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHigh2.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHigh2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHigh2.Name = "Btn_Set_MosTHigh2";
            Btn_Set_MosTHigh2.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHigh2.TabIndex = 0;
            Btn_Set_MosTHigh2.Text = "设置";
            Btn_Set_MosTHigh2.UseVisualStyleBackColor = false;
            Btn_Set_MosTHigh2.Click += new System.EventHandler(Btn_Set_MosTHigh2_Click);
            // 
            // label146
            // 
            label146.AutoSize = true;
            label146.Dock = System.Windows.Forms.DockStyle.Fill;
            label146.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label146.Location = new System.Drawing.Point(278, 0);
            label146.Margin = new System.Windows.Forms.Padding(0);
            label146.Name = "label146";
            label146.Size = new System.Drawing.Size(44, 26);
            label146.TabIndex = 2;
            label146.Text = "℃";
            label146.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_MosTempHighTwo
            // 
            tB_MosTempHighTwo.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighTwo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighTwo.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighTwo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighTwo.Multiline = true;
            tB_MosTempHighTwo.Name = "tB_MosTempHighTwo";
            tB_MosTempHighTwo.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighTwo.TabIndex = 5;
            // 
            // tableLayoutPanel_MosTHT2
            // 
            tableLayoutPanel_MosTHT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_MosTHT2.ColumnCount = 5;
            tableLayoutPanel_MosTHT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_MosTHT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel_MosTHT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel_MosTHT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_MosTHT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_MosTHT2.Controls.Add(label_MosTempHighTwoTime, 0, 0);
            tableLayoutPanel_MosTHT2.Controls.Add(Btn_Set_MosTHighT2, 4, 0);
            tableLayoutPanel_MosTHT2.Controls.Add(lbl_MosTempHighTwoTime, 1, 0);
            tableLayoutPanel_MosTHT2.Controls.Add(label149, 2, 0);
            tableLayoutPanel_MosTHT2.Controls.Add(tB_MosTempHighTwoTime, 3, 0);
            tableLayoutPanel_MosTHT2.Location = new System.Drawing.Point(0, 1522);
            tableLayoutPanel_MosTHT2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_MosTHT2.Name = "tableLayoutPanel_MosTHT2";
            tableLayoutPanel_MosTHT2.RowCount = 1;
            tableLayoutPanel_MosTHT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_MosTHT2.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel_MosTHT2.TabIndex = 12;
            // 
            // label_MosTempHighTwoTime
            // 
            label_MosTempHighTwoTime.AutoSize = true;
            label_MosTempHighTwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            label_MosTempHighTwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_MosTempHighTwoTime.Location = new System.Drawing.Point(3, 0);
            label_MosTempHighTwoTime.Name = "label_MosTempHighTwoTime";
            label_MosTempHighTwoTime.Size = new System.Drawing.Size(193, 26);
            label_MosTempHighTwoTime.TabIndex = 6;
            label_MosTempHighTwoTime.Text = "MOS高温二级延时";
            label_MosTempHighTwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_Set_MosTHighT2
            // 
            Btn_Set_MosTHighT2.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHighT2.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHighT2.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHighT2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHighT2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHighT2.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHighT2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHighT2.Name = "Btn_Set_MosTHighT2";
            Btn_Set_MosTHighT2.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHighT2.TabIndex = 0;
            Btn_Set_MosTHighT2.Text = "设置";
            Btn_Set_MosTHighT2.UseVisualStyleBackColor = false;
            Btn_Set_MosTHighT2.Click += new System.EventHandler(Btn_Set_MosTHighT2_Click);
            // 
            // lbl_MosTempHighTwoTime
            // 
            lbl_MosTempHighTwoTime.AutoSize = true;
            lbl_MosTempHighTwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_MosTempHighTwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_MosTempHighTwoTime.ForeColor = System.Drawing.Color.Green;
            lbl_MosTempHighTwoTime.Location = new System.Drawing.Point(202, 0);
            lbl_MosTempHighTwoTime.Name = "lbl_MosTempHighTwoTime";
            lbl_MosTempHighTwoTime.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighTwoTime.TabIndex = 4;
            lbl_MosTempHighTwoTime.Text = "57.6";
            lbl_MosTempHighTwoTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label149
            // 
            label149.AutoSize = true;
            label149.Dock = System.Windows.Forms.DockStyle.Fill;
            label149.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label149.Location = new System.Drawing.Point(278, 0);
            label149.Margin = new System.Windows.Forms.Padding(0);
            label149.Name = "label149";
            label149.Size = new System.Drawing.Size(44, 26);
            label149.TabIndex = 2;
            label149.Text = "mS";
            label149.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tB_MosTempHighTwoTime
            // 
            tB_MosTempHighTwoTime.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighTwoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighTwoTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighTwoTime.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighTwoTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighTwoTime.Multiline = true;
            tB_MosTempHighTwoTime.Name = "tB_MosTempHighTwoTime";
            tB_MosTempHighTwoTime.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighTwoTime.TabIndex = 5;
            // 
            // tableLayoutPanel_MosTHR2
            // 
            tableLayoutPanel_MosTHR2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_MosTHR2.ColumnCount = 5;
            tableLayoutPanel_MosTHR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_MosTHR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel_MosTHR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel_MosTHR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_MosTHR2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_MosTHR2.Controls.Add(Btn_Set_MosTHighR2, 4, 0);
            tableLayoutPanel_MosTHR2.Controls.Add(label_MosTempHighTwoRestore, 0, 0);
            tableLayoutPanel_MosTHR2.Controls.Add(tB_MosTempHighTwoRestore, 3, 0);
            tableLayoutPanel_MosTHR2.Controls.Add(label150, 2, 0);
            tableLayoutPanel_MosTHR2.Controls.Add(lbl_MosTempHighTwoRestore, 1, 0);
            tableLayoutPanel_MosTHR2.Location = new System.Drawing.Point(0, 1550);
            tableLayoutPanel_MosTHR2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_MosTHR2.Name = "tableLayoutPanel_MosTHR2";
            tableLayoutPanel_MosTHR2.RowCount = 1;
            tableLayoutPanel_MosTHR2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_MosTHR2.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel_MosTHR2.TabIndex = 12;
            // 
            // Btn_Set_MosTHighR2
            // 
            Btn_Set_MosTHighR2.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHighR2.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHighR2.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHighR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHighR2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHighR2.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHighR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHighR2.Name = "Btn_Set_MosTHighR2";
            Btn_Set_MosTHighR2.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHighR2.TabIndex = 0;
            Btn_Set_MosTHighR2.Text = "设置";
            Btn_Set_MosTHighR2.UseVisualStyleBackColor = false;
            Btn_Set_MosTHighR2.Click += new System.EventHandler(Btn_Set_MosTHighR2_Click);
            // 
            // label_MosTempHighTwoRestore
            // 
            label_MosTempHighTwoRestore.AutoSize = true;
            label_MosTempHighTwoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            label_MosTempHighTwoRestore.Font = new System.Drawing.Font("微软雅黑", 9F);
            label_MosTempHighTwoRestore.Location = new System.Drawing.Point(3, 0);
            label_MosTempHighTwoRestore.Name = "label_MosTempHighTwoRestore";
            label_MosTempHighTwoRestore.Size = new System.Drawing.Size(193, 26);
            label_MosTempHighTwoRestore.TabIndex = 6;
            label_MosTempHighTwoRestore.Text = "MOS高温二级恢复值";
            label_MosTempHighTwoRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_MosTempHighTwoRestore
            // 
            tB_MosTempHighTwoRestore.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighTwoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighTwoRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighTwoRestore.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighTwoRestore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighTwoRestore.Multiline = true;
            tB_MosTempHighTwoRestore.Name = "tB_MosTempHighTwoRestore";
            tB_MosTempHighTwoRestore.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighTwoRestore.TabIndex = 5;
            // 
            // label150
            // 
            label150.AutoSize = true;
            label150.Dock = System.Windows.Forms.DockStyle.Fill;
            label150.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label150.Location = new System.Drawing.Point(278, 0);
            label150.Margin = new System.Windows.Forms.Padding(0);
            label150.Name = "label150";
            label150.Size = new System.Drawing.Size(44, 26);
            label150.TabIndex = 2;
            label150.Text = "℃";
            label150.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_MosTempHighTwoRestore
            // 
            lbl_MosTempHighTwoRestore.AutoSize = true;
            lbl_MosTempHighTwoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_MosTempHighTwoRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_MosTempHighTwoRestore.ForeColor = System.Drawing.Color.Green;
            lbl_MosTempHighTwoRestore.Location = new System.Drawing.Point(202, 0);
            lbl_MosTempHighTwoRestore.Name = "lbl_MosTempHighTwoRestore";
            lbl_MosTempHighTwoRestore.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighTwoRestore.TabIndex = 4;
            lbl_MosTempHighTwoRestore.Text = "2000";
            lbl_MosTempHighTwoRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_MosTH3
            // 
            tableLayoutPanel_MosTH3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_MosTH3.ColumnCount = 5;
            tableLayoutPanel_MosTH3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_MosTH3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel_MosTH3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel_MosTH3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_MosTH3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_MosTH3.Controls.Add(label_MosTempHighThree, 0, 0);
            tableLayoutPanel_MosTH3.Controls.Add(lbl_MosTempHighThree, 1, 0);
            tableLayoutPanel_MosTH3.Controls.Add(label78, 2, 0);
            tableLayoutPanel_MosTH3.Controls.Add(Btn_Set_MosTHigh3, 4, 0);
            tableLayoutPanel_MosTH3.Controls.Add(tB_MosTempHighThree, 3, 0);
            tableLayoutPanel_MosTH3.Location = new System.Drawing.Point(0, 1578);
            tableLayoutPanel_MosTH3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_MosTH3.Name = "tableLayoutPanel_MosTH3";
            tableLayoutPanel_MosTH3.RowCount = 1;
            tableLayoutPanel_MosTH3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_MosTH3.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel_MosTH3.TabIndex = 16;
            // 
            // label_MosTempHighThree
            // 
            label_MosTempHighThree.AutoSize = true;
            label_MosTempHighThree.Dock = System.Windows.Forms.DockStyle.Fill;
            label_MosTempHighThree.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_MosTempHighThree.Location = new System.Drawing.Point(3, 0);
            label_MosTempHighThree.Name = "label_MosTempHighThree";
            label_MosTempHighThree.Size = new System.Drawing.Size(193, 26);
            label_MosTempHighThree.TabIndex = 6;
            label_MosTempHighThree.Text = "MOS高温三级保护值";
            label_MosTempHighThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MosTempHighThree
            // 
            lbl_MosTempHighThree.AutoSize = true;
            lbl_MosTempHighThree.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_MosTempHighThree.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_MosTempHighThree.ForeColor = System.Drawing.Color.Green;
            lbl_MosTempHighThree.Location = new System.Drawing.Point(202, 0);
            lbl_MosTempHighThree.Name = "lbl_MosTempHighThree";
            lbl_MosTempHighThree.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighThree.TabIndex = 3;
            lbl_MosTempHighThree.Text = "2000";
            lbl_MosTempHighThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Dock = System.Windows.Forms.DockStyle.Fill;
            label78.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label78.Location = new System.Drawing.Point(278, 0);
            label78.Margin = new System.Windows.Forms.Padding(0);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(44, 26);
            label78.TabIndex = 2;
            label78.Text = "℃";
            label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_MosTHigh3
            // 
            Btn_Set_MosTHigh3.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHigh3.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHigh3.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHigh3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHigh3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHigh3.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHigh3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHigh3.Name = "Btn_Set_MosTHigh3";
            Btn_Set_MosTHigh3.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHigh3.TabIndex = 0;
            Btn_Set_MosTHigh3.Text = "设置";
            Btn_Set_MosTHigh3.UseVisualStyleBackColor = false;
            Btn_Set_MosTHigh3.Click += new System.EventHandler(Btn_Set_MosTHigh3_Click);
            // 
            // tB_MosTempHighThree
            // 
            tB_MosTempHighThree.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighThree.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighThree.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighThree.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighThree.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighThree.Multiline = true;
            tB_MosTempHighThree.Name = "tB_MosTempHighThree";
            tB_MosTempHighThree.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighThree.TabIndex = 5;
            // 
            // tableLayoutPanel_MosTHT3
            // 
            tableLayoutPanel_MosTHT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_MosTHT3.ColumnCount = 5;
            tableLayoutPanel_MosTHT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_MosTHT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel_MosTHT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel_MosTHT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_MosTHT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_MosTHT3.Controls.Add(label_MosTempHighThreeTime, 0, 0);
            tableLayoutPanel_MosTHT3.Controls.Add(lbl_MosTempHighThreeTime, 1, 0);
            tableLayoutPanel_MosTHT3.Controls.Add(label79, 2, 0);
            tableLayoutPanel_MosTHT3.Controls.Add(Btn_Set_MosTHighT3, 4, 0);
            tableLayoutPanel_MosTHT3.Controls.Add(tB_MosTempHighThreeTime, 3, 0);
            tableLayoutPanel_MosTHT3.Location = new System.Drawing.Point(0, 1606);
            tableLayoutPanel_MosTHT3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_MosTHT3.Name = "tableLayoutPanel_MosTHT3";
            tableLayoutPanel_MosTHT3.RowCount = 1;
            tableLayoutPanel_MosTHT3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_MosTHT3.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel_MosTHT3.TabIndex = 16;
            // 
            // label_MosTempHighThreeTime
            // 
            label_MosTempHighThreeTime.AutoSize = true;
            label_MosTempHighThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            label_MosTempHighThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_MosTempHighThreeTime.Location = new System.Drawing.Point(3, 0);
            label_MosTempHighThreeTime.Name = "label_MosTempHighThreeTime";
            label_MosTempHighThreeTime.Size = new System.Drawing.Size(193, 26);
            label_MosTempHighThreeTime.TabIndex = 6;
            label_MosTempHighThreeTime.Text = "MOS高温三级延时";
            label_MosTempHighThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MosTempHighThreeTime
            // 
            lbl_MosTempHighThreeTime.AutoSize = true;
            lbl_MosTempHighThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_MosTempHighThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_MosTempHighThreeTime.ForeColor = System.Drawing.Color.Green;
            lbl_MosTempHighThreeTime.Location = new System.Drawing.Point(202, 0);
            lbl_MosTempHighThreeTime.Name = "lbl_MosTempHighThreeTime";
            lbl_MosTempHighThreeTime.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighThreeTime.TabIndex = 3;
            lbl_MosTempHighThreeTime.Text = "2000";
            lbl_MosTempHighThreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Dock = System.Windows.Forms.DockStyle.Fill;
            label79.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label79.Location = new System.Drawing.Point(278, 0);
            label79.Margin = new System.Windows.Forms.Padding(0);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(44, 26);
            label79.TabIndex = 2;
            label79.Text = "mS";
            label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_MosTHighT3
            // 
            Btn_Set_MosTHighT3.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHighT3.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHighT3.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHighT3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHighT3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHighT3.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHighT3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHighT3.Name = "Btn_Set_MosTHighT3";
            Btn_Set_MosTHighT3.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHighT3.TabIndex = 0;
            Btn_Set_MosTHighT3.Text = "设置";
            Btn_Set_MosTHighT3.UseVisualStyleBackColor = false;
            Btn_Set_MosTHighT3.Click += new System.EventHandler(Btn_Set_MosTHighT3_Click);
            // 
            // tB_MosTempHighThreeTime
            // 
            tB_MosTempHighThreeTime.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighThreeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighThreeTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighThreeTime.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighThreeTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighThreeTime.Multiline = true;
            tB_MosTempHighThreeTime.Name = "tB_MosTempHighThreeTime";
            tB_MosTempHighThreeTime.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighThreeTime.TabIndex = 5;
            // 
            // tableLayoutPanel_MosTHR3
            // 
            tableLayoutPanel_MosTHR3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_MosTHR3.ColumnCount = 5;
            tableLayoutPanel_MosTHR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_MosTHR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel_MosTHR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel_MosTHR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_MosTHR3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_MosTHR3.Controls.Add(label_MosTempHighThreeRestore, 0, 0);
            tableLayoutPanel_MosTHR3.Controls.Add(lbl_MosTempHighThreeRestore, 1, 0);
            tableLayoutPanel_MosTHR3.Controls.Add(label77, 2, 0);
            tableLayoutPanel_MosTHR3.Controls.Add(Btn_Set_MosTHighR3, 4, 0);
            tableLayoutPanel_MosTHR3.Controls.Add(tB_MosTempHighThreeRestore, 3, 0);
            tableLayoutPanel_MosTHR3.Location = new System.Drawing.Point(0, 1634);
            tableLayoutPanel_MosTHR3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_MosTHR3.Name = "tableLayoutPanel_MosTHR3";
            tableLayoutPanel_MosTHR3.RowCount = 1;
            tableLayoutPanel_MosTHR3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_MosTHR3.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel_MosTHR3.TabIndex = 14;
            // 
            // label_MosTempHighThreeRestore
            // 
            label_MosTempHighThreeRestore.AutoSize = true;
            label_MosTempHighThreeRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            label_MosTempHighThreeRestore.Font = new System.Drawing.Font("微软雅黑", 9F);
            label_MosTempHighThreeRestore.Location = new System.Drawing.Point(3, 0);
            label_MosTempHighThreeRestore.Name = "label_MosTempHighThreeRestore";
            label_MosTempHighThreeRestore.Size = new System.Drawing.Size(193, 26);
            label_MosTempHighThreeRestore.TabIndex = 6;
            label_MosTempHighThreeRestore.Text = "MOS高温三级恢复值";
            label_MosTempHighThreeRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_MosTempHighThreeRestore
            // 
            lbl_MosTempHighThreeRestore.AutoSize = true;
            lbl_MosTempHighThreeRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_MosTempHighThreeRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_MosTempHighThreeRestore.ForeColor = System.Drawing.Color.Green;
            lbl_MosTempHighThreeRestore.Location = new System.Drawing.Point(202, 0);
            lbl_MosTempHighThreeRestore.Name = "lbl_MosTempHighThreeRestore";
            lbl_MosTempHighThreeRestore.Size = new System.Drawing.Size(73, 26);
            lbl_MosTempHighThreeRestore.TabIndex = 3;
            lbl_MosTempHighThreeRestore.Text = "2000";
            lbl_MosTempHighThreeRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.Dock = System.Windows.Forms.DockStyle.Fill;
            label77.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label77.Location = new System.Drawing.Point(278, 0);
            label77.Margin = new System.Windows.Forms.Padding(0);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(44, 26);
            label77.TabIndex = 2;
            label77.Text = "℃";
            label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Set_MosTHighR3
            // 
            Btn_Set_MosTHighR3.BackColor = System.Drawing.Color.Gold;
            Btn_Set_MosTHighR3.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Set_MosTHighR3.FlatAppearance.BorderSize = 0;
            Btn_Set_MosTHighR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Set_MosTHighR3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_MosTHighR3.Location = new System.Drawing.Point(424, 2);
            Btn_Set_MosTHighR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Set_MosTHighR3.Name = "Btn_Set_MosTHighR3";
            Btn_Set_MosTHighR3.Size = new System.Drawing.Size(72, 22);
            Btn_Set_MosTHighR3.TabIndex = 0;
            Btn_Set_MosTHighR3.Text = "设置";
            Btn_Set_MosTHighR3.UseVisualStyleBackColor = false;
            Btn_Set_MosTHighR3.Click += new System.EventHandler(Btn_Set_MosTHighR3_Click);
            // 
            // tB_MosTempHighThreeRestore
            // 
            tB_MosTempHighThreeRestore.BackColor = System.Drawing.Color.MintCream;
            tB_MosTempHighThreeRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_MosTempHighThreeRestore.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_MosTempHighThreeRestore.Location = new System.Drawing.Point(325, 2);
            tB_MosTempHighThreeRestore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_MosTempHighThreeRestore.Multiline = true;
            tB_MosTempHighThreeRestore.Name = "tB_MosTempHighThreeRestore";
            tB_MosTempHighThreeRestore.Size = new System.Drawing.Size(93, 22);
            tB_MosTempHighThreeRestore.TabIndex = 5;
            // 
            // tableLayoutPanel_SocCalibVolt_Tip
            // 
            tableLayoutPanel_SocCalibVolt_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel_SocCalibVolt_Tip.ColumnCount = 5;
            tableLayoutPanel_SocCalibVolt_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel_SocCalibVolt_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel_SocCalibVolt_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel_SocCalibVolt_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel_SocCalibVolt_Tip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            tableLayoutPanel_SocCalibVolt_Tip.Controls.Add(label_SocCalibVolt_Tip, 0, 0);
            tableLayoutPanel_SocCalibVolt_Tip.Location = new System.Drawing.Point(0, 1662);
            tableLayoutPanel_SocCalibVolt_Tip.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel_SocCalibVolt_Tip.Name = "tableLayoutPanel_SocCalibVolt_Tip";
            tableLayoutPanel_SocCalibVolt_Tip.RowCount = 1;
            tableLayoutPanel_SocCalibVolt_Tip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_SocCalibVolt_Tip.Size = new System.Drawing.Size(499, 34);
            tableLayoutPanel_SocCalibVolt_Tip.TabIndex = 12;
            // 
            // label_SocCalibVolt_Tip
            // 
            label_SocCalibVolt_Tip.AutoSize = true;
            tableLayoutPanel_SocCalibVolt_Tip.SetColumnSpan(label_SocCalibVolt_Tip, 5);
            label_SocCalibVolt_Tip.Dock = System.Windows.Forms.DockStyle.Fill;
            label_SocCalibVolt_Tip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_SocCalibVolt_Tip.Location = new System.Drawing.Point(3, 0);
            label_SocCalibVolt_Tip.Name = "label_SocCalibVolt_Tip";
            label_SocCalibVolt_Tip.Size = new System.Drawing.Size(493, 34);
            label_SocCalibVolt_Tip.TabIndex = 2;
            label_SocCalibVolt_Tip.Text = "SOC校准电压";
            label_SocCalibVolt_Tip.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tableLayoutPanel75
            // 
            tableLayoutPanel75.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel75.ColumnCount = 5;
            tableLayoutPanel75.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel75.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel75.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel75.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel75.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel75.Controls.Add(Btn_Soc0Volt, 4, 0);
            tableLayoutPanel75.Controls.Add(tB_Soc0Volt, 3, 0);
            tableLayoutPanel75.Controls.Add(label47, 2, 0);
            tableLayoutPanel75.Controls.Add(lbl_Soc0Volt, 1, 0);
            tableLayoutPanel75.Controls.Add(label_Soc0Volt, 0, 0);
            tableLayoutPanel75.Location = new System.Drawing.Point(0, 1698);
            tableLayoutPanel75.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel75.Name = "tableLayoutPanel75";
            tableLayoutPanel75.RowCount = 1;
            tableLayoutPanel75.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel75.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel75.TabIndex = 13;
            // 
            // Btn_Soc0Volt
            // 
            Btn_Soc0Volt.BackColor = System.Drawing.Color.Gold;
            Btn_Soc0Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Soc0Volt.FlatAppearance.BorderSize = 0;
            Btn_Soc0Volt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Soc0Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Soc0Volt.Location = new System.Drawing.Point(424, 2);
            Btn_Soc0Volt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Soc0Volt.Name = "Btn_Soc0Volt";
            Btn_Soc0Volt.Size = new System.Drawing.Size(72, 22);
            Btn_Soc0Volt.TabIndex = 21;
            Btn_Soc0Volt.Text = "设置";
            Btn_Soc0Volt.UseVisualStyleBackColor = false;
            Btn_Soc0Volt.Click += new System.EventHandler(Btn_Soc0Volt_Click);
            // 
            // tB_Soc0Volt
            // 
            tB_Soc0Volt.BackColor = System.Drawing.Color.MintCream;
            tB_Soc0Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_Soc0Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_Soc0Volt.Location = new System.Drawing.Point(325, 2);
            tB_Soc0Volt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_Soc0Volt.Multiline = true;
            tB_Soc0Volt.Name = "tB_Soc0Volt";
            tB_Soc0Volt.Size = new System.Drawing.Size(93, 22);
            tB_Soc0Volt.TabIndex = 20;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Dock = System.Windows.Forms.DockStyle.Fill;
            label47.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label47.Location = new System.Drawing.Point(278, 0);
            label47.Margin = new System.Windows.Forms.Padding(0);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(44, 26);
            label47.TabIndex = 19;
            label47.Text = "mV";
            label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Soc0Volt
            // 
            lbl_Soc0Volt.AutoSize = true;
            lbl_Soc0Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Soc0Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_Soc0Volt.ForeColor = System.Drawing.Color.Green;
            lbl_Soc0Volt.Location = new System.Drawing.Point(202, 0);
            lbl_Soc0Volt.Name = "lbl_Soc0Volt";
            lbl_Soc0Volt.Size = new System.Drawing.Size(73, 26);
            lbl_Soc0Volt.TabIndex = 18;
            lbl_Soc0Volt.Text = "2500";
            lbl_Soc0Volt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Soc0Volt
            // 
            label_Soc0Volt.AutoSize = true;
            label_Soc0Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            label_Soc0Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_Soc0Volt.Location = new System.Drawing.Point(3, 0);
            label_Soc0Volt.Name = "label_Soc0Volt";
            label_Soc0Volt.Size = new System.Drawing.Size(193, 26);
            label_Soc0Volt.TabIndex = 17;
            label_Soc0Volt.Text = "SOC校0电压";
            label_Soc0Volt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel47
            // 
            tableLayoutPanel47.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel47.ColumnCount = 5;
            tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel47.Controls.Add(label48, 2, 0);
            tableLayoutPanel47.Controls.Add(lbl_Soc0Time, 1, 0);
            tableLayoutPanel47.Controls.Add(label_Soc0Time, 0, 0);
            tableLayoutPanel47.Controls.Add(tB_Soc0Time, 3, 0);
            tableLayoutPanel47.Controls.Add(Btn_Soc0Time, 4, 0);
            tableLayoutPanel47.Location = new System.Drawing.Point(0, 1726);
            tableLayoutPanel47.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel47.Name = "tableLayoutPanel47";
            tableLayoutPanel47.RowCount = 1;
            tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel47.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel47.TabIndex = 16;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Dock = System.Windows.Forms.DockStyle.Fill;
            label48.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label48.Location = new System.Drawing.Point(278, 0);
            label48.Margin = new System.Windows.Forms.Padding(0);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(44, 26);
            label48.TabIndex = 9;
            label48.Text = "mS";
            label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Soc0Time
            // 
            lbl_Soc0Time.AutoSize = true;
            lbl_Soc0Time.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Soc0Time.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_Soc0Time.ForeColor = System.Drawing.Color.Green;
            lbl_Soc0Time.Location = new System.Drawing.Point(202, 0);
            lbl_Soc0Time.Name = "lbl_Soc0Time";
            lbl_Soc0Time.Size = new System.Drawing.Size(73, 26);
            lbl_Soc0Time.TabIndex = 8;
            lbl_Soc0Time.Text = "3000";
            lbl_Soc0Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Soc0Time
            // 
            label_Soc0Time.AutoSize = true;
            label_Soc0Time.Dock = System.Windows.Forms.DockStyle.Fill;
            label_Soc0Time.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_Soc0Time.Location = new System.Drawing.Point(3, 0);
            label_Soc0Time.Name = "label_Soc0Time";
            label_Soc0Time.Size = new System.Drawing.Size(193, 26);
            label_Soc0Time.TabIndex = 7;
            label_Soc0Time.Text = "SOC校0延时";
            label_Soc0Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_Soc0Time
            // 
            tB_Soc0Time.BackColor = System.Drawing.Color.MintCream;
            tB_Soc0Time.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_Soc0Time.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_Soc0Time.Location = new System.Drawing.Point(325, 2);
            tB_Soc0Time.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_Soc0Time.Multiline = true;
            tB_Soc0Time.Name = "tB_Soc0Time";
            tB_Soc0Time.Size = new System.Drawing.Size(93, 22);
            tB_Soc0Time.TabIndex = 10;
            // 
            // Btn_Soc0Time
            // 
            Btn_Soc0Time.BackColor = System.Drawing.Color.Gold;
            Btn_Soc0Time.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Soc0Time.FlatAppearance.BorderSize = 0;
            Btn_Soc0Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Soc0Time.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Btn_Soc0Time.Location = new System.Drawing.Point(424, 2);
            Btn_Soc0Time.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Btn_Soc0Time.Name = "Btn_Soc0Time";
            Btn_Soc0Time.Size = new System.Drawing.Size(72, 22);
            Btn_Soc0Time.TabIndex = 11;
            Btn_Soc0Time.Text = "设置";
            Btn_Soc0Time.UseVisualStyleBackColor = false;
            Btn_Soc0Time.Click += new System.EventHandler(Btn_Soc0Time_Click);
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 5;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tableLayoutPanel8.Controls.Add(label66, 2, 0);
            tableLayoutPanel8.Controls.Add(lbl_Soc100Volt, 1, 0);
            tableLayoutPanel8.Controls.Add(label_Soc100Volt, 0, 0);
            tableLayoutPanel8.Controls.Add(tB_Soc100Volt, 3, 0);
            tableLayoutPanel8.Controls.Add(Btn_Soc100Volt, 4, 0);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(0, 1754);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 1;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new System.Drawing.Size(499, 26);
            tableLayoutPanel8.TabIndex = 22;
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Dock = System.Windows.Forms.DockStyle.Fill;
            label66.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label66.Location = new System.Drawing.Point(278, 0);
            label66.Margin = new System.Windows.Forms.Padding(0);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(44, 26);
            label66.TabIndex = 20;
            label66.Text = "mV";
            label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Soc100Volt
            // 
            lbl_Soc100Volt.AutoSize = true;
            lbl_Soc100Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Soc100Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_Soc100Volt.ForeColor = System.Drawing.Color.Green;
            lbl_Soc100Volt.Location = new System.Drawing.Point(202, 0);
            lbl_Soc100Volt.Name = "lbl_Soc100Volt";
            lbl_Soc100Volt.Size = new System.Drawing.Size(73, 26);
            lbl_Soc100Volt.TabIndex = 19;
            lbl_Soc100Volt.Text = "2500";
            lbl_Soc100Volt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Soc100Volt
            // 
            label_Soc100Volt.AutoSize = true;
            label_Soc100Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            label_Soc100Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_Soc100Volt.Location = new System.Drawing.Point(3, 0);
            label_Soc100Volt.Name = "label_Soc100Volt";
            label_Soc100Volt.Size = new System.Drawing.Size(193, 26);
            label_Soc100Volt.TabIndex = 18;
            label_Soc100Volt.Text = "SOC校100电压";
            label_Soc100Volt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_Soc100Volt
            // 
            tB_Soc100Volt.BackColor = System.Drawing.Color.MintCream;
            tB_Soc100Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            tB_Soc100Volt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tB_Soc100Volt.Location = new System.Drawing.Point(325, 2);
            tB_Soc100Volt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tB_Soc100Volt.Multiline = true;
            tB_Soc100Volt.Name = "tB_Soc100Volt";
            tB_Soc100Volt.Size = new System.Drawing.Size(93, 22);
            tB_Soc100Volt.TabIndex = 21;
            // 
            // Btn_Soc100Volt
            // 
            Btn_Soc100Volt.BackColor = System.Drawing.Color.Gold;
            Btn_Soc100Volt.Dock = System.Windows.Forms.DockStyle.Fill;
            Btn_Soc100Volt.FlatAppearance.BorderSize = 0;
            Btn_Soc100Volt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }
    }
}
