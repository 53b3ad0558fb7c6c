namespace PCMaster
{
    partial class FrmCanCommSet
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
            this.btnOpenCan = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOpenCan
            // 
            this.btnOpenCan.Location = new System.Drawing.Point(60, 40);
            this.btnOpenCan.Name = "btnOpenCan";
            this.btnOpenCan.Size = new System.Drawing.Size(120, 30);
            this.btnOpenCan.TabIndex = 0;
            this.btnOpenCan.Text = "Open CAN";
            this.btnOpenCan.Click += new System.EventHandler(this.btnOpenCan_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(10, 40);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(40, 30);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "<<";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // FrmCanCommSet
            // 
            this.ClientSize = new System.Drawing.Size(200, 100);
            this.Controls.Add(this.btnOpenCan);
            this.Controls.Add(this.btnBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmCanCommSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CAN";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOpenCan;
        private System.Windows.Forms.Button btnBack;
    }
}
