using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.lbl_BatteryCode.TabIndex = 239;
            this.lbl_BatteryCode.Text = "01234567890123456";
            this.lbl_BatteryCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BatteryIP
            // 
            this.lbl_BatteryIP.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_BatteryIP, 5);
            this.lbl_BatteryIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BatteryIP.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BatteryIP.ForeColor = System.Drawing.Color.Green;
            this.lbl_BatteryIP.Location = new System.Drawing.Point(166, 621);
            this.lbl_BatteryIP.Name = "lbl_BatteryIP";
            this.lbl_BatteryIP.Size = new System.Drawing.Size(452, 23);
            this.lbl_BatteryIP.TabIndex = 240;
            this.lbl_BatteryIP.Text = "01234567890123456";
            this.lbl_BatteryIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SubHVersion
            // 
            this.lbl_SubHVersion.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_SubHVersion, 5);
            this.lbl_SubHVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SubHVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SubHVersion.ForeColor = System.Drawing.Color.Green;
            this.lbl_SubHVersion.Location = new System.Drawing.Point(166, 644);
            this.lbl_SubHVersion.Name = "lbl_SubHVersion";
            this.lbl_SubHVersion.Size = new System.Drawing.Size(452, 23);
            this.lbl_SubHVersion.TabIndex = 242;
            this.lbl_SubHVersion.Text = "01234567890123456";
            this.lbl_SubHVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BTName
            // 
            this.lbl_BTName.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_BTName, 5);
            this.lbl_BTName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BTName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_BTName.ForeColor = System.Drawing.Color.Green;
            this.lbl_BTName.Location = new System.Drawing.Point(166, 667);
            this.lbl_BTName.Name = "lbl_BTName";
            this.lbl_BTName.Size = new System.Drawing.Size(452, 23);
            this.lbl_BTName.TabIndex = 291;
            this.lbl_BTName.Text = "JHB-123456789AB";
            this.lbl_BTName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_0x1832Data
            // 
            this.Btn_0x1832Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1832Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1832Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1832Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1832Data.Location = new System.Drawing.Point(935, 578);
            this.Btn_0x1832Data.Name = "Btn_0x1832Data";
            this.Btn_0x1832Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1832Data.TabIndex = 246;
            this.Btn_0x1832Data.Text = "设置";
            this.Btn_0x1832Data.UseVisualStyleBackColor = false;
            this.Btn_0x1832Data.Click += new System.EventHandler(this.Btn_0x1832Data_Click);
            // 
            // Btn_0x1834Data
            // 
            this.Btn_0x1834Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1834Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1834Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1834Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1834Data.Location = new System.Drawing.Point(935, 601);
            this.Btn_0x1834Data.Name = "Btn_0x1834Data";
            this.Btn_0x1834Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1834Data.TabIndex = 247;
            this.Btn_0x1834Data.Text = "设置";
            this.Btn_0x1834Data.UseVisualStyleBackColor = false;
            this.Btn_0x1834Data.Click += new System.EventHandler(this.Btn_0x1834Data_Click);
            // 
            // Btn_0x1836Data
            // 
            this.Btn_0x1836Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1836Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1836Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1836Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1836Data.Location = new System.Drawing.Point(935, 624);
            this.Btn_0x1836Data.Name = "Btn_0x1836Data";
            this.Btn_0x1836Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1836Data.TabIndex = 248;
            this.Btn_0x1836Data.Text = "设置";
            this.Btn_0x1836Data.UseVisualStyleBackColor = false;
            this.Btn_0x1836Data.Click += new System.EventHandler(this.Btn_0x1836Data_Click);
            // 
            // Btn_0x1855Data
            // 
            this.Btn_0x1855Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1855Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1855Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1855Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1855Data.Location = new System.Drawing.Point(935, 647);
            this.Btn_0x1855Data.Name = "Btn_0x1855Data";
            this.Btn_0x1855Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1855Data.TabIndex = 250;
            this.Btn_0x1855Data.Text = "设置";
            this.Btn_0x1855Data.UseVisualStyleBackColor = false;
            this.Btn_0x1855Data.Click += new System.EventHandler(this.Btn_0x1855Data_Click);
            // 
            // tB_SubHVersion
            // 
            this.tB_SubHVersion.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_SubHVersion, 4);
            this.tB_SubHVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SubHVersion.Location = new System.Drawing.Point(624, 647);
            this.tB_SubHVersion.Name = "tB_SubHVersion";
            this.tB_SubHVersion.Size = new System.Drawing.Size(305, 21);
            this.tB_SubHVersion.TabIndex = 249;
            // 
            // tB_BTName
            // 
            this.tB_BTName.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_BTName, 4);
            this.tB_BTName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BTName.Location = new System.Drawing.Point(624, 670);
            this.tB_BTName.Name = "tB_BTName";
            this.tB_BTName.Size = new System.Drawing.Size(305, 21);
            this.tB_BTName.TabIndex = 292;
            // 
            // tB_SN_Number
            // 
            this.tB_SN_Number.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_SN_Number, 4);
            this.tB_SN_Number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SN_Number.Location = new System.Drawing.Point(624, 578);
            this.tB_SN_Number.Name = "tB_SN_Number";
            this.tB_SN_Number.Size = new System.Drawing.Size(305, 21);
            this.tB_SN_Number.TabIndex = 243;
            // 
            // tB_BatteryCode
            // 
            this.tB_BatteryCode.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_BatteryCode, 4);
            this.tB_BatteryCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BatteryCode.Location = new System.Drawing.Point(624, 601);
            this.tB_BatteryCode.Name = "tB_BatteryCode";
            this.tB_BatteryCode.Size = new System.Drawing.Size(305, 21);
            this.tB_BatteryCode.TabIndex = 244;
            // 
            // tB_BatteryIP
            // 
            this.tB_BatteryIP.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_BatteryIP, 4);
            this.tB_BatteryIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BatteryIP.Location = new System.Drawing.Point(624, 624);
            this.tB_BatteryIP.Name = "tB_BatteryIP";
            this.tB_BatteryIP.Size = new System.Drawing.Size(305, 21);
            this.tB_BatteryIP.TabIndex = 245;
            // 
            // label_SelfConsumption
            // 
            this.label_SelfConsumption.AutoSize = true;
            this.label_SelfConsumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SelfConsumption.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SelfConsumption.Location = new System.Drawing.Point(3, 253);
            this.label_SelfConsumption.Name = "label_SelfConsumption";
            this.label_SelfConsumption.Size = new System.Drawing.Size(157, 23);
            this.label_SelfConsumption.TabIndex = 251;
            this.label_SelfConsumption.Text = "自耗电";
            this.label_SelfConsumption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_SelfConsumption
            // 
            this.lbl_SelfConsumption.AutoSize = true;
            this.lbl_SelfConsumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SelfConsumption.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SelfConsumption.ForeColor = System.Drawing.Color.Green;
            this.lbl_SelfConsumption.Location = new System.Drawing.Point(166, 253);
            this.lbl_SelfConsumption.Name = "lbl_SelfConsumption";
            this.lbl_SelfConsumption.Size = new System.Drawing.Size(106, 23);
            this.lbl_SelfConsumption.TabIndex = 252;
            this.lbl_SelfConsumption.Text = "0000";
            this.lbl_SelfConsumption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_SelfConsumption
            // 
            this.tB_SelfConsumption.BackColor = System.Drawing.Color.MintCream;
            this.tB_SelfConsumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SelfConsumption.Location = new System.Drawing.Point(278, 256);
            this.tB_SelfConsumption.Name = "tB_SelfConsumption";
            this.tB_SelfConsumption.Size = new System.Drawing.Size(96, 21);
            this.tB_SelfConsumption.TabIndex = 253;
            // 
            // Btn_0x185CData
            // 
            this.Btn_0x185CData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x185CData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x185CData.FlatAppearance.BorderSize = 0;
            this.Btn_0x185CData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x185CData.Location = new System.Drawing.Point(380, 256);
            this.Btn_0x185CData.Name = "Btn_0x185CData";
            this.Btn_0x185CData.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x185CData.TabIndex = 254;
            this.Btn_0x185CData.Text = "设置";
            this.Btn_0x185CData.UseVisualStyleBackColor = false;
            this.Btn_0x185CData.Click += new System.EventHandler(this.Btn_0x185CData_Click);
            // 
            // label_FanStartTemp
            // 
            this.label_FanStartTemp.AutoSize = true;
            this.label_FanStartTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FanStartTemp.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_FanStartTemp.Location = new System.Drawing.Point(3, 276);
            this.label_FanStartTemp.Name = "label_FanStartTemp";
            this.label_FanStartTemp.Size = new System.Drawing.Size(157, 23);
            this.label_FanStartTemp.TabIndex = 255;
            this.label_FanStartTemp.Text = "风扇开启温度";
            this.label_FanStartTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_FanStartTemp
            // 
            this.lbl_FanStartTemp.AutoSize = true;
            this.lbl_FanStartTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_FanStartTemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FanStartTemp.ForeColor = System.Drawing.Color.Green;
            this.lbl_FanStartTemp.Location = new System.Drawing.Point(166, 276);
            this.lbl_FanStartTemp.Name = "lbl_FanStartTemp";
            this.lbl_FanStartTemp.Size = new System.Drawing.Size(106, 23);
            this.lbl_FanStartTemp.TabIndex = 256;
            this.lbl_FanStartTemp.Text = "0000";
            this.lbl_FanStartTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_FanStartTemp
            // 
            this.tB_FanStartTemp.BackColor = System.Drawing.Color.MintCream;
            this.tB_FanStartTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_FanStartTemp.Location = new System.Drawing.Point(278, 279);
            this.tB_FanStartTemp.Name = "tB_FanStartTemp";
            this.tB_FanStartTemp.Size = new System.Drawing.Size(96, 21);
            this.tB_FanStartTemp.TabIndex = 257;
            // 
            // Btn_0x1856Data
            // 
            this.Btn_0x1856Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1856Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1856Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1856Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1856Data.Location = new System.Drawing.Point(380, 279);
            this.Btn_0x1856Data.Name = "Btn_0x1856Data";
            this.Btn_0x1856Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1856Data.TabIndex = 258;
            this.Btn_0x1856Data.Text = "设置";
            this.Btn_0x1856Data.UseVisualStyleBackColor = false;
            this.Btn_0x1856Data.Click += new System.EventHandler(this.Btn_0x1856Data_Click);
            // 
            // label_BattaryPDate
            // 
            this.label_BattaryPDate.AutoSize = true;
            this.label_BattaryPDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BattaryPDate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BattaryPDate.Location = new System.Drawing.Point(3, 552);
            this.label_BattaryPDate.Name = "label_BattaryPDate";
            this.label_BattaryPDate.Size = new System.Drawing.Size(157, 23);
            this.label_BattaryPDate.TabIndex = 259;
            this.label_BattaryPDate.Text = "电池生产日期";
            this.label_BattaryPDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BattaryPDate
            // 
            this.lbl_BattaryPDate.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_BattaryPDate, 5);
            this.lbl_BattaryPDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BattaryPDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BattaryPDate.ForeColor = System.Drawing.Color.Green;
            this.lbl_BattaryPDate.Location = new System.Drawing.Point(166, 552);
            this.lbl_BattaryPDate.Name = "lbl_BattaryPDate";
            this.lbl_BattaryPDate.Size = new System.Drawing.Size(452, 23);
            this.lbl_BattaryPDate.TabIndex = 260;
            this.lbl_BattaryPDate.Text = "0000";
            this.lbl_BattaryPDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_0x185AData
            // 
            this.Btn_0x185AData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x185AData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x185AData.FlatAppearance.BorderSize = 0;
            this.Btn_0x185AData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x185AData.Location = new System.Drawing.Point(935, 555);
            this.Btn_0x185AData.Name = "Btn_0x185AData";
            this.Btn_0x185AData.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x185AData.TabIndex = 261;
            this.Btn_0x185AData.Text = "设置";
            this.Btn_0x185AData.UseVisualStyleBackColor = false;
            this.Btn_0x185AData.Click += new System.EventHandler(this.Btn_0x185AData_Click);
            // 
            // tl_BattaryPDate
            // 
            this.tl_BattaryPDate.ColumnCount = 6;
            this.tableLayoutPanel2.SetColumnSpan(this.tl_BattaryPDate, 4);
            this.tl_BattaryPDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.72416F));
            this.tl_BattaryPDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.68083F));
            this.tl_BattaryPDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.66944F));
            this.tl_BattaryPDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.63827F));
            this.tl_BattaryPDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.70253F));
            this.tl_BattaryPDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.58476F));
            this.tl_BattaryPDate.Controls.Add(this.tB_BattaryPDateYear, 0, 0);
            this.tl_BattaryPDate.Controls.Add(this.tB_BattaryPDateMonth, 2, 0);
            this.tl_BattaryPDate.Controls.Add(this.tB_BattaryPDateDay, 4, 0);
            this.tl_BattaryPDate.Controls.Add(this.label_BattaryPDateYear, 1, 0);
            this.tl_BattaryPDate.Controls.Add(this.label_BattaryPDateMonth, 3, 0);
            this.tl_BattaryPDate.Controls.Add(this.label_BattaryPDateDay, 5, 0);
            this.tl_BattaryPDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_BattaryPDate.Location = new System.Drawing.Point(624, 555);
            this.tl_BattaryPDate.Name = "tl_BattaryPDate";
            this.tl_BattaryPDate.RowCount = 1;
            this.tl_BattaryPDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_BattaryPDate.Size = new System.Drawing.Size(305, 17);
            this.tl_BattaryPDate.TabIndex = 268;
            // 
            // tB_BattaryPDateYear
            // 
            this.tB_BattaryPDateYear.BackColor = System.Drawing.Color.MintCream;
            this.tB_BattaryPDateYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BattaryPDateYear.Location = new System.Drawing.Point(3, 3);
            this.tB_BattaryPDateYear.Name = "tB_BattaryPDateYear";
            this.tB_BattaryPDateYear.Size = new System.Drawing.Size(57, 21);
            this.tB_BattaryPDateYear.TabIndex = 266;
            // 
            // tB_BattaryPDateMonth
            // 
            this.tB_BattaryPDateMonth.BackColor = System.Drawing.Color.MintCream;
            this.tB_BattaryPDateMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BattaryPDateMonth.Location = new System.Drawing.Point(116, 3);
            this.tB_BattaryPDateMonth.Name = "tB_BattaryPDateMonth";
            this.tB_BattaryPDateMonth.Size = new System.Drawing.Size(41, 21);
            this.tB_BattaryPDateMonth.TabIndex = 265;
            // 
            // tB_BattaryPDateDay
            // 
            this.tB_BattaryPDateDay.BackColor = System.Drawing.Color.MintCream;
            this.tB_BattaryPDateDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BattaryPDateDay.Location = new System.Drawing.Point(210, 3);
            this.tB_BattaryPDateDay.Name = "tB_BattaryPDateDay";
            this.tB_BattaryPDateDay.Size = new System.Drawing.Size(47, 21);
            this.tB_BattaryPDateDay.TabIndex = 267;
            // 
            // label_BattaryPDateYear
            // 
            this.label_BattaryPDateYear.AutoSize = true;
            this.label_BattaryPDateYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BattaryPDateYear.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BattaryPDateYear.Location = new System.Drawing.Point(66, 0);
            this.label_BattaryPDateYear.Name = "label_BattaryPDateYear";
            this.label_BattaryPDateYear.Size = new System.Drawing.Size(44, 17);
            this.label_BattaryPDateYear.TabIndex = 262;
            this.label_BattaryPDateYear.Text = "年";
            this.label_BattaryPDateYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BattaryPDateMonth
            // 
            this.label_BattaryPDateMonth.AutoSize = true;
            this.label_BattaryPDateMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BattaryPDateMonth.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BattaryPDateMonth.Location = new System.Drawing.Point(163, 0);
            this.label_BattaryPDateMonth.Name = "label_BattaryPDateMonth";
            this.label_BattaryPDateMonth.Size = new System.Drawing.Size(41, 17);
            this.label_BattaryPDateMonth.TabIndex = 263;
            this.label_BattaryPDateMonth.Text = "月";
            this.label_BattaryPDateMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BattaryPDateDay
            // 
            this.label_BattaryPDateDay.AutoSize = true;
            this.label_BattaryPDateDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BattaryPDateDay.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BattaryPDateDay.Location = new System.Drawing.Point(263, 0);
            this.label_BattaryPDateDay.Name = "label_BattaryPDateDay";
            this.label_BattaryPDateDay.Size = new System.Drawing.Size(39, 17);
            this.label_BattaryPDateDay.TabIndex = 264;
            this.label_BattaryPDateDay.Text = "日";
            this.label_BattaryPDateDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_0x1816Data
            // 
            this.Btn_0x1816Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1816Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1816Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1816Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1816Data.Font = new System.Drawing.Font("宋体", 8.5F);
            this.Btn_0x1816Data.Location = new System.Drawing.Point(935, 49);
            this.Btn_0x1816Data.Name = "Btn_0x1816Data";
            this.Btn_0x1816Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1816Data.TabIndex = 200;
            this.Btn_0x1816Data.Text = "设置";
            this.Btn_0x1816Data.UseVisualStyleBackColor = false;
            this.Btn_0x1816Data.Click += new System.EventHandler(this.Btn_0x1816Data_Click);
            // 
            // cB_SleepTime
            // 
            this.cB_SleepTime.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_SleepTime, 3);
            this.cB_SleepTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_SleepTime.FormattingEnabled = true;
            this.cB_SleepTime.Items.AddRange(new object[] {
            "不休眠"});
            this.cB_SleepTime.Location = new System.Drawing.Point(787, 49);
            this.cB_SleepTime.Name = "cB_SleepTime";
            this.cB_SleepTime.Size = new System.Drawing.Size(142, 20);
            this.cB_SleepTime.TabIndex = 273;
            this.cB_SleepTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cB_SleepTime_KeyPress);
            this.cB_SleepTime.Validated += new System.EventHandler(this.cB_SleepTime_Validated);
            // 
            // label_CapFading
            // 
            this.label_CapFading.AutoSize = true;
            this.label_CapFading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CapFading.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CapFading.Location = new System.Drawing.Point(3, 299);
            this.label_CapFading.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_CapFading.Name = "label_CapFading";
            this.label_CapFading.Size = new System.Drawing.Size(160, 23);
            this.label_CapFading.TabIndex = 192;
            this.label_CapFading.Text = "每循环100次衰减";
            this.label_CapFading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CapFading
            // 
            this.lbl_CapFading.AutoSize = true;
            this.lbl_CapFading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CapFading.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CapFading.ForeColor = System.Drawing.Color.Green;
            this.lbl_CapFading.Location = new System.Drawing.Point(166, 299);
            this.lbl_CapFading.Name = "lbl_CapFading";
            this.lbl_CapFading.Size = new System.Drawing.Size(106, 23);
            this.lbl_CapFading.TabIndex = 205;
            this.lbl_CapFading.Text = "00.00";
            this.lbl_CapFading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_CapFading
            // 
            this.tB_CapFading.BackColor = System.Drawing.Color.MintCream;
            this.tB_CapFading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_CapFading.Location = new System.Drawing.Point(278, 302);
            this.tB_CapFading.Name = "tB_CapFading";
            this.tB_CapFading.Size = new System.Drawing.Size(96, 21);
            this.tB_CapFading.TabIndex = 203;
            // 
            // Btn_0x1826Data
            // 
            this.Btn_0x1826Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1826Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1826Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1826Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1826Data.Location = new System.Drawing.Point(380, 302);
            this.Btn_0x1826Data.Name = "Btn_0x1826Data";
            this.Btn_0x1826Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1826Data.TabIndex = 204;
            this.Btn_0x1826Data.Text = "设置";
            this.Btn_0x1826Data.UseVisualStyleBackColor = false;
            this.Btn_0x1826Data.Click += new System.EventHandler(this.Btn_0x1826Data_Click);
            // 
            // label_LimitModule
            // 
            this.label_LimitModule.AutoSize = true;
            this.label_LimitModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_LimitModule.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LimitModule.Location = new System.Drawing.Point(461, 69);
            this.label_LimitModule.Name = "label_LimitModule";
            this.label_LimitModule.Size = new System.Drawing.Size(157, 23);
            this.label_LimitModule.TabIndex = 269;
            this.label_LimitModule.Text = "预充功能";
            this.label_LimitModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_LimitModule
            // 
            this.lbl_LimitModule.AutoSize = true;
            this.lbl_LimitModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_LimitModule.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_LimitModule.ForeColor = System.Drawing.Color.Green;
            this.lbl_LimitModule.Location = new System.Drawing.Point(624, 69);
            this.lbl_LimitModule.Name = "lbl_LimitModule";
            this.lbl_LimitModule.Size = new System.Drawing.Size(157, 23);
            this.lbl_LimitModule.TabIndex = 270;
            this.lbl_LimitModule.Text = "OFF";
            this.lbl_LimitModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_LimitModule
            // 
            this.cB_LimitModule.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_LimitModule, 3);
            this.cB_LimitModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_LimitModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_LimitModule.FormattingEnabled = true;
            this.cB_LimitModule.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cB_LimitModule.Location = new System.Drawing.Point(787, 72);
            this.cB_LimitModule.Name = "cB_LimitModule";
            this.cB_LimitModule.Size = new System.Drawing.Size(142, 20);
            this.cB_LimitModule.TabIndex = 271;
            // 
            // Btn_SetLimitModule
            // 
            this.Btn_SetLimitModule.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetLimitModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetLimitModule.FlatAppearance.BorderSize = 0;
            this.Btn_SetLimitModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetLimitModule.Location = new System.Drawing.Point(935, 72);
            this.Btn_SetLimitModule.Name = "Btn_SetLimitModule";
            this.Btn_SetLimitModule.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetLimitModule.TabIndex = 272;
            this.Btn_SetLimitModule.Text = "设置";
            this.Btn_SetLimitModule.UseVisualStyleBackColor = false;
            this.Btn_SetLimitModule.Click += new System.EventHandler(this.Btn_SetLimitModule_Click);
            // 
            // label_ActiveBalanceModule
            // 
            this.label_ActiveBalanceModule.AutoSize = true;
            this.label_ActiveBalanceModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ActiveBalanceModule.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ActiveBalanceModule.Location = new System.Drawing.Point(461, 299);
            this.label_ActiveBalanceModule.Name = "label_ActiveBalanceModule";
            this.label_ActiveBalanceModule.Size = new System.Drawing.Size(157, 23);
            this.label_ActiveBalanceModule.TabIndex = 274;
            this.label_ActiveBalanceModule.Text = "主动均衡模块";
            this.label_ActiveBalanceModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ActiveBalanceModule
            // 
            this.lbl_ActiveBalanceModule.AutoSize = true;
            this.lbl_ActiveBalanceModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ActiveBalanceModule.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_ActiveBalanceModule.ForeColor = System.Drawing.Color.Green;
            this.lbl_ActiveBalanceModule.Location = new System.Drawing.Point(624, 299);
            this.lbl_ActiveBalanceModule.Name = "lbl_ActiveBalanceModule";
            this.lbl_ActiveBalanceModule.Size = new System.Drawing.Size(157, 23);
            this.lbl_ActiveBalanceModule.TabIndex = 275;
            this.lbl_ActiveBalanceModule.Text = "OFF";
            this.lbl_ActiveBalanceModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_ActiveBalanceModule
            // 
            this.cB_ActiveBalanceModule.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_ActiveBalanceModule, 3);
            this.cB_ActiveBalanceModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_ActiveBalanceModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_ActiveBalanceModule.FormattingEnabled = true;
            this.cB_ActiveBalanceModule.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cB_ActiveBalanceModule.Location = new System.Drawing.Point(787, 302);
            this.cB_ActiveBalanceModule.Name = "cB_ActiveBalanceModule";
            this.cB_ActiveBalanceModule.Size = new System.Drawing.Size(142, 20);
            this.cB_ActiveBalanceModule.TabIndex = 276;
            // 
            // Btn_SetActiveBalanceModule
            // 
            this.Btn_SetActiveBalanceModule.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetActiveBalanceModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetActiveBalanceModule.FlatAppearance.BorderSize = 0;
            this.Btn_SetActiveBalanceModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetActiveBalanceModule.Location = new System.Drawing.Point(935, 302);
            this.Btn_SetActiveBalanceModule.Name = "Btn_SetActiveBalanceModule";
            this.Btn_SetActiveBalanceModule.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetActiveBalanceModule.TabIndex = 277;
            this.Btn_SetActiveBalanceModule.Text = "设置";
            this.Btn_SetActiveBalanceModule.UseVisualStyleBackColor = false;
            this.Btn_SetActiveBalanceModule.Click += new System.EventHandler(this.Btn_SetActiveBalanceModule_Click);
            // 
            // label_ParallelModule
            // 
            this.label_ParallelModule.AutoSize = true;
            this.label_ParallelModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ParallelModule.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ParallelModule.Location = new System.Drawing.Point(461, 322);
            this.label_ParallelModule.Name = "label_ParallelModule";
            this.label_ParallelModule.Size = new System.Drawing.Size(157, 23);
            this.label_ParallelModule.TabIndex = 278;
            this.label_ParallelModule.Text = "限流模块功能";
            this.label_ParallelModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ParallelModule
            // 
            this.lbl_ParallelModule.AutoSize = true;
            this.lbl_ParallelModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ParallelModule.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_ParallelModule.ForeColor = System.Drawing.Color.Green;
            this.lbl_ParallelModule.Location = new System.Drawing.Point(624, 322);
            this.lbl_ParallelModule.Name = "lbl_ParallelModule";
            this.lbl_ParallelModule.Size = new System.Drawing.Size(157, 23);
            this.lbl_ParallelModule.TabIndex = 279;
            this.lbl_ParallelModule.Text = "OFF";
            this.lbl_ParallelModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_ParallelModule
            // 
            this.cB_ParallelModule.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_ParallelModule, 3);
            this.cB_ParallelModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_ParallelModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_ParallelModule.FormattingEnabled = true;
            this.cB_ParallelModule.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cB_ParallelModule.Location = new System.Drawing.Point(787, 325);
            this.cB_ParallelModule.Name = "cB_ParallelModule";
            this.cB_ParallelModule.Size = new System.Drawing.Size(142, 20);
            this.cB_ParallelModule.TabIndex = 280;
            // 
            // Btn_SetParallelModule
            // 
            this.Btn_SetParallelModule.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetParallelModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetParallelModule.FlatAppearance.BorderSize = 0;
            this.Btn_SetParallelModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetParallelModule.Location = new System.Drawing.Point(935, 325);
            this.Btn_SetParallelModule.Name = "Btn_SetParallelModule";
            this.Btn_SetParallelModule.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetParallelModule.TabIndex = 281;
            this.Btn_SetParallelModule.Text = "设置";
            this.Btn_SetParallelModule.UseVisualStyleBackColor = false;
            this.Btn_SetParallelModule.Click += new System.EventHandler(this.Btn_SetParallelModule_Click);
            // 
            // label_TCprotocol
            // 
            this.label_TCprotocol.AutoSize = true;
            this.label_TCprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TCprotocol.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TCprotocol.Location = new System.Drawing.Point(461, 368);
            this.label_TCprotocol.Name = "label_TCprotocol";
            this.label_TCprotocol.Size = new System.Drawing.Size(157, 23);
            this.label_TCprotocol.TabIndex = 282;
            this.label_TCprotocol.Text = "铁城协议";
            this.label_TCprotocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TCprotocol
            // 
            this.lbl_TCprotocol.AutoSize = true;
            this.lbl_TCprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_TCprotocol.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_TCprotocol.ForeColor = System.Drawing.Color.Green;
            this.lbl_TCprotocol.Location = new System.Drawing.Point(624, 368);
            this.lbl_TCprotocol.Name = "lbl_TCprotocol";
            this.lbl_TCprotocol.Size = new System.Drawing.Size(157, 23);
            this.lbl_TCprotocol.TabIndex = 283;
            this.lbl_TCprotocol.Text = "OFF";
            this.lbl_TCprotocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_TCprotocol
            // 
            this.cB_TCprotocol.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_TCprotocol, 3);
            this.cB_TCprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_TCprotocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_TCprotocol.FormattingEnabled = true;
            this.cB_TCprotocol.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cB_TCprotocol.Location = new System.Drawing.Point(787, 371);
            this.cB_TCprotocol.Name = "cB_TCprotocol";
            this.cB_TCprotocol.Size = new System.Drawing.Size(142, 20);
            this.cB_TCprotocol.TabIndex = 284;
            // 
            // Btn_SetTCprotocol
            // 
            this.Btn_SetTCprotocol.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetTCprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetTCprotocol.FlatAppearance.BorderSize = 0;
            this.Btn_SetTCprotocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetTCprotocol.Location = new System.Drawing.Point(935, 371);
            this.Btn_SetTCprotocol.Name = "Btn_SetTCprotocol";
            this.Btn_SetTCprotocol.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetTCprotocol.TabIndex = 285;
            this.Btn_SetTCprotocol.Text = "设置";
            this.Btn_SetTCprotocol.UseVisualStyleBackColor = false;
            this.Btn_SetTCprotocol.Click += new System.EventHandler(this.Btn_SetTCprotocol_Click);
            // 
            // label_TTprotocol
            // 
            this.label_TTprotocol.AutoSize = true;
            this.label_TTprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TTprotocol.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TTprotocol.Location = new System.Drawing.Point(460, 345);
            this.label_TTprotocol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_TTprotocol.Name = "label_TTprotocol";
            this.label_TTprotocol.Size = new System.Drawing.Size(159, 23);
            this.label_TTprotocol.TabIndex = 286;
            this.label_TTprotocol.Text = "铁塔协议";
            this.label_TTprotocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TTprotocol
            // 
            this.lbl_TTprotocol.AutoSize = true;
            this.lbl_TTprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_TTprotocol.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_TTprotocol.ForeColor = System.Drawing.Color.Green;
            this.lbl_TTprotocol.Location = new System.Drawing.Point(624, 345);
            this.lbl_TTprotocol.Name = "lbl_TTprotocol";
            this.lbl_TTprotocol.Size = new System.Drawing.Size(157, 23);
            this.lbl_TTprotocol.TabIndex = 287;
            this.lbl_TTprotocol.Text = "NONE";
            this.lbl_TTprotocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_TTprotocol
            // 
            this.cB_TTprotocol.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_TTprotocol, 3);
            this.cB_TTprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_TTprotocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_TTprotocol.FormattingEnabled = true;
            this.cB_TTprotocol.Items.AddRange(new object[] {
            "NONE",
            "V2.1",
            "V2.4"});
            this.cB_TTprotocol.Location = new System.Drawing.Point(787, 348);
            this.cB_TTprotocol.Name = "cB_TTprotocol";
            this.cB_TTprotocol.Size = new System.Drawing.Size(142, 20);
            this.cB_TTprotocol.TabIndex = 288;
            // 
            // Btn_SetTTprotocol
            // 
            this.Btn_SetTTprotocol.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetTTprotocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetTTprotocol.FlatAppearance.BorderSize = 0;
            this.Btn_SetTTprotocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetTTprotocol.Location = new System.Drawing.Point(935, 348);
            this.Btn_SetTTprotocol.Name = "Btn_SetTTprotocol";
            this.Btn_SetTTprotocol.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetTTprotocol.TabIndex = 289;
            this.Btn_SetTTprotocol.Text = "设置";
            this.Btn_SetTTprotocol.UseVisualStyleBackColor = true;
            this.Btn_SetTTprotocol.Click += new System.EventHandler(this.Btn_SetTTprotocol_Click);
            // 
            // Btn_SetBTName
            // 
            this.Btn_SetBTName.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetBTName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetBTName.FlatAppearance.BorderSize = 0;
            this.Btn_SetBTName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetBTName.Location = new System.Drawing.Point(935, 670);
            this.Btn_SetBTName.Name = "Btn_SetBTName";
            this.Btn_SetBTName.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetBTName.TabIndex = 250;
            this.Btn_SetBTName.Text = "设置";
            this.Btn_SetBTName.UseVisualStyleBackColor = false;
            this.Btn_SetBTName.Click += new System.EventHandler(this.Btn_SetBTName_Click);
            // 
            // label_GolfCar
            // 
            this.label_GolfCar.AutoSize = true;
            this.label_GolfCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_GolfCar.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_GolfCar.Location = new System.Drawing.Point(461, 391);
            this.label_GolfCar.Name = "label_GolfCar";
            this.label_GolfCar.Size = new System.Drawing.Size(157, 23);
            this.label_GolfCar.TabIndex = 296;
            this.label_GolfCar.Text = "整车协议";
            this.label_GolfCar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_GolfCar
            // 
            this.lbl_GolfCar.AutoSize = true;
            this.lbl_GolfCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_GolfCar.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_GolfCar.ForeColor = System.Drawing.Color.Green;
            this.lbl_GolfCar.Location = new System.Drawing.Point(624, 391);
            this.lbl_GolfCar.Name = "lbl_GolfCar";
            this.lbl_GolfCar.Size = new System.Drawing.Size(157, 23);
            this.lbl_GolfCar.TabIndex = 297;
            this.lbl_GolfCar.Text = "NONE";
            this.lbl_GolfCar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_GolfCar
            // 
            this.cB_GolfCar.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_GolfCar, 3);
            this.cB_GolfCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_GolfCar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_GolfCar.FormattingEnabled = true;
            this.cB_GolfCar.Items.AddRange(new object[] {
            "NONE",
            "GOLF_ENPOWER",
            "GOLF_NV",
            "VinFast"});
            this.cB_GolfCar.Location = new System.Drawing.Point(787, 394);
            this.cB_GolfCar.Name = "cB_GolfCar";
            this.cB_GolfCar.Size = new System.Drawing.Size(142, 20);
            this.cB_GolfCar.TabIndex = 298;
            // 
            // Btn_SetGolfCar
            // 
            this.Btn_SetGolfCar.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetGolfCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetGolfCar.FlatAppearance.BorderSize = 0;
            this.Btn_SetGolfCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetGolfCar.Location = new System.Drawing.Point(935, 394);
            this.Btn_SetGolfCar.Name = "Btn_SetGolfCar";
            this.Btn_SetGolfCar.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetGolfCar.TabIndex = 299;
            this.Btn_SetGolfCar.Text = "设置";
            this.Btn_SetGolfCar.UseVisualStyleBackColor = false;
            this.Btn_SetGolfCar.Click += new System.EventHandler(this.Btn_SetGolfCar_Click);
            // 
            // label_OneLineComm
            // 
            this.label_OneLineComm.AutoSize = true;
            this.label_OneLineComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OneLineComm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OneLineComm.Location = new System.Drawing.Point(461, 414);
            this.label_OneLineComm.Name = "label_OneLineComm";
            this.label_OneLineComm.Size = new System.Drawing.Size(157, 23);
            this.label_OneLineComm.TabIndex = 300;
            this.label_OneLineComm.Text = "一线通协议";
            this.label_OneLineComm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OneLineComm
            // 
            this.lbl_OneLineComm.AutoSize = true;
            this.lbl_OneLineComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_OneLineComm.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_OneLineComm.ForeColor = System.Drawing.Color.Green;
            this.lbl_OneLineComm.Location = new System.Drawing.Point(624, 414);
            this.lbl_OneLineComm.Name = "lbl_OneLineComm";
            this.lbl_OneLineComm.Size = new System.Drawing.Size(157, 23);
            this.lbl_OneLineComm.TabIndex = 301;
            this.lbl_OneLineComm.Text = "NONE";
            this.lbl_OneLineComm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_OneLineComm
            // 
            this.cB_OneLineComm.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_OneLineComm, 3);
            this.cB_OneLineComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_OneLineComm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_OneLineComm.FormattingEnabled = true;
            this.cB_OneLineComm.Items.AddRange(new object[] {
            "NONE",
            "JH_B90#1",
            "XN#2",
            "JP#3",
            "XH#4",
            "JH_F90#5",
            "TL#6",
            "Custom"});
            this.cB_OneLineComm.Location = new System.Drawing.Point(787, 417);
            this.cB_OneLineComm.Name = "cB_OneLineComm";
            this.cB_OneLineComm.Size = new System.Drawing.Size(142, 20);
            this.cB_OneLineComm.TabIndex = 302;
            // 
            // Btn_SetOneLineComm
            // 
            this.Btn_SetOneLineComm.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetOneLineComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetOneLineComm.FlatAppearance.BorderSize = 0;
            this.Btn_SetOneLineComm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetOneLineComm.Location = new System.Drawing.Point(935, 417);
            this.Btn_SetOneLineComm.Name = "Btn_SetOneLineComm";
            this.Btn_SetOneLineComm.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetOneLineComm.TabIndex = 303;
            this.Btn_SetOneLineComm.Text = "设置";
            this.Btn_SetOneLineComm.UseVisualStyleBackColor = false;
            this.Btn_SetOneLineComm.Click += new System.EventHandler(this.Btn_SetOneLineComm_Click);
            // 
            // label_ModuleSn
            // 
            this.label_ModuleSn.AutoSize = true;
            this.label_ModuleSn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ModuleSn.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ModuleSn.Location = new System.Drawing.Point(3, 690);
            this.label_ModuleSn.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ModuleSn.Name = "label_ModuleSn";
            this.label_ModuleSn.Size = new System.Drawing.Size(160, 23);
            this.label_ModuleSn.TabIndex = 304;
            this.label_ModuleSn.Text = "模组SN";
            this.label_ModuleSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ICCID
            // 
            this.label_ICCID.AutoSize = true;
            this.label_ICCID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ICCID.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ICCID.Location = new System.Drawing.Point(3, 713);
            this.label_ICCID.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ICCID.Name = "label_ICCID";
            this.label_ICCID.Size = new System.Drawing.Size(160, 23);
            this.label_ICCID.TabIndex = 305;
            this.label_ICCID.Text = "ICCID";
            this.label_ICCID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ClientId
            // 
            this.label_ClientId.AutoSize = true;
            this.label_ClientId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ClientId.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ClientId.Location = new System.Drawing.Point(3, 736);
            this.label_ClientId.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ClientId.Name = "label_ClientId";
            this.label_ClientId.Size = new System.Drawing.Size(160, 23);
            this.label_ClientId.TabIndex = 306;
            this.label_ClientId.Text = "ClientId";
            this.label_ClientId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Username
            // 
            this.label_Username.AutoSize = true;
            this.label_Username.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Username.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Username.Location = new System.Drawing.Point(3, 759);
            this.label_Username.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Username.Name = "label_Username";
            this.label_Username.Size = new System.Drawing.Size(160, 23);
            this.label_Username.TabIndex = 307;
            this.label_Username.Text = "Username";
            this.label_Username.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Password.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Password.Location = new System.Drawing.Point(3, 782);
            this.label_Password.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(160, 23);
            this.label_Password.TabIndex = 308;
            this.label_Password.Text = "Password";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ServerAddress
            // 
            this.label_ServerAddress.AutoSize = true;
            this.label_ServerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ServerAddress.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ServerAddress.Location = new System.Drawing.Point(3, 805);
            this.label_ServerAddress.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ServerAddress.Name = "label_ServerAddress";
            this.label_ServerAddress.Size = new System.Drawing.Size(160, 23);
            this.label_ServerAddress.TabIndex = 310;
            this.label_ServerAddress.Text = "服务器地址";
            this.label_ServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ModuleSn
            // 
            this.lbl_ModuleSn.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_ModuleSn, 9);
            this.lbl_ModuleSn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ModuleSn.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_ModuleSn.ForeColor = System.Drawing.Color.Green;
            this.lbl_ModuleSn.Location = new System.Drawing.Point(166, 690);
            this.lbl_ModuleSn.Name = "lbl_ModuleSn";
            this.lbl_ModuleSn.Size = new System.Drawing.Size(763, 23);
            this.lbl_ModuleSn.TabIndex = 311;
            this.lbl_ModuleSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ICCID
            // 
            this.lbl_ICCID.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_ICCID, 9);
            this.lbl_ICCID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ICCID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_ICCID.ForeColor = System.Drawing.Color.Green;
            this.lbl_ICCID.Location = new System.Drawing.Point(166, 713);
            this.lbl_ICCID.Name = "lbl_ICCID";
            this.lbl_ICCID.Size = new System.Drawing.Size(763, 23);
            this.lbl_ICCID.TabIndex = 312;
            this.lbl_ICCID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ClientId
            // 
            this.lbl_ClientId.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_ClientId, 5);
            this.lbl_ClientId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ClientId.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_ClientId.ForeColor = System.Drawing.Color.Green;
            this.lbl_ClientId.Location = new System.Drawing.Point(166, 736);
            this.lbl_ClientId.Name = "lbl_ClientId";
            this.lbl_ClientId.Size = new System.Drawing.Size(452, 23);
            this.lbl_ClientId.TabIndex = 313;
            this.lbl_ClientId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_ClientId
            // 
            this.tB_ClientId.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_ClientId, 3);
            this.tB_ClientId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ClientId.Location = new System.Drawing.Point(624, 739);
            this.tB_ClientId.Name = "tB_ClientId";
            this.tB_ClientId.Size = new System.Drawing.Size(259, 21);
            this.tB_ClientId.TabIndex = 314;
            // 
            // Btn_SetClientId
            // 
            this.Btn_SetClientId.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetClientId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetClientId.FlatAppearance.BorderSize = 0;
            this.Btn_SetClientId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetClientId.Location = new System.Drawing.Point(935, 739);
            this.Btn_SetClientId.Name = "Btn_SetClientId";
            this.Btn_SetClientId.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetClientId.TabIndex = 315;
            this.Btn_SetClientId.Text = "设置";
            this.Btn_SetClientId.UseVisualStyleBackColor = false;
            this.Btn_SetClientId.Click += new System.EventHandler(this.Btn_SetClientId_Click);
            // 
            // Btn_GetClientId
            // 
            this.Btn_GetClientId.BackColor = System.Drawing.Color.Gold;
            this.Btn_GetClientId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_GetClientId.FlatAppearance.BorderSize = 0;
            this.Btn_GetClientId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_GetClientId.Location = new System.Drawing.Point(889, 739);
            this.Btn_GetClientId.Name = "Btn_GetClientId";
            this.Btn_GetClientId.Size = new System.Drawing.Size(40, 17);
            this.Btn_GetClientId.TabIndex = 316;
            this.Btn_GetClientId.Text = "读取";
            this.Btn_GetClientId.UseVisualStyleBackColor = false;
            this.Btn_GetClientId.Click += new System.EventHandler(this.Btn_GetClientId_Click);
            // 
            // lbl_Username
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_Username, 5);
            this.lbl_Username.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Username.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_Username.ForeColor = System.Drawing.Color.Green;
            this.lbl_Username.Location = new System.Drawing.Point(166, 759);
            this.lbl_Username.Name = "lbl_Username";
            this.lbl_Username.Size = new System.Drawing.Size(452, 23);
            this.lbl_Username.TabIndex = 317;
            this.lbl_Username.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Password
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_Password, 5);
            this.lbl_Password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Password.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_Password.ForeColor = System.Drawing.Color.Green;
            this.lbl_Password.Location = new System.Drawing.Point(166, 782);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(452, 23);
            this.lbl_Password.TabIndex = 318;
            this.lbl_Password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ServerAddress
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_ServerAddress, 5);
            this.lbl_ServerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ServerAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_ServerAddress.ForeColor = System.Drawing.Color.Green;
            this.lbl_ServerAddress.Location = new System.Drawing.Point(166, 805);
            this.lbl_ServerAddress.Name = "lbl_ServerAddress";
            this.lbl_ServerAddress.Size = new System.Drawing.Size(452, 23);
            this.lbl_ServerAddress.TabIndex = 319;
            this.lbl_ServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_SetUsername
            // 
            this.Btn_SetUsername.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetUsername.FlatAppearance.BorderSize = 0;
            this.Btn_SetUsername.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetUsername.Location = new System.Drawing.Point(935, 762);
            this.Btn_SetUsername.Name = "Btn_SetUsername";
            this.Btn_SetUsername.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetUsername.TabIndex = 322;
            this.Btn_SetUsername.Text = "设置";
            this.Btn_SetUsername.UseVisualStyleBackColor = false;
            this.Btn_SetUsername.Click += new System.EventHandler(this.Btn_SetUsername_Click);
            // 
            // Btn_GetUsername
            // 
            this.Btn_GetUsername.BackColor = System.Drawing.Color.Gold;
            this.Btn_GetUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_GetUsername.FlatAppearance.BorderSize = 0;
            this.Btn_GetUsername.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_GetUsername.Location = new System.Drawing.Point(889, 762);
            this.Btn_GetUsername.Name = "Btn_GetUsername";
            this.Btn_GetUsername.Size = new System.Drawing.Size(40, 17);
            this.Btn_GetUsername.TabIndex = 323;
            this.Btn_GetUsername.Text = "读取";
            this.Btn_GetUsername.UseVisualStyleBackColor = false;
            this.Btn_GetUsername.Click += new System.EventHandler(this.Btn_GetUsername_Click);
            // 
            // tB_Username
            // 
            this.tB_Username.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_Username, 3);
            this.tB_Username.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_Username.Location = new System.Drawing.Point(624, 762);
            this.tB_Username.Name = "tB_Username";
            this.tB_Username.Size = new System.Drawing.Size(259, 21);
            this.tB_Username.TabIndex = 321;
            // 
            // tB_Password
            // 
            this.tB_Password.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_Password, 3);
            this.tB_Password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_Password.Location = new System.Drawing.Point(624, 785);
            this.tB_Password.Name = "tB_Password";
            this.tB_Password.Size = new System.Drawing.Size(259, 21);
            this.tB_Password.TabIndex = 324;
            // 
            // Btn_GetPassword
            // 
            this.Btn_GetPassword.BackColor = System.Drawing.Color.Gold;
            this.Btn_GetPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_GetPassword.FlatAppearance.BorderSize = 0;
            this.Btn_GetPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_GetPassword.Location = new System.Drawing.Point(889, 785);
            this.Btn_GetPassword.Name = "Btn_GetPassword";
            this.Btn_GetPassword.Size = new System.Drawing.Size(40, 17);
            this.Btn_GetPassword.TabIndex = 326;
            this.Btn_GetPassword.Text = "读取";
            this.Btn_GetPassword.UseVisualStyleBackColor = false;
            this.Btn_GetPassword.Click += new System.EventHandler(this.Btn_GetPassword_Click);
            // 
            // Btn_SetPassword
            // 
            this.Btn_SetPassword.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetPassword.FlatAppearance.BorderSize = 0;
            this.Btn_SetPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetPassword.Location = new System.Drawing.Point(935, 785);
            this.Btn_SetPassword.Name = "Btn_SetPassword";
            this.Btn_SetPassword.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetPassword.TabIndex = 325;
            this.Btn_SetPassword.Text = "设置";
            this.Btn_SetPassword.UseVisualStyleBackColor = false;
            this.Btn_SetPassword.Click += new System.EventHandler(this.Btn_SetPassword_Click);
            // 
            // tB_ServerAddress
            // 
            this.tB_ServerAddress.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_ServerAddress, 3);
            this.tB_ServerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ServerAddress.Location = new System.Drawing.Point(624, 808);
            this.tB_ServerAddress.Name = "tB_ServerAddress";
            this.tB_ServerAddress.Size = new System.Drawing.Size(259, 21);
            this.tB_ServerAddress.TabIndex = 327;
            // 
            // Btn_GetServerAddress
            // 
            this.Btn_GetServerAddress.BackColor = System.Drawing.Color.Gold;
            this.Btn_GetServerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_GetServerAddress.FlatAppearance.BorderSize = 0;
            this.Btn_GetServerAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_GetServerAddress.Location = new System.Drawing.Point(889, 808);
        }
    }
}
