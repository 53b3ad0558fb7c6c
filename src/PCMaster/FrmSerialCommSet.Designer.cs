namespace PCMaster
{
    partial class FrmSerialCommSet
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSerialCommSet));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbTips = new LayeredSkin.Controls.LayeredLabel();
            this.lb_serialFrmName = new LayeredSkin.Controls.LayeredLabel();
            this.btnRefreshUart = new LayeredSkin.Controls.LayeredButton();
            this.btnOpenSerial = new LayeredSkin.Controls.LayeredButton();
            this.btnChange = new LayeredSkin.Controls.LayeredButton();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.cbSerialNo = new System.Windows.Forms.ComboBox();
            this.cbSerialBaudRate = new System.Windows.Forms.ComboBox();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.label_Line1 = new System.Windows.Forms.Label();
            this.button_CloseCommSet = new System.Windows.Forms.Button();
            this.label_Line2 = new System.Windows.Forms.Label();
            this.cbDevType = new System.Windows.Forms.ComboBox();
            this.label_DevType = new System.Windows.Forms.Label();
            this.cb_DevIndex = new System.Windows.Forms.ComboBox();
            this.label_DevIndex = new System.Windows.Forms.Label();
            this.cb_CANChannel = new System.Windows.Forms.ComboBox();
            this.label_CANChannel = new System.Windows.Forms.Label();
            this.cbCanBoudRate = new System.Windows.Forms.ComboBox();
            this.label_CanBoudRate = new System.Windows.Forms.Label();
            this.btnCanRefresh = new LayeredSkin.Controls.LayeredButton();
            this.btn_openCan = new LayeredSkin.Controls.LayeredButton();
            this.label_SerialBaudRate = new System.Windows.Forms.Label();
            this.lbParity = new System.Windows.Forms.Label();
            this.label_SerialNo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbTips
            // 
            this.lbTips.AutoSize = true;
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
            this.lbTips.Location = new System.Drawing.Point(41, 197);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(99, 21);
            this.lbTips.TabIndex = 21;
            this.lbTips.Text = "无串口可用！";
            this.lbTips.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbTips.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // lb_serialFrmName
            // 
            this.lb_serialFrmName.AutoSize = true;
            this.lb_serialFrmName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lb_serialFrmName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lb_serialFrmName.Borders.BottomWidth = 1;
            this.lb_serialFrmName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lb_serialFrmName.Borders.LeftWidth = 1;
            this.lb_serialFrmName.Borders.RightColor = System.Drawing.Color.Empty;
            this.lb_serialFrmName.Borders.RightWidth = 1;
            this.lb_serialFrmName.Borders.TopColor = System.Drawing.Color.Empty;
            this.lb_serialFrmName.Borders.TopWidth = 1;
            this.lb_serialFrmName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lb_serialFrmName.Canvas")));
            this.lb_serialFrmName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_serialFrmName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_serialFrmName.HaloSize = 5;
            this.lb_serialFrmName.Location = new System.Drawing.Point(12, 8);
            this.lb_serialFrmName.Name = "lb_serialFrmName";
            this.lb_serialFrmName.Size = new System.Drawing.Size(71, 21);
            this.lb_serialFrmName.TabIndex = 19;
            this.lb_serialFrmName.Text = "通信设置";
            this.lb_serialFrmName.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lb_serialFrmName.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // btnRefreshUart
            // 
            this.btnRefreshUart.AdaptImage = true;
            this.btnRefreshUart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefreshUart.BaseColor = System.Drawing.Color.White;
            this.btnRefreshUart.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnRefreshUart.Borders.BottomWidth = 1;
            this.btnRefreshUart.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnRefreshUart.Borders.LeftWidth = 1;
            this.btnRefreshUart.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnRefreshUart.Borders.RightWidth = 1;
            this.btnRefreshUart.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnRefreshUart.Borders.TopWidth = 1;
            this.btnRefreshUart.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnRefreshUart.Canvas")));
            this.btnRefreshUart.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnRefreshUart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefreshUart.HaloColor = System.Drawing.Color.White;
            this.btnRefreshUart.HaloSize = 5;
            this.btnRefreshUart.HoverImage = null;
            this.btnRefreshUart.IsPureColor = false;
            this.btnRefreshUart.Location = new System.Drawing.Point(41, 235);
            this.btnRefreshUart.Name = "btnRefreshUart";
            this.btnRefreshUart.NormalImage = null;
            this.btnRefreshUart.PressedImage = null;
            this.btnRefreshUart.Radius = 10;
            this.btnRefreshUart.ShowBorder = true;
            this.btnRefreshUart.Size = new System.Drawing.Size(84, 27);
            this.btnRefreshUart.TabIndex = 17;
            this.btnRefreshUart.Text = "刷新串口";
            this.btnRefreshUart.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnRefreshUart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnRefreshUart.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnRefreshUart.Click += new System.EventHandler(this.btnRefreshUart_Click);
            // 
            // btnOpenSerial
            // 
            this.btnOpenSerial.AdaptImage = true;
            this.btnOpenSerial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOpenSerial.BaseColor = System.Drawing.Color.White;
            this.btnOpenSerial.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnOpenSerial.Borders.BottomWidth = 1;
            this.btnOpenSerial.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnOpenSerial.Borders.LeftWidth = 1;
            this.btnOpenSerial.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnOpenSerial.Borders.RightWidth = 1;
            this.btnOpenSerial.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnOpenSerial.Borders.TopWidth = 1;
            this.btnOpenSerial.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnOpenSerial.Canvas")));
            this.btnOpenSerial.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnOpenSerial.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOpenSerial.HaloColor = System.Drawing.Color.White;
            this.btnOpenSerial.HaloSize = 5;
            this.btnOpenSerial.HoverImage = null;
            this.btnOpenSerial.IsPureColor = false;
            this.btnOpenSerial.Location = new System.Drawing.Point(153, 235);
            this.btnOpenSerial.Name = "btnOpenSerial";
            this.btnOpenSerial.NormalImage = null;
            this.btnOpenSerial.PressedImage = null;
            this.btnOpenSerial.Radius = 10;
            this.btnOpenSerial.ShowBorder = true;
            this.btnOpenSerial.Size = new System.Drawing.Size(84, 27);
            this.btnOpenSerial.TabIndex = 18;
            this.btnOpenSerial.Text = "打开串口";
            this.btnOpenSerial.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnOpenSerial.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnOpenSerial.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnOpenSerial.Click += new System.EventHandler(this.btnOpenSerial_Click);
            // 
            // btnChange
            // 
            this.btnChange.AdaptImage = true;
            this.btnChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChange.BaseColor = System.Drawing.Color.Transparent;
            this.btnChange.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnChange.Borders.BottomWidth = 1;
            this.btnChange.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnChange.Borders.LeftWidth = 1;
            this.btnChange.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnChange.Borders.RightWidth = 1;
            this.btnChange.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnChange.Borders.TopWidth = 1;
            this.btnChange.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnChange.Canvas")));
            this.btnChange.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnChange.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChange.HaloColor = System.Drawing.Color.White;
            this.btnChange.HaloSize = 5;
            this.btnChange.HoverImage = null;
            this.btnChange.IsPureColor = false;
            this.btnChange.Location = new System.Drawing.Point(235, 40);
            this.btnChange.Name = "btnChange";
            this.btnChange.NormalImage = null;
            this.btnChange.PressedImage = null;
            this.btnChange.Radius = 10;
            this.btnChange.ShowBorder = true;
            this.btnChange.Size = new System.Drawing.Size(30, 30);
            this.btnChange.TabIndex = 24;
            this.btnChange.Text = ">>";
            this.btnChange.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnChange.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.btnChange.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            // 
            // cbSerialNo
            // 
            this.cbSerialNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerialNo.FormattingEnabled = true;
            this.cbSerialNo.Location = new System.Drawing.Point(144, 75);
            this.cbSerialNo.Name = "cbSerialNo";
            this.cbSerialNo.Size = new System.Drawing.Size(121, 20);
            this.cbSerialNo.TabIndex = 37;
            this.cbSerialNo.SelectedIndexChanged += new System.EventHandler(this.cbSerialNo_SelectedIndexChanged);
            // 
            // cbSerialBaudRate
            // 
            this.cbSerialBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerialBaudRate.FormattingEnabled = true;
            this.cbSerialBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "115200"});
            this.cbSerialBaudRate.Location = new System.Drawing.Point(144, 148);
            this.cbSerialBaudRate.Name = "cbSerialBaudRate";
            this.cbSerialBaudRate.Size = new System.Drawing.Size(121, 20);
            this.cbSerialBaudRate.TabIndex = 38;
            this.cbSerialBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbSerialBaudRate_SelectedIndexChanged);
            // 
            // cbParity
            // 
            this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParity.FormattingEnabled = true;
            this.cbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cbParity.Location = new System.Drawing.Point(144, 111);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(121, 20);
            this.cbParity.TabIndex = 37;
            this.cbParity.SelectedIndexChanged += new System.EventHandler(this.cbSerialNo_SelectedIndexChanged);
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
            this.button_CloseCommSet.Location = new System.Drawing.Point(567, 0);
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
            this.label_Line2.Location = new System.Drawing.Point(300, 50);
            this.label_Line2.Name = "label_Line2";
            this.label_Line2.Size = new System.Drawing.Size(1, 200);
            this.label_Line2.TabIndex = 41;
            // 
            // cbDevType
            // 
            this.cbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevType.FormattingEnabled = true;
            this.cbDevType.Items.AddRange(new object[] {
            "USBCAN-I",
            "USBCAN-II",
            "USBCAN-E-U",
            "USBCAN-2E-U",
            "PCAN-USB"});
            this.cbDevType.Location = new System.Drawing.Point(423, 75);
            this.cbDevType.Name = "cbDevType";
            this.cbDevType.Size = new System.Drawing.Size(114, 20);
            this.cbDevType.TabIndex = 42;
            this.cbDevType.SelectedIndexChanged += new System.EventHandler(this.cbDevType_SelectedIndexChanged);
            // 
            // label_DevType
            // 
            this.label_DevType.AutoSize = true;
            this.label_DevType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DevType.Location = new System.Drawing.Point(337, 78);
            this.label_DevType.Name = "label_DevType";
            this.label_DevType.Size = new System.Drawing.Size(58, 17);
            this.label_DevType.TabIndex = 43;
            this.label_DevType.Text = "CAN设备";
            // 
            // cb_DevIndex
            // 
            this.cb_DevIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DevIndex.FormattingEnabled = true;
            this.cb_DevIndex.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cb_DevIndex.Location = new System.Drawing.Point(423, 111);
            this.cb_DevIndex.Name = "cb_DevIndex";
            this.cb_DevIndex.Size = new System.Drawing.Size(114, 20);
            this.cb_DevIndex.TabIndex = 44;
            this.cb_DevIndex.SelectedIndexChanged += new System.EventHandler(this.cb_DevIndex_SelectedIndexChanged);
            // 
            // label_DevIndex
            // 
            this.label_DevIndex.AutoSize = true;
            this.label_DevIndex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DevIndex.Location = new System.Drawing.Point(337, 114);
            this.label_DevIndex.Name = "label_DevIndex";
            this.label_DevIndex.Size = new System.Drawing.Size(56, 17);
            this.label_DevIndex.TabIndex = 45;
            this.label_DevIndex.Text = "设备索引";
            // 
            // cb_CANChannel
            // 
            this.cb_CANChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_CANChannel.FormattingEnabled = true;
            this.cb_CANChannel.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cb_CANChannel.Location = new System.Drawing.Point(423, 148);
            this.cb_CANChannel.Name = "cb_CANChannel";
            this.cb_CANChannel.Size = new System.Drawing.Size(114, 20);
            this.cb_CANChannel.TabIndex = 46;
            this.cb_CANChannel.SelectedIndexChanged += new System.EventHandler(this.cb_CANChannel_SelectedIndexChanged);
            // 
            // label_CANChannel
            // 
            this.label_CANChannel.AutoSize = true;
            this.label_CANChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CANChannel.Location = new System.Drawing.Point(337, 151);
            this.label_CANChannel.Name = "label_CANChannel";
            this.label_CANChannel.Size = new System.Drawing.Size(58, 17);
            this.label_CANChannel.TabIndex = 47;
            this.label_CANChannel.Text = "CAN通道";
            // 
            // cbCanBoudRate
            // 
            this.cbCanBoudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCanBoudRate.FormattingEnabled = true;
            this.cbCanBoudRate.Items.AddRange(new object[] {
            "100",
            "125",
            "250",
            "500",
            "1000"});
            this.cbCanBoudRate.Location = new System.Drawing.Point(423, 183);
            this.cbCanBoudRate.Name = "cbCanBoudRate";
            this.cbCanBoudRate.Size = new System.Drawing.Size(114, 20);
            this.cbCanBoudRate.TabIndex = 48;
            this.cbCanBoudRate.SelectedIndexChanged += new System.EventHandler(this.cbCanBoudRate_SelectedIndexChanged);
            // 
            // label_CanBoudRate
            // 
            this.label_CanBoudRate.AutoSize = true;
            this.label_CanBoudRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CanBoudRate.Location = new System.Drawing.Point(337, 186);
            this.label_CanBoudRate.Name = "label_CanBoudRate";
            this.label_CanBoudRate.Size = new System.Drawing.Size(44, 17);
            this.label_CanBoudRate.TabIndex = 49;
            this.label_CanBoudRate.Text = "波特率";
            // 
            // btnCanRefresh
            // 
            this.btnCanRefresh.AdaptImage = true;
            this.btnCanRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCanRefresh.BaseColor = System.Drawing.Color.White;
            this.btnCanRefresh.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnCanRefresh.Borders.BottomWidth = 1;
            this.btnCanRefresh.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnCanRefresh.Borders.LeftWidth = 1;
            this.btnCanRefresh.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnCanRefresh.Borders.RightWidth = 1;
            this.btnCanRefresh.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnCanRefresh.Borders.TopWidth = 1;
            this.btnCanRefresh.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnCanRefresh.Canvas")));
            this.btnCanRefresh.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnCanRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanRefresh.HaloColor = System.Drawing.Color.White;
            this.btnCanRefresh.HaloSize = 5;
            this.btnCanRefresh.HoverImage = null;
            this.btnCanRefresh.IsPureColor = false;
            this.btnCanRefresh.Location = new System.Drawing.Point(329, 235);
            this.btnCanRefresh.Name = "btnCanRefresh";
            this.btnCanRefresh.NormalImage = null;
            this.btnCanRefresh.PressedImage = null;
            this.btnCanRefresh.Radius = 10;
            this.btnCanRefresh.ShowBorder = true;
            this.btnCanRefresh.Size = new System.Drawing.Size(84, 27);
            this.btnCanRefresh.TabIndex = 50;
            this.btnCanRefresh.Text = "刷新CAN";
            this.btnCanRefresh.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnCanRefresh.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnCanRefresh.TextShowMode = LayeredSkin.TextShowModes.Halo;
            // 
            // btn_openCan
            // 
            this.btn_openCan.AdaptImage = true;
            this.btn_openCan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_openCan.BaseColor = System.Drawing.Color.White;
            this.btn_openCan.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btn_openCan.Borders.BottomWidth = 1;
            this.btn_openCan.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btn_openCan.Borders.LeftWidth = 1;
            this.btn_openCan.Borders.RightColor = System.Drawing.Color.Empty;
            this.btn_openCan.Borders.RightWidth = 1;
            this.btn_openCan.Borders.TopColor = System.Drawing.Color.Empty;
            this.btn_openCan.Borders.TopWidth = 1;
            this.btn_openCan.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btn_openCan.Canvas")));
            this.btn_openCan.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btn_openCan.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_openCan.HaloColor = System.Drawing.Color.White;
            this.btn_openCan.HaloSize = 5;
            this.btn_openCan.HoverImage = null;
            this.btn_openCan.IsPureColor = false;
            this.btn_openCan.Location = new System.Drawing.Point(453, 235);
            this.btn_openCan.Name = "btn_openCan";
            this.btn_openCan.NormalImage = null;
            this.btn_openCan.PressedImage = null;
            this.btn_openCan.Radius = 10;
            this.btn_openCan.ShowBorder = true;
            this.btn_openCan.Size = new System.Drawing.Size(84, 27);
            this.btn_openCan.TabIndex = 51;
            this.btn_openCan.Text = "开启CAN";
            this.btn_openCan.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btn_openCan.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btn_openCan.TextShowMode = LayeredSkin.TextShowModes.Halo;
            this.btn_openCan.Click += new System.EventHandler(this.btn_openCan_Click);
            // 
            // label_SerialBaudRate
            // 
            this.label_SerialBaudRate.AutoSize = true;
            this.label_SerialBaudRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SerialBaudRate.Location = new System.Drawing.Point(48, 151);
            this.label_SerialBaudRate.Name = "label_SerialBaudRate";
            this.label_SerialBaudRate.Size = new System.Drawing.Size(44, 17);
            this.label_SerialBaudRate.TabIndex = 52;
            this.label_SerialBaudRate.Text = "波特率";
            // 
            // lbParity
            // 
            this.lbParity.AutoSize = true;
            this.lbParity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbParity.Location = new System.Drawing.Point(48, 114);
            this.lbParity.Name = "lbParity";
            this.lbParity.Size = new System.Drawing.Size(44, 17);
            this.lbParity.TabIndex = 53;
            this.lbParity.Text = "校验位";
            // 
            // label_SerialNo
            // 
            this.label_SerialNo.AutoSize = true;
            this.label_SerialNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SerialNo.Location = new System.Drawing.Point(48, 78);
            this.label_SerialNo.Name = "label_SerialNo";
            this.label_SerialNo.Size = new System.Drawing.Size(44, 17);
            this.label_SerialNo.TabIndex = 54;
            this.label_SerialNo.Text = "串口号";
            // 
            // FrmSerialCommSet
            // 
            this.AnimationType = (LayeredSkin.Forms.AnimationTypes)5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.button_CloseCommSet);
            this.Controls.Add(this.lb_serialFrmName);
            this.Controls.Add(this.label_SerialNo);
            this.Controls.Add(this.lbParity);
            this.Controls.Add(this.label_SerialBaudRate);
            this.Controls.Add(this.btn_openCan);
            this.Controls.Add(this.btnCanRefresh);
            this.Controls.Add(this.label_CanBoudRate);
            this.Controls.Add(this.cbCanBoudRate);
            this.Controls.Add(this.label_CANChannel);
            this.Controls.Add(this.cb_CANChannel);
            this.Controls.Add(this.label_DevIndex);
            this.Controls.Add(this.cb_DevIndex);
            this.Controls.Add(this.label_DevType);
            this.Controls.Add(this.cbDevType);
            this.Controls.Add(this.label_Line2);
            this.Controls.Add(this.label_Line1);
            this.Controls.Add(this.cbSerialBaudRate);
            this.Controls.Add(this.cbParity);
            this.Controls.Add(this.cbSerialNo);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.btnRefreshUart);
            this.Controls.Add(this.btnOpenSerial);
            this.DrawIcon = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FrmSerialCommSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmCommSet";
            this.Load += new System.EventHandler(this.FrmCommSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private LayeredSkin.Controls.LayeredLabel lbTips;
        private LayeredSkin.Controls.LayeredLabel lb_serialFrmName;
        private LayeredSkin.Controls.LayeredButton btnRefreshUart;
        private LayeredSkin.Controls.LayeredButton btnOpenSerial;
        private LayeredSkin.Controls.LayeredButton btnChange;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.ComboBox cbSerialNo;
        private System.Windows.Forms.ComboBox cbSerialBaudRate;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label label_Line1;
        private System.Windows.Forms.Button button_CloseCommSet;
        private System.Windows.Forms.Label label_Line2;
        private System.Windows.Forms.ComboBox cbDevType;
        private System.Windows.Forms.Label label_DevType;
        private System.Windows.Forms.ComboBox cb_DevIndex;
        private System.Windows.Forms.Label label_DevIndex;
        private System.Windows.Forms.ComboBox cb_CANChannel;
        private System.Windows.Forms.Label label_CANChannel;
        private System.Windows.Forms.ComboBox cbCanBoudRate;
        private System.Windows.Forms.Label label_CanBoudRate;
        private LayeredSkin.Controls.LayeredButton btnCanRefresh;
        private LayeredSkin.Controls.LayeredButton btn_openCan;
        private System.Windows.Forms.Label label_SerialBaudRate;
        private System.Windows.Forms.Label lbParity;
        private System.Windows.Forms.Label label_SerialNo;
    }
}
