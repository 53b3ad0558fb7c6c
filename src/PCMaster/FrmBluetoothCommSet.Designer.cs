namespace PCMaster
{
    partial class FrmBluetoothCommSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBluetoothCommSet));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbTips = new LayeredSkin.Controls.LayeredLabel();
            this.lb_bluetoothFrmName = new LayeredSkin.Controls.LayeredLabel();
            this.btnBtScan = new LayeredSkin.Controls.LayeredButton();
            this.btnBtConn = new LayeredSkin.Controls.LayeredButton();
            this.label_Line1 = new System.Windows.Forms.Label();
            this.button_CloseCommSet = new System.Windows.Forms.Button();
            this.label_Line2 = new System.Windows.Forms.Label();
            this.btnBtCancel = new LayeredSkin.Controls.LayeredButton();
            this.btnBtDisConn = new LayeredSkin.Controls.LayeredButton();
            this.btnBtAdd = new LayeredSkin.Controls.LayeredButton();
            this.btnBtDelete = new LayeredSkin.Controls.LayeredButton();
            this.lb_AdditionalBoothTitle = new LayeredSkin.Controls.LayeredLabel();
            this.btnBtModifyBtPara = new LayeredSkin.Controls.LayeredButton();
            this.lbox_AdditionalBT = new CustomScrollListBox();
            this.BoothChoose = new CustomScrollListBox();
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
            this.lbTips.Location = new System.Drawing.Point(12, 403);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(99, 21);
            this.lbTips.TabIndex = 21;
            this.lbTips.Text = "无蓝牙可用！";
            this.lbTips.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lbTips.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            // 
            // lb_bluetoothFrmName
            // 
            this.lb_bluetoothFrmName.AutoSize = true;
            this.lb_bluetoothFrmName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lb_bluetoothFrmName.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lb_bluetoothFrmName.Borders.BottomWidth = 1;
            this.lb_bluetoothFrmName.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lb_bluetoothFrmName.Borders.LeftWidth = 1;
            this.lb_bluetoothFrmName.Borders.RightColor = System.Drawing.Color.Empty;
            this.lb_bluetoothFrmName.Borders.RightWidth = 1;
            this.lb_bluetoothFrmName.Borders.TopColor = System.Drawing.Color.Empty;
            this.lb_bluetoothFrmName.Borders.TopWidth = 1;
            this.lb_bluetoothFrmName.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lb_bluetoothFrmName.Canvas")));
            this.lb_bluetoothFrmName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_bluetoothFrmName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_bluetoothFrmName.HaloSize = 5;
            this.lb_bluetoothFrmName.Location = new System.Drawing.Point(12, 8);
            this.lb_bluetoothFrmName.Name = "lb_bluetoothFrmName";
            this.lb_bluetoothFrmName.Size = new System.Drawing.Size(71, 21);
            this.lb_bluetoothFrmName.TabIndex = 19;
            this.lb_bluetoothFrmName.Text = "蓝牙设置";
            this.lb_bluetoothFrmName.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lb_bluetoothFrmName.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            // 
            // btnBtScan
            // 
            this.btnBtScan.AdaptImage = true;
            this.btnBtScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtScan.BaseColor = System.Drawing.Color.White;
            this.btnBtScan.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtScan.Borders.BottomWidth = 1;
            this.btnBtScan.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtScan.Borders.LeftWidth = 1;
            this.btnBtScan.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtScan.Borders.RightWidth = 1;
            this.btnBtScan.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtScan.Borders.TopWidth = 1;
            this.btnBtScan.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtScan.Canvas")));
            this.btnBtScan.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtScan.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBtScan.HaloColor = System.Drawing.Color.White;
            this.btnBtScan.HaloSize = 5;
            this.btnBtScan.HoverImage = null;
            this.btnBtScan.IsPureColor = false;
            this.btnBtScan.Location = new System.Drawing.Point(93, 430);
            this.btnBtScan.Name = "btnBtScan";
            this.btnBtScan.NormalImage = null;
            this.btnBtScan.PressedImage = null;
            this.btnBtScan.Radius = 10;
            this.btnBtScan.ShowBorder = true;
            this.btnBtScan.Size = new System.Drawing.Size(76, 27);
            this.btnBtScan.TabIndex = 17;
            this.btnBtScan.Text = "扫描";
            this.btnBtScan.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtScan.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtScan.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtScan.Click += new System.EventHandler(this.btnBtScan_Click);
            // 
            // btnBtConn
            // 
            this.btnBtConn.AdaptImage = true;
            this.btnBtConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtConn.BaseColor = System.Drawing.Color.White;
            this.btnBtConn.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtConn.Borders.BottomWidth = 1;
            this.btnBtConn.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtConn.Borders.LeftWidth = 1;
            this.btnBtConn.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtConn.Borders.RightWidth = 1;
            this.btnBtConn.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtConn.Borders.TopWidth = 1;
            this.btnBtConn.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtConn.Canvas")));
            this.btnBtConn.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtConn.Enabled = false;
            this.btnBtConn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBtConn.HaloColor = System.Drawing.Color.White;
            this.btnBtConn.HaloSize = 5;
            this.btnBtConn.HoverImage = null;
            this.btnBtConn.IsPureColor = false;
            this.btnBtConn.Location = new System.Drawing.Point(196, 430);
            this.btnBtConn.Name = "btnBtConn";
            this.btnBtConn.NormalImage = null;
            this.btnBtConn.PressedImage = null;
            this.btnBtConn.Radius = 10;
            this.btnBtConn.ShowBorder = true;
            this.btnBtConn.Size = new System.Drawing.Size(72, 27);
            this.btnBtConn.TabIndex = 18;
            this.btnBtConn.Text = "连接";
            this.btnBtConn.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtConn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtConn.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtConn.Click += new System.EventHandler(this.btnBtConnect_Click);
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
            this.button_CloseCommSet.Location = new System.Drawing.Point(574, 0);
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
            this.label_Line2.Location = new System.Drawing.Point(377, 50);
            this.label_Line2.Name = "label_Line2";
            this.label_Line2.Size = new System.Drawing.Size(1, 336);
            this.label_Line2.TabIndex = 41;
            // 
            // btnBtCancel
            // 
            this.btnBtCancel.AdaptImage = true;
            this.btnBtCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtCancel.BaseColor = System.Drawing.Color.White;
            this.btnBtCancel.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtCancel.Borders.BottomWidth = 1;
            this.btnBtCancel.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtCancel.Borders.LeftWidth = 1;
            this.btnBtCancel.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtCancel.Borders.RightWidth = 1;
            this.btnBtCancel.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtCancel.Borders.TopWidth = 1;
            this.btnBtCancel.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtCancel.Canvas")));
            this.btnBtCancel.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtCancel.Enabled = false;
            this.btnBtCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBtCancel.HaloColor = System.Drawing.Color.White;
            this.btnBtCancel.HaloSize = 5;
            this.btnBtCancel.HoverImage = null;
            this.btnBtCancel.IsPureColor = false;
            this.btnBtCancel.Location = new System.Drawing.Point(12, 430);
            this.btnBtCancel.Name = "btnBtCancel";
            this.btnBtCancel.NormalImage = null;
            this.btnBtCancel.PressedImage = null;
            this.btnBtCancel.Radius = 10;
            this.btnBtCancel.ShowBorder = true;
            this.btnBtCancel.Size = new System.Drawing.Size(59, 27);
            this.btnBtCancel.TabIndex = 42;
            this.btnBtCancel.Text = "取消扫描";
            this.btnBtCancel.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtCancel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtCancel.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtCancel.Click += new System.EventHandler(this.btnBtCancel_Click);
            // 
            // btnBtDisConn
            // 
            this.btnBtDisConn.AdaptImage = true;
            this.btnBtDisConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtDisConn.BaseColor = System.Drawing.Color.White;
            this.btnBtDisConn.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtDisConn.Borders.BottomWidth = 1;
            this.btnBtDisConn.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtDisConn.Borders.LeftWidth = 1;
            this.btnBtDisConn.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtDisConn.Borders.RightWidth = 1;
            this.btnBtDisConn.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtDisConn.Borders.TopWidth = 1;
            this.btnBtDisConn.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtDisConn.Canvas")));
            this.btnBtDisConn.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtDisConn.Enabled = false;
            this.btnBtDisConn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBtDisConn.HaloColor = System.Drawing.Color.White;
            this.btnBtDisConn.HaloSize = 5;
            this.btnBtDisConn.HoverImage = null;
            this.btnBtDisConn.IsPureColor = false;
            this.btnBtDisConn.Location = new System.Drawing.Point(283, 430);
            this.btnBtDisConn.Name = "btnBtDisConn";
            this.btnBtDisConn.NormalImage = null;
            this.btnBtDisConn.PressedImage = null;
            this.btnBtDisConn.Radius = 10;
            this.btnBtDisConn.ShowBorder = true;
            this.btnBtDisConn.Size = new System.Drawing.Size(88, 27);
            this.btnBtDisConn.TabIndex = 43;
            this.btnBtDisConn.Text = "断开";
            this.btnBtDisConn.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtDisConn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtDisConn.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtDisConn.Click += new System.EventHandler(this.btnBtDisConn_Click);
            // 
            // btnBtAdd
            // 
            this.btnBtAdd.AdaptImage = true;
            this.btnBtAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtAdd.BaseColor = System.Drawing.Color.White;
            this.btnBtAdd.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtAdd.Borders.BottomWidth = 1;
            this.btnBtAdd.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtAdd.Borders.LeftWidth = 1;
            this.btnBtAdd.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtAdd.Borders.RightWidth = 1;
            this.btnBtAdd.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtAdd.Borders.TopWidth = 1;
            this.btnBtAdd.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtAdd.Canvas")));
            this.btnBtAdd.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtAdd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBtAdd.HaloColor = System.Drawing.Color.White;
            this.btnBtAdd.HaloSize = 5;
            this.btnBtAdd.HoverImage = null;
            this.btnBtAdd.IsPureColor = false;
            this.btnBtAdd.Location = new System.Drawing.Point(406, 325);
            this.btnBtAdd.Name = "btnBtAdd";
            this.btnBtAdd.NormalImage = null;
            this.btnBtAdd.PressedImage = null;
            this.btnBtAdd.Radius = 10;
            this.btnBtAdd.ShowBorder = true;
            this.btnBtAdd.Size = new System.Drawing.Size(72, 27);
            this.btnBtAdd.TabIndex = 45;
            this.btnBtAdd.Text = "增加";
            this.btnBtAdd.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtAdd.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtAdd.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtAdd.Click += new System.EventHandler(this.btnBtAdd_Click);
            // 
            // btnBtDelete
            // 
            this.btnBtDelete.AdaptImage = true;
            this.btnBtDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtDelete.BaseColor = System.Drawing.Color.White;
            this.btnBtDelete.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtDelete.Borders.BottomWidth = 1;
            this.btnBtDelete.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtDelete.Borders.LeftWidth = 1;
            this.btnBtDelete.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtDelete.Borders.RightWidth = 1;
            this.btnBtDelete.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtDelete.Borders.TopWidth = 1;
            this.btnBtDelete.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtDelete.Canvas")));
            this.btnBtDelete.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBtDelete.HaloColor = System.Drawing.Color.White;
            this.btnBtDelete.HaloSize = 5;
            this.btnBtDelete.HoverImage = null;
            this.btnBtDelete.IsPureColor = false;
            this.btnBtDelete.Location = new System.Drawing.Point(510, 325);
            this.btnBtDelete.Name = "btnBtDelete";
            this.btnBtDelete.NormalImage = null;
            this.btnBtDelete.PressedImage = null;
            this.btnBtDelete.Radius = 10;
            this.btnBtDelete.ShowBorder = true;
            this.btnBtDelete.Size = new System.Drawing.Size(72, 27);
            this.btnBtDelete.TabIndex = 46;
            this.btnBtDelete.Text = "删除";
            this.btnBtDelete.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtDelete.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtDelete.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtDelete.Click += new System.EventHandler(this.btnBtDelete_Click);
            // 
            // lb_AdditionalBoothTitle
            // 
            this.lb_AdditionalBoothTitle.AutoSize = true;
            this.lb_AdditionalBoothTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lb_AdditionalBoothTitle.Borders.BottomColor = System.Drawing.Color.Empty;
            this.lb_AdditionalBoothTitle.Borders.BottomWidth = 1;
            this.lb_AdditionalBoothTitle.Borders.LeftColor = System.Drawing.Color.Empty;
            this.lb_AdditionalBoothTitle.Borders.LeftWidth = 1;
            this.lb_AdditionalBoothTitle.Borders.RightColor = System.Drawing.Color.Empty;
            this.lb_AdditionalBoothTitle.Borders.RightWidth = 1;
            this.lb_AdditionalBoothTitle.Borders.TopColor = System.Drawing.Color.Empty;
            this.lb_AdditionalBoothTitle.Borders.TopWidth = 1;
            this.lb_AdditionalBoothTitle.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("lb_AdditionalBoothTitle.Canvas")));
            this.lb_AdditionalBoothTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_AdditionalBoothTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_AdditionalBoothTitle.HaloSize = 5;
            this.lb_AdditionalBoothTitle.Location = new System.Drawing.Point(384, 8);
            this.lb_AdditionalBoothTitle.Name = "lb_AdditionalBoothTitle";
            this.lb_AdditionalBoothTitle.Size = new System.Drawing.Size(85, 21);
            this.lb_AdditionalBoothTitle.TabIndex = 47;
            this.lb_AdditionalBoothTitle.Text = "可显示蓝牙";
            this.lb_AdditionalBoothTitle.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.lb_AdditionalBoothTitle.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            // 
            // btnBtModifyBtPara
            // 
            this.btnBtModifyBtPara.AdaptImage = true;
            this.btnBtModifyBtPara.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBtModifyBtPara.BaseColor = System.Drawing.Color.White;
            this.btnBtModifyBtPara.Borders.BottomColor = System.Drawing.Color.Empty;
            this.btnBtModifyBtPara.Borders.BottomWidth = 1;
            this.btnBtModifyBtPara.Borders.LeftColor = System.Drawing.Color.Empty;
            this.btnBtModifyBtPara.Borders.LeftWidth = 1;
            this.btnBtModifyBtPara.Borders.RightColor = System.Drawing.Color.Empty;
            this.btnBtModifyBtPara.Borders.RightWidth = 1;
            this.btnBtModifyBtPara.Borders.TopColor = System.Drawing.Color.Empty;
            this.btnBtModifyBtPara.Borders.TopWidth = 1;
            this.btnBtModifyBtPara.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("btnBtModifyBtPara.Canvas")));
            this.btnBtModifyBtPara.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.btnBtModifyBtPara.Enabled = false;
            this.btnBtModifyBtPara.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBtModifyBtPara.HaloColor = System.Drawing.Color.White;
            this.btnBtModifyBtPara.HaloSize = 5;
            this.btnBtModifyBtPara.HoverImage = null;
            this.btnBtModifyBtPara.IsPureColor = false;
            this.btnBtModifyBtPara.Location = new System.Drawing.Point(406, 429);
            this.btnBtModifyBtPara.Name = "btnBtModifyBtPara";
            this.btnBtModifyBtPara.NormalImage = null;
            this.btnBtModifyBtPara.PressedImage = null;
            this.btnBtModifyBtPara.Radius = 10;
            this.btnBtModifyBtPara.ShowBorder = true;
            this.btnBtModifyBtPara.Size = new System.Drawing.Size(83, 27);
            this.btnBtModifyBtPara.TabIndex = 48;
            this.btnBtModifyBtPara.Text = "修改名称";
            this.btnBtModifyBtPara.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.btnBtModifyBtPara.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.btnBtModifyBtPara.TextShowMode = LayeredSkin.TextShowModes.Ordinary;
            this.btnBtModifyBtPara.Click += new System.EventHandler(this.btnBtModifyBtPara_Click);
            // 
            // lbox_AdditionalBT
            // 
            this.lbox_AdditionalBT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbox_AdditionalBT.FormattingEnabled = true;
            this.lbox_AdditionalBT.ItemHeight = 12;
            this.lbox_AdditionalBT.Location = new System.Drawing.Point(384, 42);
            this.lbox_AdditionalBT.Name = "lbox_AdditionalBT";
            this.lbox_AdditionalBT.ScrollAlwaysVisible = true;
            this.lbox_AdditionalBT.ScrollThumbColor = System.Drawing.Color.DarkGray;
            this.lbox_AdditionalBT.ScrollTrackColor = System.Drawing.Color.LightGray;
            this.lbox_AdditionalBT.Size = new System.Drawing.Size(216, 256);
            this.lbox_AdditionalBT.TabIndex = 44;
            this.lbox_AdditionalBT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbox_AdditionalBT_MouseClick);
            // 
            // BoothChoose
            // 
            this.BoothChoose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.BoothChoose.FormattingEnabled = true;
            this.BoothChoose.ItemHeight = 12;
            this.BoothChoose.Location = new System.Drawing.Point(2, 43);
            this.BoothChoose.Name = "BoothChoose";
            this.BoothChoose.ScrollAlwaysVisible = true;
            this.BoothChoose.ScrollThumbColor = System.Drawing.Color.DarkGray;
            this.BoothChoose.ScrollTrackColor = System.Drawing.Color.LightGray;
            this.BoothChoose.Size = new System.Drawing.Size(369, 352);
            this.BoothChoose.TabIndex = 1;
            this.BoothChoose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BoothChoose_MouseClick);
            // 
            // FrmBluetoothCommSet
            // 
            this.AnimationType = LayeredSkin.Forms.AnimationTypes.GradualCurtainEffect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CaptionShowMode = LayeredSkin.TextShowModes.Halo;
            this.ClientSize = new System.Drawing.Size(607, 469);
            this.Controls.Add(this.btnBtModifyBtPara);
            this.Controls.Add(this.lb_AdditionalBoothTitle);
            this.Controls.Add(this.btnBtDelete);
            this.Controls.Add(this.btnBtAdd);
            this.Controls.Add(this.lbox_AdditionalBT);
            this.Controls.Add(this.btnBtDisConn);
            this.Controls.Add(this.BoothChoose);
            this.Controls.Add(this.btnBtCancel);
            this.Controls.Add(this.button_CloseCommSet);
            this.Controls.Add(this.lb_bluetoothFrmName);
            this.Controls.Add(this.label_Line2);
            this.Controls.Add(this.label_Line1);
            this.Controls.Add(this.lbTips);
            this.Controls.Add(this.btnBtScan);
            this.Controls.Add(this.btnBtConn);
            this.DrawIcon = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FrmBluetoothCommSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmCommSet";
            this.Load += new System.EventHandler(this.FrmBluetoothCommSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private LayeredSkin.Controls.LayeredLabel lbTips;
        private LayeredSkin.Controls.LayeredLabel lb_bluetoothFrmName;
        private LayeredSkin.Controls.LayeredButton btnBtScan;
        private LayeredSkin.Controls.LayeredButton btnBtConn;
        private System.Windows.Forms.Label label_Line1;
        private System.Windows.Forms.Button button_CloseCommSet;
        private System.Windows.Forms.Label label_Line2;
        private LayeredSkin.Controls.LayeredButton btnBtCancel;
        private CustomScrollListBox BoothChoose;
        private LayeredSkin.Controls.LayeredButton btnBtDisConn;
        private CustomScrollListBox lbox_AdditionalBT;
        private LayeredSkin.Controls.LayeredButton btnBtAdd;
        private LayeredSkin.Controls.LayeredButton btnBtDelete;
        private LayeredSkin.Controls.LayeredLabel lb_AdditionalBoothTitle;
        private LayeredSkin.Controls.LayeredButton btnBtModifyBtPara;
    }
}
