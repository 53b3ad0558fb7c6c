namespace PCMaster
{
    partial class FrmMain
    {

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer_inner;
        private System.Windows.Forms.Timer timer_upgrade;
        private System.Windows.Forms.MenuStrip menu_mode;
        private System.Windows.Forms.ToolStripMenuItem menu_comset;
        private System.Windows.Forms.ToolStripMenuItem menu_lang;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripMenuItem menu_refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem bMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;

        private System.Windows.Forms.Panel PanelForm;
        private System.Windows.Forms.TableLayoutPanel PanelStatus;
        private System.Windows.Forms.Label labelBmsSw;
        private System.Windows.Forms.Label lbl_BmsSW;
        private System.Windows.Forms.Label lbl_Time;
        private System.Windows.Forms.Button buttonPage1;
        private System.Windows.Forms.Button buttonPage2;
        private System.Windows.Forms.Button buttonPage3;
        private System.Windows.Forms.Button buttonPage4;
        private System.Windows.Forms.Button buttonPage5;
        private System.Windows.Forms.Button buttonPage6;
        private System.Windows.Forms.Button buttonPage7;
        private System.Windows.Forms.Label labelCommStatus;
        private System.Windows.Forms.PictureBox pictrueCommProgressBar;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_CommState;
        private System.Windows.Forms.Button buttonPage8;
        private System.Windows.Forms.ToolStripMenuItem BatTypeMenu;
        private System.Windows.Forms.ToolStripMenuItem pBMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eNBMSToolStripMenuItem1;
        private System.Windows.Forms.Label lbl_BmsHD;
        private System.Windows.Forms.Label lbl_BmsPV;
        private System.Windows.Forms.FlowLayoutPanel PanelTabPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelBmsSwSlave;
        private System.Windows.Forms.Label lbl_BmsSW_Slave;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateMenu;
        private System.Windows.Forms.Button buttonPage9;
        private System.Windows.Forms.ToolStripMenuItem menu_bluetooth;
        private System.Windows.Forms.ToolStripMenuItem menu_udp;
        private System.Windows.Forms.ToolStripMenuItem menu_product;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_DL;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_JC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_QDB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_WXLYP;
        private System.Windows.Forms.ToolStripMenuItem menu_RealDataLogSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menu_HistoryEventSaveAs;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.Label labelSerialNo_CanDevice_Mac;



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.timer_inner = new System.Windows.Forms.Timer(this.components);
            this.timer_upgrade = new System.Windows.Forms.Timer(this.components);
            this.menu_mode = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_lang = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_udp = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_bluetooth = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_comset = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.bMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BatTypeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pBMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eNBMSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_product = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_DL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_JC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_QDB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_WXLYP = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_HistoryEventSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_RealDataLogSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.PanelForm = new System.Windows.Forms.Panel();
            this.PanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelBmsSw = new System.Windows.Forms.Label();
            this.lbl_BmsSW = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.lbl_BmsHD = new System.Windows.Forms.Label();
            this.lbl_BmsPV = new System.Windows.Forms.Label();
            this.labelBmsSwSlave = new System.Windows.Forms.Label();
            this.lbl_BmsSW_Slave = new System.Windows.Forms.Label();
            this.pictrueCommProgressBar = new System.Windows.Forms.PictureBox();
            this.labelCommStatus = new System.Windows.Forms.Label();
            this.buttonPage7 = new System.Windows.Forms.Button();
            this.buttonPage6 = new System.Windows.Forms.Button();
            this.buttonPage5 = new System.Windows.Forms.Button();
            this.buttonPage4 = new System.Windows.Forms.Button();
            this.buttonPage3 = new System.Windows.Forms.Button();
            this.buttonPage2 = new System.Windows.Forms.Button();
            this.buttonPage1 = new System.Windows.Forms.Button();
            this.buttonPage8 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.labelSerialNo_CanDevice_Mac = new System.Windows.Forms.Label();
            this.lbl_CommState = new System.Windows.Forms.Label();
            this.PanelTabPage = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPage9 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.menu_mode.SuspendLayout();
            this.PanelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictrueCommProgressBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.PanelTabPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_inner
            // 
            this.timer_inner.Tick += new System.EventHandler(this.timer_inner_Tick);
            // 
            // timer_upgrade
            // 
            this.timer_upgrade.Interval = 30;
            this.timer_upgrade.Tick += new System.EventHandler(this.timer_upgrade_Tick);
            // 
            // menu_mode
            // 
            this.menu_mode.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.menu_mode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menu_mode.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menu_mode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.menu_lang,
            this.menu_udp,
            this.menu_bluetooth,
            this.menu_comset,
            this.menu_refresh,
            this.toolStripMenuItem4,
            this.bMSToolStripMenuItem,
            this.BatTypeMenu,
            this.checkUpdateMenu,
            this.menu_product,
            this.menu_HistoryEventSaveAs,
            this.menu_RealDataLogSaveAs});
            this.menu_mode.Location = new System.Drawing.Point(0, 0);
            this.menu_mode.Name = "menu_mode";
            this.menu_mode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menu_mode.Size = new System.Drawing.Size(1200, 32);
            this.menu_mode.TabIndex = 5;
            this.menu_mode.Text = "ES_BMS";
            this.menu_mode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuStrip1_MouseMove);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(33, 28);
            this.toolStripMenuItem3.Text = "×";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(33, 28);
            this.toolStripMenuItem2.Text = "□";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(25, 28);
            this.toolStripMenuItem1.Text = "-";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // menu_lang
            // 
            this.menu_lang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseToolStripMenuItem});
            this.menu_lang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_lang.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menu_lang.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_lang.Name = "menu_lang";
            this.menu_lang.Size = new System.Drawing.Size(66, 28);
            this.menu_lang.Text = "English";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            this.chineseToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.chineseToolStripMenuItem.Text = "简体中文";
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            // 
            // menu_udp
            // 
            this.menu_udp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.menu_udp.Name = "menu_udp";
            this.menu_udp.Size = new System.Drawing.Size(94, 28);
            this.menu_udp.Text = "Udp Setting";
            this.menu_udp.Click += new System.EventHandler(this.menu_udp_Click);
            // 
            // menu_bluetooth
            // 
            this.menu_bluetooth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.menu_bluetooth.Name = "menu_bluetooth";
            this.menu_bluetooth.Size = new System.Drawing.Size(128, 28);
            this.menu_bluetooth.Text = "Bluetooth Setting";
            this.menu_bluetooth.Click += new System.EventHandler(this.bluetoothToolStripMenuItem_Click);
            // 
            // menu_comset
            // 
            this.menu_comset.BackColor = System.Drawing.Color.Transparent;
            this.menu_comset.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_comset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menu_comset.Name = "menu_comset";
            this.menu_comset.Size = new System.Drawing.Size(107, 28);
            this.menu_comset.Text = "Comm Setting";
            this.menu_comset.Click += new System.EventHandler(this.BtnCommSetClick);
            // 
            // menu_refresh
            // 
            this.menu_refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_refresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menu_refresh.Name = "menu_refresh";
            this.menu_refresh.Size = new System.Drawing.Size(70, 28);
            this.menu_refresh.Text = "Refresh";
            this.menu_refresh.Click += new System.EventHandler(this.menu_refresh_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItem4.Image = global::PCMaster.Properties.Resources._1_icon_01;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(36, 28);
            // 
            // bMSToolStripMenuItem
            // 
            this.bMSToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bMSToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bMSToolStripMenuItem.Name = "bMSToolStripMenuItem";
            this.bMSToolStripMenuItem.Size = new System.Drawing.Size(83, 28);
            this.bMSToolStripMenuItem.Text = "BMS-V1.0";
            // 
            // BatTypeMenu
            // 
            this.BatTypeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pBMSToolStripMenuItem,
            this.eNBMSToolStripMenuItem1});
            this.BatTypeMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.BatTypeMenu.Name = "BatTypeMenu";
            this.BatTypeMenu.Size = new System.Drawing.Size(76, 28);
            this.BatTypeMenu.Text = "EN_BMS";
            this.BatTypeMenu.Visible = false;
            // 
            // pBMSToolStripMenuItem
            // 
            this.pBMSToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBMSToolStripMenuItem.Name = "pBMSToolStripMenuItem";
            this.pBMSToolStripMenuItem.Size = new System.Drawing.Size(143, 24);
            this.pBMSToolStripMenuItem.Text = "P_BMS";
            this.pBMSToolStripMenuItem.Click += new System.EventHandler(this.pBMSToolStripMenuItem_Click);
            // 
            // eNBMSToolStripMenuItem1
            // 
            this.eNBMSToolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eNBMSToolStripMenuItem1.Name = "eNBMSToolStripMenuItem1";
            this.eNBMSToolStripMenuItem1.Size = new System.Drawing.Size(143, 24);
            this.eNBMSToolStripMenuItem1.Text = "EN_BMS";
            this.eNBMSToolStripMenuItem1.Click += new System.EventHandler(this.eNBMSToolStripMenuItem1_Click);
            // 
            // checkUpdateMenu
            // 
            this.checkUpdateMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkUpdateMenu.Name = "checkUpdateMenu";
            this.checkUpdateMenu.Size = new System.Drawing.Size(128, 28);
            this.checkUpdateMenu.Text = "Check_Update";
            this.checkUpdateMenu.Visible = false;
            this.checkUpdateMenu.Click += new System.EventHandler(this.CheckUpdateClick);
            // 
            // menu_product
            // 
            this.menu_product.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenu_DL,
            this.toolStripMenu_JC,
            this.toolStripMenu_QDB,
            this.toolStripMenu_WXLYP});
            this.menu_product.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_product.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menu_product.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_product.Name = "menu_product";
            this.menu_product.Size = new System.Drawing.Size(69, 28);
            this.menu_product.Text = "Product";
            // 
            // toolStripMenu_DL
            // 
            this.toolStripMenu_DL.Name = "toolStripMenu_DL";
            this.toolStripMenu_DL.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenu_DL.Text = "动力&均衡宝";
            this.toolStripMenu_DL.Click += new System.EventHandler(this.toolStripMenu_DL_Click);
            // 
            // toolStripMenu_JC
            // 
            this.toolStripMenu_JC.Name = "toolStripMenu_JC";
            this.toolStripMenu_JC.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenu_JC.Text = "家储";
            this.toolStripMenu_JC.Click += new System.EventHandler(this.toolStripMenu_JC_Click);
            // 
            // toolStripMenu_QDB
            // 
            this.toolStripMenu_QDB.Name = "toolStripMenu_QDB";
            this.toolStripMenu_QDB.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenu_QDB.Text = "启动板";
            this.toolStripMenu_QDB.Click += new System.EventHandler(this.toolStripMenu_QDB_Click);
            // 
            // toolStripMenu_WXLYP
            // 
            this.toolStripMenu_WXLYP.Name = "toolStripMenu_WXLYP";
            this.toolStripMenu_WXLYP.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenu_WXLYP.Text = "无线蓝牙屏";
            this.toolStripMenu_WXLYP.Click += new System.EventHandler(this.toolStripMenu_WXLYP_Click);
            // 
            // menu_HistoryEventSaveAs
            // 
            this.menu_HistoryEventSaveAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_HistoryEventSaveAs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menu_HistoryEventSaveAs.Name = "menu_HistoryEventSaveAs";
            this.menu_HistoryEventSaveAs.Size = new System.Drawing.Size(112, 28);
            this.menu_HistoryEventSaveAs.Text = "Event Save As";
            this.menu_HistoryEventSaveAs.Visible = false;
            this.menu_HistoryEventSaveAs.Click += new System.EventHandler(this.menu_HistoryEventSaveAs_Click);
            // 
            // menu_RealDataLogSaveAs
            // 
            this.menu_RealDataLogSaveAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_RealDataLogSaveAs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menu_RealDataLogSaveAs.Name = "menu_RealDataLogSaveAs";
            this.menu_RealDataLogSaveAs.Size = new System.Drawing.Size(100, 28);
            this.menu_RealDataLogSaveAs.Text = "Log Save As";
            this.menu_RealDataLogSaveAs.Click += new System.EventHandler(this.menu_RealDataLogSaveAs_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // PanelForm
            // 
            this.PanelForm.BackColor = System.Drawing.SystemColors.Control;
            this.PanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForm.Location = new System.Drawing.Point(184, 4);
            this.PanelForm.Margin = new System.Windows.Forms.Padding(4);
            this.PanelForm.Name = "PanelForm";
            this.tableLayoutPanel1.SetRowSpan(this.PanelForm, 2);
            this.PanelForm.Size = new System.Drawing.Size(1012, 578);
            this.PanelForm.TabIndex = 7;
            this.PanelForm.SizeChanged += new System.EventHandler(this.PanelForm_SizeChanged);
            // 
            // PanelStatus
            // 
            this.PanelStatus.BackColor = System.Drawing.SystemColors.Window;
            this.PanelStatus.ColumnCount = 8;
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.PanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.PanelStatus.Controls.Add(this.labelBmsSw, 0, 0);
            this.PanelStatus.Controls.Add(this.lbl_BmsSW, 1, 0);
            this.PanelStatus.Controls.Add(this.lbl_Time, 7, 0);
            this.PanelStatus.Controls.Add(this.lbl_BmsHD, 5, 0);
            this.PanelStatus.Controls.Add(this.lbl_BmsPV, 6, 0);
            this.PanelStatus.Controls.Add(this.labelBmsSwSlave, 2, 0);
            this.PanelStatus.Controls.Add(this.lbl_BmsSW_Slave, 3, 0);
            this.PanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelStatus.Location = new System.Drawing.Point(180, 586);
            this.PanelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.PanelStatus.Name = "PanelStatus";
            this.PanelStatus.RowCount = 1;
            this.PanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PanelStatus.Size = new System.Drawing.Size(1020, 32);
            this.PanelStatus.TabIndex = 8;
            // 
            // labelBmsSw
            // 
            this.labelBmsSw.AutoSize = true;
            this.labelBmsSw.BackColor = System.Drawing.Color.Transparent;
            this.labelBmsSw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBmsSw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBmsSw.Location = new System.Drawing.Point(4, 0);
            this.labelBmsSw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBmsSw.Name = "labelBmsSw";
            this.labelBmsSw.Size = new System.Drawing.Size(73, 32);
            this.labelBmsSw.TabIndex = 0;
            this.labelBmsSw.Text = "Master:";
            this.labelBmsSw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BmsSW
            // 
            this.lbl_BmsSW.AutoSize = true;
            this.lbl_BmsSW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BmsSW.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BmsSW.Location = new System.Drawing.Point(85, 0);
            this.lbl_BmsSW.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_BmsSW.Name = "lbl_BmsSW";
            this.lbl_BmsSW.Size = new System.Drawing.Size(145, 32);
            this.lbl_BmsSW.TabIndex = 1;
            this.lbl_BmsSW.Text = "V2022.12.12.1.151";
            this.lbl_BmsSW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Time
            // 
            this.lbl_Time.AutoSize = true;
            this.lbl_Time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Time.Location = new System.Drawing.Point(818, 0);
            this.lbl_Time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(198, 32);
            this.lbl_Time.TabIndex = 2;
            this.lbl_Time.Text = "2022/11/10 09:23";
            this.lbl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BmsHD
            // 
            this.lbl_BmsHD.AutoSize = true;
            this.lbl_BmsHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BmsHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BmsHD.Location = new System.Drawing.Point(512, 0);
            this.lbl_BmsHD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_BmsHD.Name = "lbl_BmsHD";
            this.lbl_BmsHD.Size = new System.Drawing.Size(145, 32);
            this.lbl_BmsHD.TabIndex = 1;
            this.lbl_BmsHD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BmsPV
            // 
            this.lbl_BmsPV.AutoSize = true;
            this.lbl_BmsPV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BmsPV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BmsPV.Location = new System.Drawing.Point(665, 0);
            this.lbl_BmsPV.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_BmsPV.Name = "lbl_BmsPV";
            this.lbl_BmsPV.Size = new System.Drawing.Size(145, 32);
            this.lbl_BmsPV.TabIndex = 1;
            this.lbl_BmsPV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBmsSwSlave
            // 
            this.labelBmsSwSlave.AutoSize = true;
            this.labelBmsSwSlave.BackColor = System.Drawing.Color.Transparent;
            this.labelBmsSwSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBmsSwSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBmsSwSlave.Location = new System.Drawing.Point(238, 0);
            this.labelBmsSwSlave.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBmsSwSlave.Name = "labelBmsSwSlave";
            this.labelBmsSwSlave.Size = new System.Drawing.Size(73, 32);
            this.labelBmsSwSlave.TabIndex = 3;
            this.labelBmsSwSlave.Text = "Slave:";
            this.labelBmsSwSlave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BmsSW_Slave
            // 
            this.lbl_BmsSW_Slave.AutoSize = true;
            this.lbl_BmsSW_Slave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BmsSW_Slave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BmsSW_Slave.Location = new System.Drawing.Point(319, 0);
            this.lbl_BmsSW_Slave.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_BmsSW_Slave.Name = "lbl_BmsSW_Slave";
            this.lbl_BmsSW_Slave.Size = new System.Drawing.Size(145, 32);
            this.lbl_BmsSW_Slave.TabIndex = 4;
            this.lbl_BmsSW_Slave.Text = "V2022.12.12.1.151";
            this.lbl_BmsSW_Slave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictrueCommProgressBar
            // 
            this.pictrueCommProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictrueCommProgressBar.Image = global::PCMaster.Properties.Resources._0_CommOffLine;
            this.pictrueCommProgressBar.Location = new System.Drawing.Point(11, 46);
            this.pictrueCommProgressBar.Margin = new System.Windows.Forms.Padding(18, 5, 15, 15);
            this.pictrueCommProgressBar.Name = "pictrueCommProgressBar";
            this.pictrueCommProgressBar.Size = new System.Drawing.Size(153, 20);
            this.pictrueCommProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictrueCommProgressBar.TabIndex = 10;
            this.pictrueCommProgressBar.TabStop = false;
            // 
            // labelCommStatus
            // 
            this.labelCommStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCommStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelCommStatus.Location = new System.Drawing.Point(-3, 20);
            this.labelCommStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCommStatus.Name = "labelCommStatus";
            this.labelCommStatus.Size = new System.Drawing.Size(74, 25);
            this.labelCommStatus.TabIndex = 9;
            this.labelCommStatus.Text = "Comm :";
            this.labelCommStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonPage7
            // 
            this.buttonPage7.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage7.FlatAppearance.BorderSize = 0;
            this.buttonPage7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage7.Image = global::PCMaster.Properties.Resources._33_管理员_01;
            this.buttonPage7.Location = new System.Drawing.Point(0, 408);
            this.buttonPage7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.buttonPage7.Name = "buttonPage7";
            this.buttonPage7.Size = new System.Drawing.Size(181, 50);
            this.buttonPage7.TabIndex = 0;
            this.buttonPage7.Text = "Administrator";
            this.buttonPage7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage7.UseVisualStyleBackColor = false;
            this.buttonPage7.Click += new System.EventHandler(this.buttonPage7_Click);
            // 
            // buttonPage6
            // 
            this.buttonPage6.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage6.FlatAppearance.BorderSize = 0;
            this.buttonPage6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage6.Image = global::PCMaster.Properties.Resources._28_更多_01;
            this.buttonPage6.Location = new System.Drawing.Point(0, 255);
            this.buttonPage6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage6.Name = "buttonPage6";
            this.buttonPage6.Size = new System.Drawing.Size(181, 50);
            this.buttonPage6.TabIndex = 0;
            this.buttonPage6.Text = "More";
            this.buttonPage6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage6.UseVisualStyleBackColor = false;
            this.buttonPage6.Click += new System.EventHandler(this.buttonPage6_Click);
            // 
            // buttonPage5
            // 
            this.buttonPage5.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage5.FlatAppearance.BorderSize = 0;
            this.buttonPage5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage5.Image = global::PCMaster.Properties.Resources._22_生产制造_01;
            this.buttonPage5.Location = new System.Drawing.Point(0, 204);
            this.buttonPage5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage5.Name = "buttonPage5";
            this.buttonPage5.Size = new System.Drawing.Size(181, 50);
            this.buttonPage5.TabIndex = 0;
            this.buttonPage5.Text = "Production Manufacturing";
            this.buttonPage5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage5.UseVisualStyleBackColor = false;
            this.buttonPage5.Click += new System.EventHandler(this.buttonPage5_Click);
            // 
            // buttonPage4
            // 
            this.buttonPage4.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage4.FlatAppearance.BorderSize = 0;
            this.buttonPage4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage4.Image = global::PCMaster.Properties.Resources._21_参数读写_01;
            this.buttonPage4.Location = new System.Drawing.Point(0, 153);
            this.buttonPage4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage4.Name = "buttonPage4";
            this.buttonPage4.Size = new System.Drawing.Size(175, 50);
            this.buttonPage4.TabIndex = 0;
            this.buttonPage4.Text = "Parameter RW";
            this.buttonPage4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage4.UseVisualStyleBackColor = false;
            this.buttonPage4.Click += new System.EventHandler(this.buttonPage4_Click);
            // 
            // buttonPage3
            // 
            this.buttonPage3.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage3.FlatAppearance.BorderSize = 0;
            this.buttonPage3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage3.Image = global::PCMaster.Properties.Resources._12_主动均衡_01;
            this.buttonPage3.Location = new System.Drawing.Point(0, 102);
            this.buttonPage3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage3.Name = "buttonPage3";
            this.buttonPage3.Size = new System.Drawing.Size(181, 50);
            this.buttonPage3.TabIndex = 0;
            this.buttonPage3.Text = "Active Balance";
            this.buttonPage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage3.UseVisualStyleBackColor = false;
            this.buttonPage3.Click += new System.EventHandler(this.buttonPage3_Click);
            // 
            // buttonPage2
            // 
            this.buttonPage2.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage2.FlatAppearance.BorderSize = 0;
            this.buttonPage2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage2.Image = global::PCMaster.Properties.Resources._11_并机监控_01;
            this.buttonPage2.Location = new System.Drawing.Point(0, 51);
            this.buttonPage2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage2.Name = "buttonPage2";
            this.buttonPage2.Size = new System.Drawing.Size(181, 50);
            this.buttonPage2.TabIndex = 0;
            this.buttonPage2.Text = "Parallel Manage";
            this.buttonPage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage2.UseVisualStyleBackColor = false;
            this.buttonPage2.Click += new System.EventHandler(this.buttonPage2_Click);
            // 
            // buttonPage1
            // 
            this.buttonPage1.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPage1.FlatAppearance.BorderSize = 0;
            this.buttonPage1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonPage1.Image = global::PCMaster.Properties.Resources._1_数据监控_01;
            this.buttonPage1.Location = new System.Drawing.Point(0, 0);
            this.buttonPage1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage1.Name = "buttonPage1";
            this.buttonPage1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonPage1.Size = new System.Drawing.Size(181, 50);
            this.buttonPage1.TabIndex = 0;
            this.buttonPage1.Text = "Data Monitoring";
            this.buttonPage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage1.UseVisualStyleBackColor = false;
            this.buttonPage1.Click += new System.EventHandler(this.buttonPage1_Click);
            // 
            // buttonPage8
            // 
            this.buttonPage8.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage8.FlatAppearance.BorderSize = 0;
            this.buttonPage8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage8.Image = global::PCMaster.Properties.Resources._28_更多_01;
            this.buttonPage8.Location = new System.Drawing.Point(0, 306);
            this.buttonPage8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage8.Name = "buttonPage8";
            this.buttonPage8.Size = new System.Drawing.Size(181, 50);
            this.buttonPage8.TabIndex = 2;
            this.buttonPage8.Text = "Engineering";
            this.buttonPage8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage8.UseVisualStyleBackColor = false;
            this.buttonPage8.Click += new System.EventHandler(this.buttonPage8_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.labelBaudRate);
            this.panel1.Controls.Add(this.labelSerialNo_CanDevice_Mac);
            this.panel1.Controls.Add(this.lbl_CommState);
            this.panel1.Controls.Add(this.pictrueCommProgressBar);
            this.panel1.Controls.Add(this.labelCommStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 546);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(180, 72);
            this.panel1.TabIndex = 1;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.labelBaudRate.Location = new System.Drawing.Point(67, 1);
            this.labelBaudRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(0, 17);
            this.labelBaudRate.TabIndex = 13;
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo_CanDevice_Mac
            // 
            this.labelSerialNo_CanDevice_Mac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSerialNo_CanDevice_Mac.BackColor = System.Drawing.Color.Transparent;
            this.labelSerialNo_CanDevice_Mac.Location = new System.Drawing.Point(-11, -3);
            this.labelSerialNo_CanDevice_Mac.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSerialNo_CanDevice_Mac.Name = "labelSerialNo_CanDevice_Mac";
            this.labelSerialNo_CanDevice_Mac.Size = new System.Drawing.Size(82, 25);
            this.labelSerialNo_CanDevice_Mac.TabIndex = 12;
            this.labelSerialNo_CanDevice_Mac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CommState
            // 
            this.lbl_CommState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_CommState.AutoSize = true;
            this.lbl_CommState.Location = new System.Drawing.Point(67, 23);
            this.lbl_CommState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_CommState.Name = "lbl_CommState";
            this.lbl_CommState.Size = new System.Drawing.Size(0, 17);
            this.lbl_CommState.TabIndex = 11;
            this.lbl_CommState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelTabPage
            // 
            this.PanelTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.PanelTabPage.Controls.Add(this.buttonPage1);
            this.PanelTabPage.Controls.Add(this.buttonPage2);
            this.PanelTabPage.Controls.Add(this.buttonPage3);
            this.PanelTabPage.Controls.Add(this.buttonPage4);
            this.PanelTabPage.Controls.Add(this.buttonPage5);
            this.PanelTabPage.Controls.Add(this.buttonPage6);
            this.PanelTabPage.Controls.Add(this.buttonPage8);
            this.PanelTabPage.Controls.Add(this.buttonPage9);
            this.PanelTabPage.Controls.Add(this.buttonPage7);
            this.PanelTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTabPage.Location = new System.Drawing.Point(0, 0);
            this.PanelTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTabPage.Name = "PanelTabPage";
            this.PanelTabPage.Size = new System.Drawing.Size(180, 546);
            this.PanelTabPage.TabIndex = 10;
            // 
            // buttonPage9
            // 
            this.buttonPage9.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPage9.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonPage9.FlatAppearance.BorderSize = 0;
            this.buttonPage9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPage9.Image = global::PCMaster.Properties.Resources._28_更多_01;
            this.buttonPage9.Location = new System.Drawing.Point(0, 357);
            this.buttonPage9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.buttonPage9.Name = "buttonPage9";
            this.buttonPage9.Size = new System.Drawing.Size(181, 50);
            this.buttonPage9.TabIndex = 0;
            this.buttonPage9.Text = "OCV  Manage";
            this.buttonPage9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPage9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPage9.UseVisualStyleBackColor = false;
            this.buttonPage9.Click += new System.EventHandler(this.buttonPage9_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel1.Controls.Add(this.PanelForm, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.PanelTabPage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.PanelStatus, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1200, 618);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menu_mode);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu_mode;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menu_mode.ResumeLayout(false);
            this.menu_mode.PerformLayout();
            this.PanelStatus.ResumeLayout(false);
            this.PanelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictrueCommProgressBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PanelTabPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
