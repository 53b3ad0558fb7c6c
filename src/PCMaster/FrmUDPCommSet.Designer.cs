namespace PCMaster
{
    partial class FrmUDPCommSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUDPCommSet));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbTips = new LayeredSkin.Controls.LayeredLabel();
            this.lb_UDPFrmName = new LayeredSkin.Controls.LayeredLabel();
            this.btnUDPConn = new LayeredSkin.Controls.LayeredButton();
            this.label_Line1 = new System.Windows.Forms.Label();
            this.button_CloseCommSet = new System.Windows.Forms.Button();
            this.label_Line2 = new System.Windows.Forms.Label();
            this.btnUDPDisConn = new LayeredSkin.Controls.LayeredButton();
            this.label_LocalPort = new System.Windows.Forms.Label();
            this.label_RemoteIP = new System.Windows.Forms.Label();
            this.tb_RemoteIP = new LayeredSkin.Controls.LayeredTextBox();
            this.tb_LocalPort = new LayeredSkin.Controls.LayeredTextBox();
            this.tb_RemotePort = new LayeredSkin.Controls.LayeredTextBox();
            this.label_RemotePort = new System.Windows.Forms.Label();
            this.label_LocalIP = new System.Windows.Forms.Label();
            this.cb_LocalIP = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbTips
            // 
            this.lbTips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbTips.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lbTips.Borders.BottomWidth = 1;
            this.lbTips.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lbTips.Borders.LeftWidth = 1;
            this.lbTips.Borders.RightColor = System.Drawing.Color.Empty;
            this.lbTips.Borders.RightWidth = 1;
            this.lbTips.Borders.TopColor = System.Drawing.Color.Empty;
            this.lbTips.Borders.TopWidth = 1;
            this.lbTips.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lbTips.Canvas")));
            this.lbTips.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTips.ForeColor = System.Drawing.Color.DarkRed;
            this.lbTips.HaloSize = 5;
            this.lbTips.Location = new System.Drawing.Point(38, 178);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(266, 65);
            this.lbTips.TabIndex = 21;
            this.lbTips.Text = "待连接！";
            this.lbTips.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbTips.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // lb_UDPFrmName
            // 
            this.lb_UDPFrmName.AutoSize = true;
            this.lb_UDPFrmName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lb_UDPFrmName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lb_UDPFrmName.Borders.BottomWidth = 1;
            this.lb_UDPFrmName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lb_UDPFrmName.Borders.LeftWidth = 1;
            this.lb_UDPFrmName.Borders.RightColor = System.Drawing.Color.Empty;
            this.lb_UDPFrmName.Borders.RightWidth = 1;
            this.lb_UDPFrmName.Borders.TopColor = System.Drawing.Color.Empty;
            this.lb_UDPFrmName.Borders.TopWidth = 1;
            this.lb_UDPFrmName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lb_UDPFrmName.Canvas")));
            this.lb_UDPFrmName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_UDPFrmName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_UDPFrmName.HaloSize = 5;
            this.lb_UDPFrmName.Location = new System.Drawing.Point(12, 8);
            this.lb_UDPFrmName.Name = "lb_UDPFrmName";
            this.lb_UDPFrmName.Size = new System.Drawing.Size(73, 21);
            this.lb_UDPFrmName.TabIndex = 19;
            this.lb_UDPFrmName.Text = "UDP设置";
            this.lb_UDPFrmName.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lb_UDPFrmName.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // btnUDPConn
            // 
            this.btnUDPConn.AdaptImage = true;
            this.btnUDPConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUDPConn.BaseColor = System.Drawing.Color.White;
            this.btnUDPConn.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnUDPConn.Borders.BottomWidth = 1;
            this.btnUDPConn.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnUDPConn.Borders.LeftWidth = 1;
            this.btnUDPConn.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnUDPConn.Borders.RightWidth = 1;
            this.btnUDPConn.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnUDPConn.Borders.TopWidth = 1;
            this.btnUDPConn.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnUDPConn.Canvas")));
            this.btnUDPConn.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnUDPConn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnUDPConn.HaloColor = System.Drawing.Color.White;
            this.btnUDPConn.HaloSize = 5;
            this.btnUDPConn.HoverImage = null;
            this.btnUDPConn.IsPureColor = false;
            this.btnUDPConn.Location = new System.Drawing.Point(146, 263);
            this.btnUDPConn.Name = "btnUDPConn";
            this.btnUDPConn.NormalImage = null;
            this.btnUDPConn.PressedImage = null;
            this.btnUDPConn.Radius = 10;
            this.btnUDPConn.ShowBorder = true;
            this.btnUDPConn.Size = new System.Drawing.Size(72, 27);
            this.btnUDPConn.TabIndex = 18;
            this.btnUDPConn.Text = "连接";
            this.btnUDPConn.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnUDPConn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnUDPConn.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnUDPConn.Click += new System.EventHandler(this.btnUDPConnect_Click);
            // 
            // label_Line1
            // 
            this.label_Line1.BackColor = System.Drawing.Color.Gray;
            this.label_Line1.Location = new System.Drawing.Point(0, 36);
            this.label_Line1.Name = "label_Line1";
            this.label_Line1.Size = new System.Drawing.Size(600, 1);
            this.label_Line1.TabIndex = 39;
            // 
            // button_CloseCommSet
            // 
            this.button_CloseCommSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_CloseCommSet.FlatAppearance.BorderSize = 0;
            this.button_CloseCommSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CloseCommSet.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_CloseCommSet.Location = new System.Drawing.Point(456, 0);
            this.button_CloseCommSet.Margin = new System.Windows.Forms.Padding(0);
            this.button_CloseCommSet.Name = "button_CloseCommSet";
            this.button_CloseCommSet.Size = new System.Drawing.Size(33, 23);
            this.button_CloseCommSet.TabIndex = 40;
            this.button_CloseCommSet.Text = "×";
            this.button_CloseCommSet.UseVisualStyleBackColor = true;
            this.button_CloseCommSet.Click += new System.EventHandler(this.button_CloseCommSet_Click);
            // 
            // label_Line2
            // 
            this.label_Line2.BackColor = System.Drawing.Color.Gray;
            this.label_Line2.Location = new System.Drawing.Point(483, 50);
            this.label_Line2.Name = "label_Line2";
            this.label_Line2.Size = new System.Drawing.Size(1, 180);
            this.label_Line2.TabIndex = 41;
            // 
            // btnUDPDisConn
            // 
            this.btnUDPDisConn.AdaptImage = true;
            this.btnUDPDisConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUDPDisConn.BaseColor = System.Drawing.Color.White;
            this.btnUDPDisConn.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnUDPDisConn.Borders.BottomWidth = 1;
            this.btnUDPDisConn.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnUDPDisConn.Borders.LeftWidth = 1;
            this.btnUDPDisConn.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnUDPDisConn.Borders.RightWidth = 1;
            this.btnUDPDisConn.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnUDPDisConn.Borders.TopWidth = 1;
            this.btnUDPDisConn.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnUDPDisConn.Canvas")));
            this.btnUDPDisConn.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnUDPDisConn.Enabled = false;
            this.btnUDPDisConn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnUDPDisConn.HaloColor = System.Drawing.Color.White;
            this.btnUDPDisConn.HaloSize = 5;
            this.btnUDPDisConn.HoverImage = null;
            this.btnUDPDisConn.IsPureColor = false;
            this.btnUDPDisConn.Location = new System.Drawing.Point(277, 263);
            this.btnUDPDisConn.Name = "btnUDPDisConn";
            this.btnUDPDisConn.NormalImage = null;
            this.btnUDPDisConn.PressedImage = null;
            this.btnUDPDisConn.Radius = 10;
            this.btnUDPDisConn.ShowBorder = true;
            this.btnUDPDisConn.Size = new System.Drawing.Size(88, 27);
            this.btnUDPDisConn.TabIndex = 43;
            this.btnUDPDisConn.Text = "断开";
            this.btnUDPDisConn.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnUDPDisConn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnUDPDisConn.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnUDPDisConn.Click += new System.EventHandler(this.btnUdpDisConn_Click);
            // 
            // label_LocalPort
            // 
            this.label_LocalPort.AutoSize = true;
            this.label_LocalPort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LocalPort.Location = new System.Drawing.Point(281, 134);
            this.label_LocalPort.Name = "label_LocalPort";
            this.label_LocalPort.Size = new System.Drawing.Size(56, 17);
            this.label_LocalPort.TabIndex = 56;
            this.label_LocalPort.Text = "本地端口";
            // 
            // label_RemoteIP
            // 
            this.label_RemoteIP.AutoSize = true;
            this.label_RemoteIP.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RemoteIP.Location = new System.Drawing.Point(41, 91);
            this.label_RemoteIP.Name = "label_RemoteIP";
            this.label_RemoteIP.Size = new System.Drawing.Size(43, 17);
            this.label_RemoteIP.TabIndex = 57;
            this.label_RemoteIP.Text = "远程IP";
            // 
            // tb_RemoteIP
            // 
            this.tb_RemoteIP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tb_RemoteIP.Borders.BottomColor = System.Drawing.Color.Empty;
            this.tb_RemoteIP.Borders.BottomWidth = 1;
            this.tb_RemoteIP.Borders.LeftColor = System.Drawing.Color.Empty;
            this.tb_RemoteIP.Borders.LeftWidth = 1;
            this.tb_RemoteIP.Borders.RightColor = System.Drawing.Color.Empty;
            this.tb_RemoteIP.Borders.RightWidth = 1;
            this.tb_RemoteIP.Borders.TopColor = System.Drawing.Color.Empty;
            this.tb_RemoteIP.Borders.TopWidth = 1;
            this.tb_RemoteIP.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("tb_RemoteIP.Canvas")));
            this.tb_RemoteIP.Location = new System.Drawing.Point(114, 91);
            this.tb_RemoteIP.Name = "tb_RemoteIP";
            this.tb_RemoteIP.Size = new System.Drawing.Size(131, 21);
            this.tb_RemoteIP.TabIndex = 58;
            this.tb_RemoteIP.TransparencyKey = System.Drawing.Color.Empty;
            this.tb_RemoteIP.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_RemoteIP.WaterText = "";
            this.tb_RemoteIP.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // tb_LocalPort
            // 
            this.tb_LocalPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tb_LocalPort.Borders.BottomColor = System.Drawing.Color.Empty;
            this.tb_LocalPort.Borders.BottomWidth = 1;
            this.tb_LocalPort.Borders.LeftColor = System.Drawing.Color.Empty;
            this.tb_LocalPort.Borders.LeftWidth = 1;
            this.tb_LocalPort.Borders.RightColor = System.Drawing.Color.Empty;
            this.tb_LocalPort.Borders.RightWidth = 1;
            this.tb_LocalPort.Borders.TopColor = System.Drawing.Color.Empty;
            this.tb_LocalPort.Borders.TopWidth = 1;
            this.tb_LocalPort.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("tb_LocalPort.Canvas")));
            this.tb_LocalPort.Location = new System.Drawing.Point(364, 130);
            this.tb_LocalPort.Name = "tb_LocalPort";
            this.tb_LocalPort.Size = new System.Drawing.Size(74, 21);
            this.tb_LocalPort.TabIndex = 59;
            this.tb_LocalPort.TransparencyKey = System.Drawing.Color.Empty;
            this.tb_LocalPort.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_LocalPort.WaterText = "";
            this.tb_LocalPort.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // tb_RemotePort
            // 
            this.tb_RemotePort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tb_RemotePort.Borders.BottomColor = System.Drawing.Color.Empty;
            this.tb_RemotePort.Borders.BottomWidth = 1;
            this.tb_RemotePort.Borders.LeftColor = System.Drawing.Color.Empty;
            this.tb_RemotePort.Borders.LeftWidth = 1;
            this.tb_RemotePort.Borders.RightColor = System.Drawing.Color.Empty;
            this.tb_RemotePort.Borders.RightWidth = 1;
            this.tb_RemotePort.Borders.TopColor = System.Drawing.Color.Empty;
            this.tb_RemotePort.Borders.TopWidth = 1;
            this.tb_RemotePort.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("tb_RemotePort.Canvas")));
            this.tb_RemotePort.Location = new System.Drawing.Point(364, 92);
            this.tb_RemotePort.Name = "tb_RemotePort";
            this.tb_RemotePort.Size = new System.Drawing.Size(74, 21);
            this.tb_RemotePort.TabIndex = 60;
            this.tb_RemotePort.TransparencyKey = System.Drawing.Color.Empty;
            this.tb_RemotePort.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_RemotePort.WaterText = "";
            this.tb_RemotePort.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // label_RemotePort
            // 
            this.label_RemotePort.AutoSize = true;
            this.label_RemotePort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RemotePort.Location = new System.Drawing.Point(280, 95);
            this.label_RemotePort.Name = "label_RemotePort";
            this.label_RemotePort.Size = new System.Drawing.Size(56, 17);
            this.label_RemotePort.TabIndex = 61;
            this.label_RemotePort.Text = "远程端口";
            // 
            // label_LocalIP
            // 
            this.label_LocalIP.AutoSize = true;
            this.label_LocalIP.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LocalIP.Location = new System.Drawing.Point(41, 133);
            this.label_LocalIP.Name = "label_LocalIP";
            this.label_LocalIP.Size = new System.Drawing.Size(43, 17);
            this.label_LocalIP.TabIndex = 62;
            this.label_LocalIP.Text = "本地IP";
            // 
            // cb_LocalIP
            // 
            this.cb_LocalIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_LocalIP.FormattingEnabled = true;
            this.cb_LocalIP.Location = new System.Drawing.Point(114, 134);
            this.cb_LocalIP.Name = "cb_LocalIP";
            this.cb_LocalIP.Size = new System.Drawing.Size(131, 20);
            this.cb_LocalIP.TabIndex = 63;
            // 
            // FrmUDPCommSet
            // 
            this.AnimationType = LayeredSkin.Forms.AnimationTypes.Custom;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.ClientSize = new System.Drawing.Size(489, 309);
            this.Controls.Add(this.cb_LocalIP);
            this.Controls.Add(this.label_LocalIP);
            this.Controls.Add(this.label_RemotePort);
            this.Controls.Add(this.tb_RemotePort);
            this.Controls.Add(this.tb_LocalPort);
            this.Controls.Add(this.tb_RemoteIP);
            this.Controls.Add(this.label_RemoteIP);
            this.Controls.Add(this.label_LocalPort);
            this.Controls.Add(this.btnUDPDisConn);
            this.Controls.Add(this.button_CloseCommSet);
            this.Controls.Add(this.lb_UDPFrmName);
            this.Controls.Add(this.label_Line2);
            this.Controls.Add(this.label_Line1);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.btnUDPConn);
            this.DrawIcon = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FrmUDPCommSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmCommSet";
            this.Load += new System.EventHandler(this.FrmUDPCommSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer timer1;
        private LayeredSkin.Controls.LayeredLabel lbTips;
        private LayeredSkin.Controls.LayeredLabel lb_UDPFrmName;
        private LayeredSkin.Controls.LayeredButton btnUDPConn;
        private System.Windows.Forms.Label label_Line1;
        private System.Windows.Forms.Button button_CloseCommSet;
        private System.Windows.Forms.Label label_Line2;
        private LayeredSkin.Controls.LayeredButton btnUDPDisConn;
        private System.Windows.Forms.Label label_LocalPort;
        private System.Windows.Forms.Label label_RemoteIP;
        private System.Windows.Forms.ComboBox comboBox1;
        private LayeredSkin.Controls.LayeredTextBox tb_RemoteIP;
        private LayeredSkin.Controls.LayeredTextBox tb_LocalPort;
        private LayeredSkin.Controls.LayeredTextBox tb_RemotePort;
        private System.Windows.Forms.Label label_RemotePort;
        private System.Windows.Forms.Label label_LocalIP;
        private System.Windows.Forms.ComboBox cb_LocalIP;
    }
}
