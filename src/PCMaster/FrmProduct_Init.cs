/*
 * Finishes building the product settings form, wiring each 设置 or 读取 button to its click handler
 * and resuming the panel layouts.
 */
#region 引入命名空间
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Drawing;
using MessageBox = System.Windows.Forms.MessageBox;
#endregion
namespace PCMaster
{
    public partial class FrmProduct
    {
        private void InitializeComponentPart4()
        {
            this.Btn_GetServerAddress.Name = "Btn_GetServerAddress";
            this.Btn_GetServerAddress.Size = new System.Drawing.Size(40, 17);
            this.Btn_GetServerAddress.TabIndex = 329;
            this.Btn_GetServerAddress.Text = "读取";
            this.Btn_GetServerAddress.UseVisualStyleBackColor = false;
            this.Btn_GetServerAddress.Click += new System.EventHandler(this.Btn_GetServerAddress_Click);
            // 
            // Btn_SetServerAddress
            // 
            this.Btn_SetServerAddress.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetServerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetServerAddress.FlatAppearance.BorderSize = 0;
            this.Btn_SetServerAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetServerAddress.Location = new System.Drawing.Point(935, 808);
            this.Btn_SetServerAddress.Name = "Btn_SetServerAddress";
            this.Btn_SetServerAddress.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetServerAddress.TabIndex = 328;
            this.Btn_SetServerAddress.Text = "设置";
            this.Btn_SetServerAddress.UseVisualStyleBackColor = false;
            this.Btn_SetServerAddress.Click += new System.EventHandler(this.Btn_SetServerAddress_Click);
            // 
            // label_CapLearn
            // 
            this.label_CapLearn.AutoSize = true;
            this.label_CapLearn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CapLearn.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CapLearn.Location = new System.Drawing.Point(3, 322);
            this.label_CapLearn.Name = "label_CapLearn";
            this.label_CapLearn.Size = new System.Drawing.Size(157, 23);
            this.label_CapLearn.TabIndex = 359;
            this.label_CapLearn.Text = "容量学习功能";
            this.label_CapLearn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CapLearn
            // 
            this.lbl_CapLearn.AutoSize = true;
            this.lbl_CapLearn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CapLearn.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_CapLearn.ForeColor = System.Drawing.Color.Green;
            this.lbl_CapLearn.Location = new System.Drawing.Point(166, 322);
            this.lbl_CapLearn.Name = "lbl_CapLearn";
            this.lbl_CapLearn.Size = new System.Drawing.Size(106, 23);
            this.lbl_CapLearn.TabIndex = 360;
            this.lbl_CapLearn.Text = "OFF";
            this.lbl_CapLearn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_CapLearn
            // 
            this.cB_CapLearn.BackColor = System.Drawing.Color.MintCream;
            this.cB_CapLearn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_CapLearn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_CapLearn.FormattingEnabled = true;
            this.cB_CapLearn.Items.AddRange(new object[] { "OFF" , "ON" });
            this.cB_CapLearn.Location = new System.Drawing.Point(278, 325);
            this.cB_CapLearn.Name = "cB_CapLearn";
            this.cB_CapLearn.Size = new System.Drawing.Size(96, 20);
            this.cB_CapLearn.TabIndex = 361;
            // 
            // Btn_SetCapLearn
            // 
            this.Btn_SetCapLearn.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetCapLearn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetCapLearn.FlatAppearance.BorderSize = 0;
            this.Btn_SetCapLearn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetCapLearn.Location = new System.Drawing.Point(380, 325);
            this.Btn_SetCapLearn.Name = "Btn_SetCapLearn";
            this.Btn_SetCapLearn.Size = new System.Drawing.Size(65, 17);
            this.Btn_SetCapLearn.TabIndex = 375;
            this.Btn_SetCapLearn.Text = "设置";
            this.Btn_SetCapLearn.UseVisualStyleBackColor = false;
            this.Btn_SetCapLearn.Click += new System.EventHandler(this.Btn_SetCapLearn_Click);
            // 
            // label_BuzzerSwitch
            // 
            this.label_BuzzerSwitch.AutoSize = true;
            this.label_BuzzerSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BuzzerSwitch.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuzzerSwitch.Location = new System.Drawing.Point(461, 437);
            this.label_BuzzerSwitch.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_BuzzerSwitch.Name = "label_BuzzerSwitch";
            this.label_BuzzerSwitch.Size = new System.Drawing.Size(160, 23);
            this.label_BuzzerSwitch.TabIndex = 341;
            this.label_BuzzerSwitch.Text = "蜂鸣器开关";
            this.label_BuzzerSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BuzzerSwitch
            // 
            this.lbl_BuzzerSwitch.AutoSize = true;
            this.lbl_BuzzerSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BuzzerSwitch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BuzzerSwitch.ForeColor = System.Drawing.Color.Green;
            this.lbl_BuzzerSwitch.Location = new System.Drawing.Point(624, 437);
            this.lbl_BuzzerSwitch.Name = "lbl_BuzzerSwitch";
            this.lbl_BuzzerSwitch.Size = new System.Drawing.Size(157, 23);
            this.lbl_BuzzerSwitch.TabIndex = 342;
            this.lbl_BuzzerSwitch.Text = "OFF";
            this.lbl_BuzzerSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_BuzzerSwitch
            // 
            this.cB_BuzzerSwitch.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_BuzzerSwitch, 3);
            this.cB_BuzzerSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_BuzzerSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_BuzzerSwitch.FormattingEnabled = true;
            this.cB_BuzzerSwitch.Items.AddRange(new object[] { "OFF", "ON" });
            this.cB_BuzzerSwitch.Location = new System.Drawing.Point(787, 440);
            this.cB_BuzzerSwitch.Name = "cB_BuzzerSwitch";
            this.cB_BuzzerSwitch.Size = new System.Drawing.Size(142, 20);
            this.cB_BuzzerSwitch.TabIndex = 353;
            // 
            // Btn_SetBuzzerSwitch
            // 
            this.Btn_SetBuzzerSwitch.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetBuzzerSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetBuzzerSwitch.FlatAppearance.BorderSize = 0;
            this.Btn_SetBuzzerSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetBuzzerSwitch.Location = new System.Drawing.Point(935, 440);
            this.Btn_SetBuzzerSwitch.Name = "Btn_SetBuzzerSwitch";
            this.Btn_SetBuzzerSwitch.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetBuzzerSwitch.TabIndex = 344;
            this.Btn_SetBuzzerSwitch.Text = "设置";
            this.Btn_SetBuzzerSwitch.UseVisualStyleBackColor = false;
            this.Btn_SetBuzzerSwitch.Click += new System.EventHandler(this.Btn_SetBuzzerSwitch_Click);
            // 
            // label_ShutdownTime
            // 
            this.label_ShutdownTime.AutoSize = true;
            this.label_ShutdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ShutdownTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ShutdownTime.Location = new System.Drawing.Point(3, 460);
            this.label_ShutdownTime.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ShutdownTime.Name = "label_ShutdownTime";
            this.label_ShutdownTime.Size = new System.Drawing.Size(160, 23);
            this.label_ShutdownTime.TabIndex = 337;
            this.label_ShutdownTime.Text = "关机时间";
            this.label_ShutdownTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ShutdownTime
            // 
            this.lbl_ShutdownTime.AutoSize = true;
            this.lbl_ShutdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ShutdownTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ShutdownTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_ShutdownTime.Location = new System.Drawing.Point(166, 460);
            this.lbl_ShutdownTime.Name = "lbl_ShutdownTime";
            this.lbl_ShutdownTime.Size = new System.Drawing.Size(106, 23);
            this.lbl_ShutdownTime.TabIndex = 338;
            this.lbl_ShutdownTime.Text = "0000";
            this.lbl_ShutdownTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_ShutdownTime
            // 
            this.tB_ShutdownTime.BackColor = System.Drawing.SystemColors.Menu;
            this.tB_ShutdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ShutdownTime.Location = new System.Drawing.Point(278, 463);
            this.tB_ShutdownTime.Name = "tB_ShutdownTime";
            this.tB_ShutdownTime.Size = new System.Drawing.Size(96, 21);
            this.tB_ShutdownTime.TabIndex = 339;
            // 
            // Btn_SetShutdownTime
            // 
            this.Btn_SetShutdownTime.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetShutdownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetShutdownTime.FlatAppearance.BorderSize = 0;
            this.Btn_SetShutdownTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetShutdownTime.Location = new System.Drawing.Point(380, 463);
            this.Btn_SetShutdownTime.Name = "Btn_SetShutdownTime";
            this.Btn_SetShutdownTime.Size = new System.Drawing.Size(65, 17);
            this.Btn_SetShutdownTime.TabIndex = 340;
            this.Btn_SetShutdownTime.Text = "设置";
            this.Btn_SetShutdownTime.UseVisualStyleBackColor = false;
            this.Btn_SetShutdownTime.Click += new System.EventHandler(this.Btn_SetShutdownTime_Click);
            // 
            // label_TempFaultProtect
            // 
            this.label_TempFaultProtect.AutoSize = true;
            this.label_TempFaultProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TempFaultProtect.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TempFaultProtect.Location = new System.Drawing.Point(3, 345);
            this.label_TempFaultProtect.Name = "label_TempFaultProtect";
            this.label_TempFaultProtect.Size = new System.Drawing.Size(157, 23);
            this.label_TempFaultProtect.TabIndex = 363;
            this.label_TempFaultProtect.Text = "温度故障保护";
            this.label_TempFaultProtect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TempFaultProtect
            // 
            this.lbl_TempFaultProtect.AutoSize = true;
            this.lbl_TempFaultProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_TempFaultProtect.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_TempFaultProtect.ForeColor = System.Drawing.Color.Green;
            this.lbl_TempFaultProtect.Location = new System.Drawing.Point(166, 345);
            this.lbl_TempFaultProtect.Name = "lbl_TempFaultProtect";
            this.lbl_TempFaultProtect.Size = new System.Drawing.Size(106, 23);
            this.lbl_TempFaultProtect.TabIndex = 364;
            this.lbl_TempFaultProtect.Text = "OFF";
            this.lbl_TempFaultProtect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_TempFaultProtect
            // 
            this.cB_TempFaultProtect.BackColor = System.Drawing.Color.MintCream;
            this.cB_TempFaultProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_TempFaultProtect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_TempFaultProtect.FormattingEnabled = true;
            this.cB_TempFaultProtect.Items.AddRange(new object[] { "OFF", "ON" });
            this.cB_TempFaultProtect.Location = new System.Drawing.Point(278, 348);
            this.cB_TempFaultProtect.Name = "cB_TempFaultProtect";
            this.cB_TempFaultProtect.Size = new System.Drawing.Size(96, 20);
            this.cB_TempFaultProtect.TabIndex = 365;
            // 
            // Btn_SetTempFaultProtect
            // 
            this.Btn_SetTempFaultProtect.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetTempFaultProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetTempFaultProtect.FlatAppearance.BorderSize = 0;
            this.Btn_SetTempFaultProtect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetTempFaultProtect.Location = new System.Drawing.Point(380, 348);
            this.Btn_SetTempFaultProtect.Name = "Btn_SetTempFaultProtect";
            this.Btn_SetTempFaultProtect.Size = new System.Drawing.Size(65, 17);
            this.Btn_SetTempFaultProtect.TabIndex = 366;
            this.Btn_SetTempFaultProtect.Text = "设置";
            this.Btn_SetTempFaultProtect.UseVisualStyleBackColor = false;
            this.Btn_SetTempFaultProtect.Click += new System.EventHandler(this.Btn_SetTempFaultProtect_Click);
            // 
            // label_BroadcastLanguages
            // 
            this.label_BroadcastLanguages.AutoSize = true;
            this.label_BroadcastLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BroadcastLanguages.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BroadcastLanguages.Location = new System.Drawing.Point(461, 460);
            this.label_BroadcastLanguages.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_BroadcastLanguages.Name = "label_BroadcastLanguages";
            this.label_BroadcastLanguages.Size = new System.Drawing.Size(160, 23);
            this.label_BroadcastLanguages.TabIndex = 349;
            this.label_BroadcastLanguages.Text = "语音播报语种";
            this.label_BroadcastLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BroadcastLanguages
            // 
            this.lbl_BroadcastLanguages.AutoSize = true;
            this.lbl_BroadcastLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BroadcastLanguages.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BroadcastLanguages.ForeColor = System.Drawing.Color.Green;
            this.lbl_BroadcastLanguages.Location = new System.Drawing.Point(624, 460);
            this.lbl_BroadcastLanguages.Name = "lbl_BroadcastLanguages";
            this.lbl_BroadcastLanguages.Size = new System.Drawing.Size(157, 23);
            this.lbl_BroadcastLanguages.TabIndex = 350;
            this.lbl_BroadcastLanguages.Text = "中文";
            this.lbl_BroadcastLanguages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_BroadcastLanguages
            // 
            this.cB_BroadcastLanguages.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_BroadcastLanguages, 3);
            this.cB_BroadcastLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_BroadcastLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_BroadcastLanguages.FormattingEnabled = true;
            this.cB_BroadcastLanguages.Items.AddRange(new object[] { "中文", "英文" });
            this.cB_BroadcastLanguages.Location = new System.Drawing.Point(787, 463);
            this.cB_BroadcastLanguages.Name = "cB_BroadcastLanguages";
            this.cB_BroadcastLanguages.Size = new System.Drawing.Size(142, 20);
            this.cB_BroadcastLanguages.TabIndex = 354;
            // 
            // Btn_SetBroadcastLanguages
            // 
            this.Btn_SetBroadcastLanguages.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetBroadcastLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetBroadcastLanguages.FlatAppearance.BorderSize = 0;
            this.Btn_SetBroadcastLanguages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetBroadcastLanguages.Location = new System.Drawing.Point(935, 463);
            this.Btn_SetBroadcastLanguages.Name = "Btn_SetBroadcastLanguages";
            this.Btn_SetBroadcastLanguages.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetBroadcastLanguages.TabIndex = 352;
            this.Btn_SetBroadcastLanguages.Text = "设置";
            this.Btn_SetBroadcastLanguages.UseVisualStyleBackColor = false;
            this.Btn_SetBroadcastLanguages.Click += new System.EventHandler(this.Btn_SetBroadcastLanguages_Click);
            // 
            // label_SocCalibrate
            // 
            this.label_SocCalibrate.AutoSize = true;
            this.label_SocCalibrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SocCalibrate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SocCalibrate.Location = new System.Drawing.Point(3, 368);
            this.label_SocCalibrate.Name = "label_SocCalibrate";
            this.label_SocCalibrate.Size = new System.Drawing.Size(157, 23);
            this.label_SocCalibrate.TabIndex = 371;
            this.label_SocCalibrate.Text = "OCV-SOC校准配置";
            this.label_SocCalibrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_SocCalibrate
            // 
            this.lbl_SocCalibrate.AutoSize = true;
            this.lbl_SocCalibrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SocCalibrate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_SocCalibrate.ForeColor = System.Drawing.Color.Green;
            this.lbl_SocCalibrate.Location = new System.Drawing.Point(166, 368);
            this.lbl_SocCalibrate.Name = "lbl_SocCalibrate";
            this.lbl_SocCalibrate.Size = new System.Drawing.Size(106, 23);
            this.lbl_SocCalibrate.TabIndex = 372;
            this.lbl_SocCalibrate.Text = "OFF";
            this.lbl_SocCalibrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_SocCalibrate
            // 
            this.cB_SocCalibrate.BackColor = System.Drawing.Color.MintCream;
            this.cB_SocCalibrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_SocCalibrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_SocCalibrate.FormattingEnabled = true;
            this.cB_SocCalibrate.Items.AddRange(new object[] { "失能", "静态校准", "动态校准", "静态动态校准" });
            this.cB_SocCalibrate.Location = new System.Drawing.Point(278, 371);
            this.cB_SocCalibrate.Name = "cB_SocCalibrate";
            this.cB_SocCalibrate.Size = new System.Drawing.Size(96, 20);
            this.cB_SocCalibrate.TabIndex = 373;
            // 
            // Btn_SetSocCalibrate
            // 
            this.Btn_SetSocCalibrate.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetSocCalibrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetSocCalibrate.FlatAppearance.BorderSize = 0;
            this.Btn_SetSocCalibrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetSocCalibrate.Location = new System.Drawing.Point(380, 371);
            this.Btn_SetSocCalibrate.Name = "Btn_SetSocCalibrate";
            this.Btn_SetSocCalibrate.Size = new System.Drawing.Size(65, 17);
            this.Btn_SetSocCalibrate.TabIndex = 374;
            this.Btn_SetSocCalibrate.Text = "设置";
            this.Btn_SetSocCalibrate.UseVisualStyleBackColor = false;
            this.Btn_SetSocCalibrate.Click += new System.EventHandler(this.Btn_SetSocCalibrate_Click);
            // 
            // label_OverrunProtect
            // 
            this.label_OverrunProtect.AutoSize = true;
            this.label_OverrunProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OverrunProtect.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OverrunProtect.Location = new System.Drawing.Point(461, 506);
            this.label_OverrunProtect.Name = "label_OverrunProtect";
            this.label_OverrunProtect.Size = new System.Drawing.Size(157, 23);
            this.label_OverrunProtect.TabIndex = 367;
            this.label_OverrunProtect.Text = "超越保护方案";
            this.label_OverrunProtect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OverrunProtect
            // 
            this.lbl_OverrunProtect.AutoSize = true;
            this.lbl_OverrunProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_OverrunProtect.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_OverrunProtect.ForeColor = System.Drawing.Color.Green;
            this.lbl_OverrunProtect.Location = new System.Drawing.Point(624, 506);
            this.lbl_OverrunProtect.Name = "lbl_OverrunProtect";
            this.lbl_OverrunProtect.Size = new System.Drawing.Size(157, 23);
            this.lbl_OverrunProtect.TabIndex = 368;
            this.lbl_OverrunProtect.Text = "NONE";
            this.lbl_OverrunProtect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_OverrunProtect
            // 
            this.cB_OverrunProtect.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_OverrunProtect, 3);
            this.cB_OverrunProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_OverrunProtect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_OverrunProtect.FormattingEnabled = true;
            this.cB_OverrunProtect.Items.AddRange(new object[] { "无", "软件方案", "硬件方案" });
            this.cB_OverrunProtect.Location = new System.Drawing.Point(787, 509);
            this.cB_OverrunProtect.Name = "cB_OverrunProtect";
            this.cB_OverrunProtect.Size = new System.Drawing.Size(142, 20);
            this.cB_OverrunProtect.TabIndex = 369;
            // 
            // Btn_SetOverrunProtect
            // 
            this.Btn_SetOverrunProtect.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetOverrunProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetOverrunProtect.FlatAppearance.BorderSize = 0;
            this.Btn_SetOverrunProtect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetOverrunProtect.Location = new System.Drawing.Point(935, 509);
            this.Btn_SetOverrunProtect.Name = "Btn_SetOverrunProtect";
            this.Btn_SetOverrunProtect.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetOverrunProtect.TabIndex = 370;
            this.Btn_SetOverrunProtect.Text = "设置";
            this.Btn_SetOverrunProtect.UseVisualStyleBackColor = false;
            this.Btn_SetOverrunProtect.Click += new System.EventHandler(this.Btn_SetOverrunProtect_Click);
            // 
            // label_BacklightMode
            // 
            this.label_BacklightMode.AutoSize = true;
            this.label_BacklightMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BacklightMode.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BacklightMode.Location = new System.Drawing.Point(461, 483);
            this.label_BacklightMode.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_BacklightMode.Name = "label_BacklightMode";
            this.label_BacklightMode.Size = new System.Drawing.Size(160, 23);
            this.label_BacklightMode.TabIndex = 355;
            this.label_BacklightMode.Text = "背光模式";
            this.label_BacklightMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BacklightMode
            // 
            this.lbl_BacklightMode.AutoSize = true;
            this.lbl_BacklightMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BacklightMode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BacklightMode.ForeColor = System.Drawing.Color.Green;
            this.lbl_BacklightMode.Location = new System.Drawing.Point(624, 483);
            this.lbl_BacklightMode.Name = "lbl_BacklightMode";
            this.lbl_BacklightMode.Size = new System.Drawing.Size(157, 23);
            this.lbl_BacklightMode.TabIndex = 356;
            this.lbl_BacklightMode.Text = "自动";
            this.lbl_BacklightMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_BacklightMode
            // 
            this.cB_BacklightMode.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_BacklightMode, 3);
            this.cB_BacklightMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_BacklightMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_BacklightMode.FormattingEnabled = true;
            this.cB_BacklightMode.Items.AddRange(new object[] { "自动" , "手动" });
            this.cB_BacklightMode.Location = new System.Drawing.Point(787, 486);
            this.cB_BacklightMode.Name = "cB_BacklightMode";
            this.cB_BacklightMode.Size = new System.Drawing.Size(142, 20);
            this.cB_BacklightMode.TabIndex = 357;
            this.cB_BacklightMode.SelectedIndexChanged += new System.EventHandler(this.cB_BacklightMode_SelectedIndexChanged);
            // 
            // Btn_SetBacklightMode
            // 
            this.Btn_SetBacklightMode.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetBacklightMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetBacklightMode.FlatAppearance.BorderSize = 0;
            this.Btn_SetBacklightMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetBacklightMode.Location = new System.Drawing.Point(935, 486);
            this.Btn_SetBacklightMode.Name = "Btn_SetBacklightMode";
            this.Btn_SetBacklightMode.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetBacklightMode.TabIndex = 358;
            this.Btn_SetBacklightMode.Text = "设置";
            this.Btn_SetBacklightMode.UseVisualStyleBackColor = false;
            this.Btn_SetBacklightMode.Click += new System.EventHandler(this.Btn_SetBacklightMode_Click);
            // 
            // label_OffScreenTime
            // 
            this.label_OffScreenTime.AutoSize = true;
            this.label_OffScreenTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OffScreenTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OffScreenTime.Location = new System.Drawing.Point(3, 483);
            this.label_OffScreenTime.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_OffScreenTime.Name = "label_OffScreenTime";
            this.label_OffScreenTime.Size = new System.Drawing.Size(160, 23);
            this.label_OffScreenTime.TabIndex = 333;
            this.label_OffScreenTime.Text = "息屏时间";
            this.label_OffScreenTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OffScreenTime
            // 
            this.lbl_OffScreenTime.AutoSize = true;
            this.lbl_OffScreenTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_OffScreenTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_OffScreenTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_OffScreenTime.Location = new System.Drawing.Point(166, 483);
            this.lbl_OffScreenTime.Name = "lbl_OffScreenTime";
            this.lbl_OffScreenTime.Size = new System.Drawing.Size(106, 23);
            this.lbl_OffScreenTime.TabIndex = 334;
            this.lbl_OffScreenTime.Text = "0000";
            this.lbl_OffScreenTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_OffScreenTime
            // 
            this.tB_OffScreenTime.BackColor = System.Drawing.SystemColors.Menu;
            this.tB_OffScreenTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_OffScreenTime.Location = new System.Drawing.Point(278, 486);
            this.tB_OffScreenTime.Name = "tB_OffScreenTime";
            this.tB_OffScreenTime.Size = new System.Drawing.Size(96, 21);
            this.tB_OffScreenTime.TabIndex = 335;
            // 
            // Btn_SetOffScreenTime
            // 
            this.Btn_SetOffScreenTime.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetOffScreenTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetOffScreenTime.FlatAppearance.BorderSize = 0;
            this.Btn_SetOffScreenTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetOffScreenTime.Location = new System.Drawing.Point(380, 486);
            this.Btn_SetOffScreenTime.Name = "Btn_SetOffScreenTime";
            this.Btn_SetOffScreenTime.Size = new System.Drawing.Size(65, 17);
            this.Btn_SetOffScreenTime.TabIndex = 336;
            this.Btn_SetOffScreenTime.Text = "设置";
            this.Btn_SetOffScreenTime.UseVisualStyleBackColor = false;
            this.Btn_SetOffScreenTime.Click += new System.EventHandler(this.Btn_SetOffScreenTime_Click);
            // 
            // label_BackBrightness
            // 
            this.label_BackBrightness.AutoSize = true;
            this.label_BackBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BackBrightness.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BackBrightness.Location = new System.Drawing.Point(3, 437);
            this.label_BackBrightness.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_BackBrightness.Name = "label_BackBrightness";
            this.label_BackBrightness.Size = new System.Drawing.Size(160, 23);
            this.label_BackBrightness.TabIndex = 345;
            this.label_BackBrightness.Text = "背光亮度";
            this.label_BackBrightness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BackBrightness
            // 
            this.lbl_BackBrightness.AutoSize = true;
            this.lbl_BackBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BackBrightness.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BackBrightness.ForeColor = System.Drawing.Color.Green;
            this.lbl_BackBrightness.Location = new System.Drawing.Point(166, 437);
            this.lbl_BackBrightness.Name = "lbl_BackBrightness";
            this.lbl_BackBrightness.Size = new System.Drawing.Size(106, 23);
            this.lbl_BackBrightness.TabIndex = 346;
            this.lbl_BackBrightness.Text = "0000";
            this.lbl_BackBrightness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_BackBrightness
            // 
            this.tB_BackBrightness.BackColor = System.Drawing.SystemColors.Menu;
            this.tB_BackBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BackBrightness.Location = new System.Drawing.Point(278, 440);
            this.tB_BackBrightness.Name = "tB_BackBrightness";
            this.tB_BackBrightness.Size = new System.Drawing.Size(96, 21);
            this.tB_BackBrightness.TabIndex = 347;
            // 
            // Btn_SetBackBrightness
            // 
            this.Btn_SetBackBrightness.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetBackBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetBackBrightness.FlatAppearance.BorderSize = 0;
            this.Btn_SetBackBrightness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetBackBrightness.Location = new System.Drawing.Point(380, 440);
            this.Btn_SetBackBrightness.Name = "Btn_SetBackBrightness";
            this.Btn_SetBackBrightness.Size = new System.Drawing.Size(65, 17);
            this.Btn_SetBackBrightness.TabIndex = 348;
            this.Btn_SetBackBrightness.Text = "设置";
            this.Btn_SetBackBrightness.UseVisualStyleBackColor = false;
            this.Btn_SetBackBrightness.Click += new System.EventHandler(this.Btn_SetBackBrightness_Click);
            // 
            // label_WNTType
            // 
            this.label_WNTType.AutoSize = true;
            this.label_WNTType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_WNTType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_WNTType.Location = new System.Drawing.Point(461, 529);
            this.label_WNTType.Name = "label_WNTType";
            this.label_WNTType.Size = new System.Drawing.Size(157, 23);
            this.label_WNTType.TabIndex = 376;
            this.label_WNTType.Text = "接口板类型";
            this.label_WNTType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WNTType
            // 
            this.lbl_WNTType.AutoSize = true;
            this.lbl_WNTType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WNTType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_WNTType.ForeColor = System.Drawing.Color.Green;
            this.lbl_WNTType.Location = new System.Drawing.Point(624, 529);
            this.lbl_WNTType.Name = "lbl_WNTType";
            this.lbl_WNTType.Size = new System.Drawing.Size(157, 23);
            this.lbl_WNTType.TabIndex = 377;
            this.lbl_WNTType.Text = "NONE";
            this.lbl_WNTType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_WNTType
            // 
            this.cB_WNTType.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_WNTType, 3);
            this.cB_WNTType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_WNTType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_WNTType.FormattingEnabled = true;
            this.cB_WNTType.Items.AddRange(new object[] { "DL", "PJ", "ES" });
            this.cB_WNTType.Location = new System.Drawing.Point(787, 532);
            this.cB_WNTType.Name = "cB_WNTType";
            this.cB_WNTType.Size = new System.Drawing.Size(142, 20);
            this.cB_WNTType.TabIndex = 378;
            // 
            // Btn_SetWNTType
            // 
            this.Btn_SetWNTType.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetWNTType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetWNTType.FlatAppearance.BorderSize = 0;
            this.Btn_SetWNTType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetWNTType.Location = new System.Drawing.Point(935, 532);
            this.Btn_SetWNTType.Name = "Btn_SetWNTType";
            this.Btn_SetWNTType.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetWNTType.TabIndex = 379;
            this.Btn_SetWNTType.Text = "设置";
            this.Btn_SetWNTType.UseVisualStyleBackColor = false;
            this.Btn_SetWNTType.Click += new System.EventHandler(this.Btn_SetWNTType_Click);
            // 
            // lbl_Port
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_Port, 5);
            this.lbl_Port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Port.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_Port.ForeColor = System.Drawing.Color.Green;
            this.lbl_Port.Location = new System.Drawing.Point(166, 828);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Size = new System.Drawing.Size(452, 23);
            this.lbl_Port.TabIndex = 381;
            this.lbl_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tB_Port
            // 
            this.tB_Port.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.tB_Port, 3);
            this.tB_Port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_Port.Location = new System.Drawing.Point(624, 831);
            this.tB_Port.Name = "tB_Port";
            this.tB_Port.Size = new System.Drawing.Size(259, 21);
            this.tB_Port.TabIndex = 382;
            // 
            // Btn_GetPort
            // 
            this.Btn_GetPort.BackColor = System.Drawing.Color.Gold;
            this.Btn_GetPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_GetPort.FlatAppearance.BorderSize = 0;
            this.Btn_GetPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_GetPort.Location = new System.Drawing.Point(889, 831);
            this.Btn_GetPort.Name = "Btn_GetPort";
            this.Btn_GetPort.Size = new System.Drawing.Size(40, 17);
            this.Btn_GetPort.TabIndex = 383;
            this.Btn_GetPort.Text = "读取";
            this.Btn_GetPort.UseVisualStyleBackColor = false;
            this.Btn_GetPort.Click += new System.EventHandler(this.Btn_GetPort_Click);
            // 
            // Btn_SetPort
            // 
            this.Btn_SetPort.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetPort.FlatAppearance.BorderSize = 0;
            this.Btn_SetPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetPort.Location = new System.Drawing.Point(935, 831);
            this.Btn_SetPort.Name = "Btn_SetPort";
            this.Btn_SetPort.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetPort.TabIndex = 384;
            this.Btn_SetPort.Text = "设置";
            this.Btn_SetPort.UseVisualStyleBackColor = false;
            this.Btn_SetPort.Click += new System.EventHandler(this.Btn_SetPort_Click);
            // 
            // FrmProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1106, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProduct";
            this.Text = "FrmProduct";
            this.Load += new System.EventHandler(this.FrmProduct_Load);
            this.Shown += new System.EventHandler(this.FrmProduct_Shown);
            this.Resize += new System.EventHandler(this.FrmProduct_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tl_BattaryPDate.ResumeLayout(false);
            this.tl_BattaryPDate.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
