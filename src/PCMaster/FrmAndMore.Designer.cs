using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmAndMore
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Label label_File;
        private TextBox tB_FilePath;
        private Button Btn_OpenFile;
        private Label label_FileInfo;
        private Label lbl_FileInfo;
        private Label label_BootMode;
        private CheckBox ckB_BootMode;
        private Button Btn_Upgrade;
        private Button Btn_Stop;
        private Label label_Progress;
        private ProgressBar progressBar1;
        private Label lbl_Percent;
        private Label label_Status;
        private Label lbl_Status;
        private Label label_RuntimeLog;
        private Button Btn_ReadLog;
        private Label lbl_LogState;
        private TextBox tB_Log;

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
            this.tableLayoutPanel1 = PageRows.NewTable("tableLayoutPanel1", 20F, 50F, 15F, 15F);
            this.label_File = PageRows.NewLabel("label_File", "Firmware");
            this.tB_FilePath = new TextBox();
            this.Btn_OpenFile = PageRows.NewButton("Btn_OpenFile", new System.EventHandler(this.Btn_OpenFile_Click));
            this.label_FileInfo = PageRows.NewLabel("label_FileInfo", "File Info");
            this.lbl_FileInfo = PageRows.NewLabel("lbl_FileInfo", string.Empty);
            this.label_BootMode = PageRows.NewLabel("label_BootMode", "Boot Mode");
            this.ckB_BootMode = new CheckBox();
            this.Btn_Upgrade = PageRows.NewButton("Btn_Upgrade", new System.EventHandler(this.Btn_Upgrade_Click));
            this.Btn_Stop = PageRows.NewButton("Btn_Stop", new System.EventHandler(this.Btn_Stop_Click));
            this.label_Progress = PageRows.NewLabel("label_Progress", "Progress");
            this.progressBar1 = new ProgressBar();
            this.lbl_Percent = PageRows.NewLabel("lbl_Percent", string.Empty);
            this.label_Status = PageRows.NewLabel("label_Status", "Status");
            this.lbl_Status = PageRows.NewLabel("lbl_Status", string.Empty);
            this.label_RuntimeLog = PageRows.NewLabel("label_RuntimeLog", "Runtime Log");
            this.Btn_ReadLog = PageRows.NewButton("Btn_ReadLog", new System.EventHandler(this.Btn_ReadLog_Click));
            this.lbl_LogState = PageRows.NewLabel("lbl_LogState", string.Empty);
            this.tB_Log = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tB_FilePath / ckB_BootMode / progressBar1
            // 
            this.tB_FilePath.Name = "tB_FilePath";
            this.tB_FilePath.Dock = DockStyle.Fill;
            this.tB_FilePath.Font = PageRows.RowFont;
            this.tB_FilePath.ReadOnly = true;
            this.ckB_BootMode.Name = "ckB_BootMode";
            this.ckB_BootMode.Dock = DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Dock = DockStyle.Fill;
            // 
            // tB_Log
            // 
            this.tB_Log.Name = "tB_Log";
            this.tB_Log.Dock = DockStyle.Fill;
            this.tB_Log.Multiline = true;
            this.tB_Log.ReadOnly = true;
            this.tB_Log.ScrollBars = ScrollBars.Both;
            this.tB_Log.WordWrap = false;
            this.tB_Log.Font = new Font("Consolas", 9F);
            // 
            // tableLayoutPanel1: file, info, start/stop, progress, status, runtime log
            // 
            this.tableLayoutPanel1.RowCount = 6;
            for (int i = 0; i < 6; i++)
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Controls.Add(this.label_File, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tB_FilePath, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_OpenFile, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_FileInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_FileInfo, 1, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_FileInfo, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_BootMode, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ckB_BootMode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Upgrade, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Stop, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Progress, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Percent, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_Status, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Status, 1, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_Status, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_RuntimeLog, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_LogState, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.Btn_ReadLog, 2, 5);
            // 
            // FrmAndMore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tB_Log);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmAndMore";
            this.Text = "FrmAndMore";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
