using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// The order of flowLayoutPanel1's Controls.Add calls sets the top-down on-screen row
        /// order.
        /// </summary>
        private void InitializeComponentPart8()
        {
            this.Btn_Soc100Volt.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Soc100Volt.Location = new Point(424, 2);
            this.Btn_Soc100Volt.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Soc100Volt.Name = "Btn_Soc100Volt";
            this.Btn_Soc100Volt.Size = new Size(72, 22);
            this.Btn_Soc100Volt.TabIndex = 22;
            this.Btn_Soc100Volt.Text = "设置";
            this.Btn_Soc100Volt.UseVisualStyleBackColor = false;
            this.Btn_Soc100Volt.Click += new EventHandler(Btn_Soc100Volt_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel9.ColumnCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel9.Controls.Add(this.label67, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Soc100Time, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label_Soc100Time, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tB_Soc100Time, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.Btn_Soc100Time, 4, 0);
            this.tableLayoutPanel9.Location = new Point(0, 1782);
            this.tableLayoutPanel9.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new Size(499, 26);
            this.tableLayoutPanel9.TabIndex = 23;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Dock = DockStyle.Fill;
            this.label67.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new Point(278, 0);
            this.label67.Margin = new Padding(0);
            this.label67.Name = "label67";
            this.label67.Size = new Size(44, 26);
            this.label67.TabIndex = 10;
            this.label67.Text = "mS";
            this.label67.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Soc100Time
            // 
            this.lbl_Soc100Time.AutoSize = true;
            this.lbl_Soc100Time.Dock = DockStyle.Fill;
            this.lbl_Soc100Time.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Soc100Time.ForeColor = Color.Green;
            this.lbl_Soc100Time.Location = new Point(202, 0);
            this.lbl_Soc100Time.Name = "lbl_Soc100Time";
            this.lbl_Soc100Time.Size = new Size(73, 26);
            this.lbl_Soc100Time.TabIndex = 9;
            this.lbl_Soc100Time.Text = "3000";
            this.lbl_Soc100Time.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_Soc100Time
            // 
            this.label_Soc100Time.AutoSize = true;
            this.label_Soc100Time.Dock = DockStyle.Fill;
            this.label_Soc100Time.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_Soc100Time.Location = new Point(3, 0);
            this.label_Soc100Time.Name = "label_Soc100Time";
            this.label_Soc100Time.Size = new Size(193, 26);
            this.label_Soc100Time.TabIndex = 8;
            this.label_Soc100Time.Text = "SOC校100延时";
            this.label_Soc100Time.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tB_Soc100Time
            // 
            this.tB_Soc100Time.BackColor = Color.MintCream;
            this.tB_Soc100Time.Dock = DockStyle.Fill;
            this.tB_Soc100Time.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tB_Soc100Time.Location = new Point(325, 2);
            this.tB_Soc100Time.Margin = new Padding(3, 2, 3, 2);
            this.tB_Soc100Time.Multiline = true;
            this.tB_Soc100Time.Name = "tB_Soc100Time";
            this.tB_Soc100Time.Size = new Size(93, 22);
            this.tB_Soc100Time.TabIndex = 11;
            // 
            // Btn_Soc100Time
            // 
            this.Btn_Soc100Time.BackColor = Color.Gold;
            this.Btn_Soc100Time.Dock = DockStyle.Fill;
            this.Btn_Soc100Time.FlatAppearance.BorderSize = 0;
            this.Btn_Soc100Time.FlatStyle = FlatStyle.Flat;
            this.Btn_Soc100Time.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Soc100Time.Location = new Point(424, 2);
            this.Btn_Soc100Time.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Soc100Time.Name = "Btn_Soc100Time";
            this.Btn_Soc100Time.Size = new Size(72, 22);
            this.Btn_Soc100Time.TabIndex = 12;
            this.Btn_Soc100Time.Text = "设置";
            this.Btn_Soc100Time.UseVisualStyleBackColor = false;
            this.Btn_Soc100Time.Click += new EventHandler(Btn_Soc100Time_Click);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel10.ColumnCount = 5;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel10.Location = new Point(0, 1810);
            this.tableLayoutPanel10.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new Size(499, 26);
            this.tableLayoutPanel10.TabIndex = 24;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel11.ColumnCount = 4;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel11.Controls.Add(this.lbl_RTC, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.Btn_0x181AData, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.label_Rtc, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.ckB_AutoSync, 2, 0);
            this.tableLayoutPanel11.Location = new Point(0, 1838);
            this.tableLayoutPanel11.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new Size(499, 26);
            this.tableLayoutPanel11.TabIndex = 25;
            // 
            // lbl_RTC
            // 
            this.lbl_RTC.Dock = DockStyle.Fill;
            this.lbl_RTC.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_RTC.ForeColor = Color.Green;
            this.lbl_RTC.Location = new Point(177, 0);
            this.lbl_RTC.Name = "lbl_RTC";
            this.lbl_RTC.Size = new Size(143, 26);
            this.lbl_RTC.TabIndex = 4;
            this.lbl_RTC.Text = "2023/02/07 08:00:00";
            this.lbl_RTC.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Btn_0x181AData
            // 
            this.Btn_0x181AData.BackColor = Color.Gold;
            this.Btn_0x181AData.Dock = DockStyle.Fill;
            this.Btn_0x181AData.FlatAppearance.BorderSize = 0;
            this.Btn_0x181AData.FlatStyle = FlatStyle.Flat;
            this.Btn_0x181AData.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_0x181AData.Location = new Point(425, 2);
            this.Btn_0x181AData.Margin = new Padding(3, 2, 3, 2);
            this.Btn_0x181AData.Name = "Btn_0x181AData";
            this.Btn_0x181AData.Size = new Size(71, 22);
            this.Btn_0x181AData.TabIndex = 0;
            this.Btn_0x181AData.Text = "设置";
            this.Btn_0x181AData.UseVisualStyleBackColor = false;
            this.Btn_0x181AData.Click += new EventHandler(Btn_0x181AData_Click);
            // 
            // label_Rtc
            // 
            this.label_Rtc.Dock = DockStyle.Fill;
            this.label_Rtc.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_Rtc.Location = new Point(3, 0);
            this.label_Rtc.Name = "label_Rtc";
            this.label_Rtc.Size = new Size(168, 26);
            this.label_Rtc.TabIndex = 6;
            this.label_Rtc.Text = "RTC时间设置";
            this.label_Rtc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel12.ColumnCount = 5;
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel12.Location = new Point(0, 1866);
            this.tableLayoutPanel12.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new Size(499, 26);
            this.tableLayoutPanel12.TabIndex = 26;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel3.Controls.Add(this.Btn_DefaultPar, 3, 0);
            this.tableLayoutPanel3.Location = new Point(0, 1894);
            this.tableLayoutPanel3.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(499, 26);
            this.tableLayoutPanel3.TabIndex = 27;
            // 
            // Btn_DefaultPar
            // 
            this.Btn_DefaultPar.BackColor = Color.Gold;
            this.tableLayoutPanel3.SetColumnSpan(this.Btn_DefaultPar, 2);
            this.Btn_DefaultPar.Dock = DockStyle.Fill;
            this.Btn_DefaultPar.FlatAppearance.BorderSize = 0;
            this.Btn_DefaultPar.FlatStyle = FlatStyle.Flat;
            this.Btn_DefaultPar.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_DefaultPar.Location = new Point(325, 2);
            this.Btn_DefaultPar.Margin = new Padding(3, 2, 3, 2);
            this.Btn_DefaultPar.Name = "Btn_DefaultPar";
            this.Btn_DefaultPar.Size = new Size(171, 22);
            this.Btn_DefaultPar.TabIndex = 7;
            this.Btn_DefaultPar.Text = "恢复默认值";
            this.Btn_DefaultPar.UseVisualStyleBackColor = false;
            this.Btn_DefaultPar.Click += new EventHandler(Btn_DefaultPar_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel4.Location = new Point(0, 1922);
            this.tableLayoutPanel4.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(499, 26);
            this.tableLayoutPanel4.TabIndex = 28;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel5.Location = new Point(499, 2);
            this.tableLayoutPanel5.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new Size(0, 26);
            this.tableLayoutPanel5.TabIndex = 29;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = SystemColors.Window;
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OV_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OV1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OV2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OVR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OVT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OV3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OVR3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OVT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UV_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UV1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UV2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UVR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UVT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UV3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UVR3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_UVT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OCC_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OCC1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OCC2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OCCT);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OCC3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OCCT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTC_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTC1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTC2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTCT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTCR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTC3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTCT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTCR3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTD_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTD1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTD2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTDT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTDR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTD3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTDT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_OTDR3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SC_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SC);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SCT);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffV_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffV1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffV2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffVT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffVR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffV3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffVT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_DiffVR3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLow_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLow1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLow2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLowT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLowR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLow3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLowT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_SocLowR3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientTH_Tip);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientH1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientH2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientHT2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientHR2);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientH3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientHT3);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel_AmbientHR3);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(510, 1950);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel_OV_Tip
            // 
            this.tableLayoutPanel_OV_Tip.ColumnCount = 5;
            this.tableLayoutPanel_OV_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel_OV_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel_OV_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8F));
            this.tableLayoutPanel_OV_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel_OV_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel_OV_Tip.Controls.Add(this.label_ParamTip01, 0, 0);
            this.tableLayoutPanel_OV_Tip.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel_OV_Tip.Location = new Point(0, 2);
            this.tableLayoutPanel_OV_Tip.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OV_Tip.Name = "tableLayoutPanel_OV_Tip";
            this.tableLayoutPanel_OV_Tip.RowCount = 1;
            this.tableLayoutPanel_OV_Tip.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_OV_Tip.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel_OV_Tip.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel_OV_Tip.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel_OV_Tip.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel_OV_Tip.Size = new Size(510, 34);
            this.tableLayoutPanel_OV_Tip.TabIndex = 5;
            // 
            // label_ParamTip01
            // 
            this.label_ParamTip01.AutoSize = true;
            this.tableLayoutPanel_OV_Tip.SetColumnSpan(this.label_ParamTip01, 5);
            this.label_ParamTip01.Dock = DockStyle.Fill;
            this.label_ParamTip01.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip01.Location = new Point(3, 0);
            this.label_ParamTip01.Name = "label_ParamTip01";
            this.label_ParamTip01.Size = new Size(504, 34);
            this.label_ParamTip01.TabIndex = 0;
            this.label_ParamTip01.Text = "单体电压过高";
            this.label_ParamTip01.TextAlign = ContentAlignment.BottomCenter;
            this.label_ParamTip01.Click += new EventHandler(this.label_ParamTip01_Click);
            // 
            // tableLayoutPanel_OV1
            // 
            this.tableLayoutPanel_OV1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel_OV1.ColumnCount = 5;
            this.tableLayoutPanel_OV1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel_OV1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel_OV1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel_OV1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel_OV1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel_OV1.Controls.Add(this.label_CellOV_OneValue, 0, 0);
            this.tableLayoutPanel_OV1.Controls.Add(this.lbl_CellOV_OneValue, 1, 0);
            this.tableLayoutPanel_OV1.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel_OV1.Controls.Add(this.tB_CellOV_OneValue, 3, 0);
            this.tableLayoutPanel_OV1.Controls.Add(this.Btn_Set_OV1, 4, 0);
            this.tableLayoutPanel_OV1.Location = new Point(0, 38);
            this.tableLayoutPanel_OV1.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OV1.Name = "tableLayoutPanel_OV1";
            this.tableLayoutPanel_OV1.RowCount = 1;
            this.tableLayoutPanel_OV1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_OV1.Size = new Size(510, 26);
            this.tableLayoutPanel_OV1.TabIndex = 0;
            // 
            // label_CellOV_OneValue
            // 
            this.label_CellOV_OneValue.AutoSize = true;
            this.label_CellOV_OneValue.Dock = DockStyle.Fill;
            this.label_CellOV_OneValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_CellOV_OneValue.Location = new Point(3, 0);
            this.label_CellOV_OneValue.Name = "label_CellOV_OneValue";
            this.label_CellOV_OneValue.Size = new Size(198, 26);
            this.label_CellOV_OneValue.TabIndex = 6;
            this.label_CellOV_OneValue.Text = "单体过充一级值";
            this.label_CellOV_OneValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_CellOV_OneValue
            // 
            this.lbl_CellOV_OneValue.AutoSize = true;
            this.lbl_CellOV_OneValue.Dock = DockStyle.Fill;
            this.lbl_CellOV_OneValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_OneValue.ForeColor = Color.Green;
            this.lbl_CellOV_OneValue.Location = new Point(207, 0);
            this.lbl_CellOV_OneValue.Name = "lbl_CellOV_OneValue";
            this.lbl_CellOV_OneValue.Size = new Size(75, 26);
            this.lbl_CellOV_OneValue.TabIndex = 3;
            this.lbl_CellOV_OneValue.Text = "3600";
            this.lbl_CellOV_OneValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = DockStyle.Fill;
            this.label10.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new Point(285, 0);
            this.label10.Margin = new Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(45, 26);
            this.label10.TabIndex = 2;
            this.label10.Text = "mV";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tB_CellOV_OneValue
            // 
            this.tB_CellOV_OneValue.BackColor = Color.MintCream;
            this.tB_CellOV_OneValue.Dock = DockStyle.Fill;
            this.tB_CellOV_OneValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_OneValue.Location = new Point(333, 2);
            this.tB_CellOV_OneValue.Margin = new Padding(3, 2, 3, 2);
            this.tB_CellOV_OneValue.Multiline = true;
            this.tB_CellOV_OneValue.Name = "tB_CellOV_OneValue";
            this.tB_CellOV_OneValue.Size = new Size(96, 22);
            this.tB_CellOV_OneValue.TabIndex = 5;
            // 
            // Btn_Set_OV1
            // 
            this.Btn_Set_OV1.BackColor = Color.Gold;
            this.Btn_Set_OV1.Dock = DockStyle.Fill;
            this.Btn_Set_OV1.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OV1.FlatStyle = FlatStyle.Flat;
            this.Btn_Set_OV1.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OV1.Location = new Point(435, 2);
            this.Btn_Set_OV1.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Set_OV1.Name = "Btn_Set_OV1";
            this.Btn_Set_OV1.Size = new Size(72, 22);
            this.Btn_Set_OV1.TabIndex = 0;
            this.Btn_Set_OV1.Text = "设置";
            this.Btn_Set_OV1.UseVisualStyleBackColor = false;
            this.Btn_Set_OV1.Click += new EventHandler(this.Btn_Set_OV1_Click);
            // 
            // tableLayoutPanel_OV2
            // 
            this.tableLayoutPanel_OV2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel_OV2.ColumnCount = 5;
            this.tableLayoutPanel_OV2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel_OV2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel_OV2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel_OV2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel_OV2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel_OV2.Controls.Add(this.label_CellOV_TwoValue, 0, 0);
            this.tableLayoutPanel_OV2.Controls.Add(this.lbl_CellOV_TwoValue, 1, 0);
            this.tableLayoutPanel_OV2.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel_OV2.Controls.Add(this.tB_CellOV_TwoValue, 3, 0);
            this.tableLayoutPanel_OV2.Controls.Add(this.Btn_Set_OV2, 4, 0);
            this.tableLayoutPanel_OV2.Location = new Point(0, 66);
            this.tableLayoutPanel_OV2.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OV2.Name = "tableLayoutPanel_OV2";
            this.tableLayoutPanel_OV2.RowCount = 1;
            this.tableLayoutPanel_OV2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_OV2.Size = new Size(510, 26);
            this.tableLayoutPanel_OV2.TabIndex = 1;
            // 
            // label_CellOV_TwoValue
            // 
            this.label_CellOV_TwoValue.AutoSize = true;
            this.label_CellOV_TwoValue.Dock = DockStyle.Fill;
            this.label_CellOV_TwoValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_CellOV_TwoValue.Location = new Point(3, 0);
            this.label_CellOV_TwoValue.Name = "label_CellOV_TwoValue";
            this.label_CellOV_TwoValue.Size = new Size(198, 26);
            this.label_CellOV_TwoValue.TabIndex = 6;
            this.label_CellOV_TwoValue.Text = "单体过充二级值";
            this.label_CellOV_TwoValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_CellOV_TwoValue
            // 
            this.lbl_CellOV_TwoValue.AutoSize = true;
            this.lbl_CellOV_TwoValue.Dock = DockStyle.Fill;
            this.lbl_CellOV_TwoValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_TwoValue.ForeColor = Color.Green;
            this.lbl_CellOV_TwoValue.Location = new Point(207, 0);
            this.lbl_CellOV_TwoValue.Name = "lbl_CellOV_TwoValue";
            this.lbl_CellOV_TwoValue.Size = new Size(75, 26);
            this.lbl_CellOV_TwoValue.TabIndex = 3;
            this.lbl_CellOV_TwoValue.Text = "3600";
            this.lbl_CellOV_TwoValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = DockStyle.Fill;
            this.label9.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new Point(285, 0);
            this.label9.Margin = new Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(45, 26);
            this.label9.TabIndex = 2;
            this.label9.Text = "mV";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tB_CellOV_TwoValue
            // 
            this.tB_CellOV_TwoValue.BackColor = Color.MintCream;
            this.tB_CellOV_TwoValue.Dock = DockStyle.Fill;
            this.tB_CellOV_TwoValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_TwoValue.Location = new Point(333, 2);
            this.tB_CellOV_TwoValue.Margin = new Padding(3, 2, 3, 2);
            this.tB_CellOV_TwoValue.Multiline = true;
            this.tB_CellOV_TwoValue.Name = "tB_CellOV_TwoValue";
            this.tB_CellOV_TwoValue.Size = new Size(96, 22);
            this.tB_CellOV_TwoValue.TabIndex = 5;
            // 
            // Btn_Set_OV2
            // 
            this.Btn_Set_OV2.BackColor = Color.Gold;
            this.Btn_Set_OV2.Dock = DockStyle.Fill;
            this.Btn_Set_OV2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OV2.FlatStyle = FlatStyle.Flat;
            this.Btn_Set_OV2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OV2.Location = new Point(435, 2);
            this.Btn_Set_OV2.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Set_OV2.Name = "Btn_Set_OV2";
            this.Btn_Set_OV2.Size = new Size(72, 22);
            this.Btn_Set_OV2.TabIndex = 0;
            this.Btn_Set_OV2.Text = "设置";
            this.Btn_Set_OV2.UseVisualStyleBackColor = false;
            this.Btn_Set_OV2.Click += new EventHandler(this.Btn_Set_OV2_Click);
            // 
            // tableLayoutPanel_OVR2
            // 
            this.tableLayoutPanel_OVR2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel_OVR2.ColumnCount = 5;
            this.tableLayoutPanel_OVR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel_OVR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel_OVR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel_OVR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel_OVR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel_OVR2.Controls.Add(this.label_CellOV_TwoRestoreValue, 0, 0);
            this.tableLayoutPanel_OVR2.Controls.Add(this.lbl_CellOV_TwoRestoreValue, 1, 0);
            this.tableLayoutPanel_OVR2.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel_OVR2.Controls.Add(this.tB_CellOV_TwoRestoreValue, 3, 0);
            this.tableLayoutPanel_OVR2.Controls.Add(this.Btn_Set_OVR2, 4, 0);
            this.tableLayoutPanel_OVR2.Location = new Point(0, 94);
            this.tableLayoutPanel_OVR2.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OVR2.Name = "tableLayoutPanel_OVR2";
            this.tableLayoutPanel_OVR2.RowCount = 1;
            this.tableLayoutPanel_OVR2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_OVR2.Size = new Size(510, 26);
            this.tableLayoutPanel_OVR2.TabIndex = 2;
            // 
            // label_CellOV_TwoRestoreValue
            // 
            this.label_CellOV_TwoRestoreValue.AutoSize = true;
            this.label_CellOV_TwoRestoreValue.Dock = DockStyle.Fill;
            this.label_CellOV_TwoRestoreValue.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_CellOV_TwoRestoreValue.Location = new Point(3, 0);
            this.label_CellOV_TwoRestoreValue.Name = "label_CellOV_TwoRestoreValue";
            this.label_CellOV_TwoRestoreValue.Size = new Size(198, 26);
            this.label_CellOV_TwoRestoreValue.TabIndex = 6;
            this.label_CellOV_TwoRestoreValue.Text = "单体过充二级恢复值";
            this.label_CellOV_TwoRestoreValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_CellOV_TwoRestoreValue
            // 
            this.lbl_CellOV_TwoRestoreValue.AutoSize = true;
            this.lbl_CellOV_TwoRestoreValue.Dock = DockStyle.Fill;
            this.lbl_CellOV_TwoRestoreValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_TwoRestoreValue.ForeColor = Color.Green;
            this.lbl_CellOV_TwoRestoreValue.Location = new Point(207, 0);
            this.lbl_CellOV_TwoRestoreValue.Name = "lbl_CellOV_TwoRestoreValue";
            this.lbl_CellOV_TwoRestoreValue.Size = new Size(75, 26);
            this.lbl_CellOV_TwoRestoreValue.TabIndex = 3;
            this.lbl_CellOV_TwoRestoreValue.Text = "3600";
            this.lbl_CellOV_TwoRestoreValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(285, 0);
            this.label8.Margin = new Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(45, 26);
            this.label8.TabIndex = 2;
            this.label8.Text = "mV";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tB_CellOV_TwoRestoreValue
            // 
            this.tB_CellOV_TwoRestoreValue.BackColor = Color.MintCream;
            this.tB_CellOV_TwoRestoreValue.Dock = DockStyle.Fill;
            this.tB_CellOV_TwoRestoreValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_TwoRestoreValue.Location = new Point(333, 2);
            this.tB_CellOV_TwoRestoreValue.Margin = new Padding(3, 2, 3, 2);
            this.tB_CellOV_TwoRestoreValue.Multiline = true;
            this.tB_CellOV_TwoRestoreValue.Name = "tB_CellOV_TwoRestoreValue";
            this.tB_CellOV_TwoRestoreValue.Size = new Size(96, 22);
            this.tB_CellOV_TwoRestoreValue.TabIndex = 5;
            // 
            // Btn_Set_OVR2
            // 
            this.Btn_Set_OVR2.BackColor = Color.Gold;
            this.Btn_Set_OVR2.Dock = DockStyle.Fill;
            this.Btn_Set_OVR2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OVR2.FlatStyle = FlatStyle.Flat;
            this.Btn_Set_OVR2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OVR2.Location = new Point(435, 2);
            this.Btn_Set_OVR2.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Set_OVR2.Name = "Btn_Set_OVR2";
            this.Btn_Set_OVR2.Size = new Size(72, 22);
            this.Btn_Set_OVR2.TabIndex = 0;
            this.Btn_Set_OVR2.Text = "设置";
            this.Btn_Set_OVR2.UseVisualStyleBackColor = false;
            this.Btn_Set_OVR2.Click += new EventHandler(this.Btn_Set_OVR2_Click);
            // 
            // tableLayoutPanel_OVT2
            // 
            this.tableLayoutPanel_OVT2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel_OVT2.ColumnCount = 5;
            this.tableLayoutPanel_OVT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel_OVT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel_OVT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel_OVT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel_OVT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel_OVT2.Controls.Add(this.label_CellOV_TwoTime, 0, 0);
            this.tableLayoutPanel_OVT2.Controls.Add(this.lbl_CellOV_TwoTime, 1, 0);
            this.tableLayoutPanel_OVT2.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel_OVT2.Controls.Add(this.tB_CellOV_TwoTime, 3, 0);
            this.tableLayoutPanel_OVT2.Controls.Add(this.Btn_Set_OVT2, 4, 0);
            this.tableLayoutPanel_OVT2.Location = new Point(0, 122);
            this.tableLayoutPanel_OVT2.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OVT2.Name = "tableLayoutPanel_OVT2";
            this.tableLayoutPanel_OVT2.RowCount = 1;
            this.tableLayoutPanel_OVT2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_OVT2.Size = new Size(510, 26);
            this.tableLayoutPanel_OVT2.TabIndex = 3;
            // 
            // label_CellOV_TwoTime
            // 
            this.label_CellOV_TwoTime.AutoSize = true;
            this.label_CellOV_TwoTime.Dock = DockStyle.Fill;
            this.label_CellOV_TwoTime.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_CellOV_TwoTime.Location = new Point(3, 0);
            this.label_CellOV_TwoTime.Name = "label_CellOV_TwoTime";
            this.label_CellOV_TwoTime.Size = new Size(198, 26);
            this.label_CellOV_TwoTime.TabIndex = 6;
            this.label_CellOV_TwoTime.Text = "单体过充二级延时";
            this.label_CellOV_TwoTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_CellOV_TwoTime
            // 
            this.lbl_CellOV_TwoTime.AutoSize = true;
            this.lbl_CellOV_TwoTime.Dock = DockStyle.Fill;
            this.lbl_CellOV_TwoTime.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_TwoTime.ForeColor = Color.Green;
            this.lbl_CellOV_TwoTime.Location = new Point(207, 0);
            this.lbl_CellOV_TwoTime.Name = "lbl_CellOV_TwoTime";
            this.lbl_CellOV_TwoTime.Size = new Size(75, 26);
            this.lbl_CellOV_TwoTime.TabIndex = 3;
            this.lbl_CellOV_TwoTime.Text = "2000";
            this.lbl_CellOV_TwoTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = DockStyle.Fill;
            this.label7.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(285, 0);
            this.label7.Margin = new Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(45, 26);
            this.label7.TabIndex = 2;
            this.label7.Text = "mS";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tB_CellOV_TwoTime
            // 
            this.tB_CellOV_TwoTime.BackColor = Color.MintCream;
            this.tB_CellOV_TwoTime.Dock = DockStyle.Fill;
            this.tB_CellOV_TwoTime.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_TwoTime.Location = new Point(333, 2);
            this.tB_CellOV_TwoTime.Margin = new Padding(3, 2, 3, 2);
            this.tB_CellOV_TwoTime.Multiline = true;
            this.tB_CellOV_TwoTime.Name = "tB_CellOV_TwoTime";
            this.tB_CellOV_TwoTime.Size = new Size(96, 22);
            this.tB_CellOV_TwoTime.TabIndex = 5;
            // 
            // Btn_Set_OVT2
            // 
            this.Btn_Set_OVT2.BackColor = Color.Gold;
            this.Btn_Set_OVT2.Dock = DockStyle.Fill;
            this.Btn_Set_OVT2.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OVT2.FlatStyle = FlatStyle.Flat;
            this.Btn_Set_OVT2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OVT2.Location = new Point(435, 2);
            this.Btn_Set_OVT2.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Set_OVT2.Name = "Btn_Set_OVT2";
            this.Btn_Set_OVT2.Size = new Size(72, 22);
            this.Btn_Set_OVT2.TabIndex = 0;
            this.Btn_Set_OVT2.Text = "设置";
            this.Btn_Set_OVT2.UseVisualStyleBackColor = false;
            this.Btn_Set_OVT2.Click += new EventHandler(this.Btn_Set_OVT2_Click);
            // 
            // tableLayoutPanel_OV3
            // 
            this.tableLayoutPanel_OV3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel_OV3.ColumnCount = 5;
            this.tableLayoutPanel_OV3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel_OV3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanel_OV3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            this.tableLayoutPanel_OV3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel_OV3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel_OV3.Controls.Add(this.Btn_Set_OV3, 4, 0);
            this.tableLayoutPanel_OV3.Controls.Add(this.label11, 2, 0);
            this.tableLayoutPanel_OV3.Controls.Add(this.lbl_CellOV_ThreeValue, 1, 0);
            this.tableLayoutPanel_OV3.Controls.Add(this.label_CellOV_ThreeValue, 0, 0);
            this.tableLayoutPanel_OV3.Controls.Add(this.tB_CellOV_ThreeValue, 3, 0);
            this.tableLayoutPanel_OV3.Location = new Point(0, 150);
            this.tableLayoutPanel_OV3.Margin = new Padding(0, 2, 0, 0);
            this.tableLayoutPanel_OV3.Name = "tableLayoutPanel_OV3";
            this.tableLayoutPanel_OV3.RowCount = 1;
            this.tableLayoutPanel_OV3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_OV3.Size = new Size(510, 26);
            this.tableLayoutPanel_OV3.TabIndex = 14;
            // 
            // Btn_Set_OV3
            // 
            this.Btn_Set_OV3.BackColor = Color.Gold;
            this.Btn_Set_OV3.Dock = DockStyle.Fill;
            this.Btn_Set_OV3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_OV3.FlatStyle = FlatStyle.Flat;
            this.Btn_Set_OV3.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Set_OV3.Location = new Point(435, 2);
            this.Btn_Set_OV3.Margin = new Padding(3, 2, 3, 2);
            this.Btn_Set_OV3.Name = "Btn_Set_OV3";
            this.Btn_Set_OV3.Size = new Size(72, 22);
            this.Btn_Set_OV3.TabIndex = 9;
            this.Btn_Set_OV3.Text = "设置";
            this.Btn_Set_OV3.UseVisualStyleBackColor = false;
            this.Btn_Set_OV3.Click += new EventHandler(this.Btn_Set_OV3_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = DockStyle.Fill;
            this.label11.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new Point(285, 0);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(45, 26);
            this.label11.TabIndex = 2;
            this.label11.Text = "mV";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_CellOV_ThreeValue
            // 
            this.lbl_CellOV_ThreeValue.AutoSize = true;
            this.lbl_CellOV_ThreeValue.Dock = DockStyle.Fill;
            this.lbl_CellOV_ThreeValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CellOV_ThreeValue.ForeColor = Color.Green;
            this.lbl_CellOV_ThreeValue.Location = new Point(207, 0);
            this.lbl_CellOV_ThreeValue.Name = "lbl_CellOV_ThreeValue";
            this.lbl_CellOV_ThreeValue.Size = new Size(75, 26);
            this.lbl_CellOV_ThreeValue.TabIndex = 1;
            this.lbl_CellOV_ThreeValue.Text = "3700";
            this.lbl_CellOV_ThreeValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_CellOV_ThreeValue
            // 
            this.label_CellOV_ThreeValue.AutoSize = true;
            this.label_CellOV_ThreeValue.Dock = DockStyle.Fill;
            this.label_CellOV_ThreeValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_CellOV_ThreeValue.Location = new Point(3, 0);
            this.label_CellOV_ThreeValue.Name = "label_CellOV_ThreeValue";
            this.label_CellOV_ThreeValue.Size = new Size(198, 26);
            this.label_CellOV_ThreeValue.TabIndex = 0;
            this.label_CellOV_ThreeValue.Text = "单体过充三级值";
            this.label_CellOV_ThreeValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tB_CellOV_ThreeValue
            // 
            this.tB_CellOV_ThreeValue.BackColor = Color.MintCream;
            this.tB_CellOV_ThreeValue.Dock = DockStyle.Fill;
            this.tB_CellOV_ThreeValue.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tB_CellOV_ThreeValue.Location = new Point(333, 2);
            this.tB_CellOV_ThreeValue.Margin = new Padding(3, 2, 3, 2);
            this.tB_CellOV_ThreeValue.Multiline = true;
            this.tB_CellOV_ThreeValue.Name = "tB_CellOV_ThreeValue";
            this.tB_CellOV_ThreeValue.Size = new Size(96, 22);
            this.tB_CellOV_ThreeValue.TabIndex = 20;
        }
    }
}
