using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    partial class FrmAdmin
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Label label_Password;
        private TextBox tB_Password;
        private Button Btn_Login;
        private Label label_LoginState;
        private Label lbl_LoginState;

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
            this.tableLayoutPanel1 = PageRows.NewTable("tableLayoutPanel1", 30F, 45F, 25F);
            this.label_Password = PageRows.NewLabel("label_Password", "Password");
            this.tB_Password = new TextBox();
            this.Btn_Login = PageRows.NewButton("Btn_Login", new System.EventHandler(this.Btn_Login_Click));
            this.label_LoginState = PageRows.NewLabel("label_LoginState", "Login State");
            this.lbl_LoginState = PageRows.NewLabel("lbl_LoginState", string.Empty);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tB_Password
            // 
            this.tB_Password.Name = "tB_Password";
            this.tB_Password.Dock = DockStyle.Fill;
            this.tB_Password.Font = PageRows.RowFont;
            this.tB_Password.PasswordChar = '*';
            this.tB_Password.MaxLength = 16;
            this.tB_Password.KeyDown += new KeyEventHandler(this.tB_Password_KeyDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = DockStyle.None;
            this.tableLayoutPanel1.Location = new Point(150, 120);
            this.tableLayoutPanel1.Width = 600;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.label_Password, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tB_Password, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Btn_Login, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_LoginState, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_LoginState, 1, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_LoginState, 2);
            // 
            // FrmAdmin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmAdmin";
            this.Text = "FrmAdmin";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
