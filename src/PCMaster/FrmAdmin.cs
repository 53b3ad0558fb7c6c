using System;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Page 7, administrator login. The password is the one the BMS itself reports in register
    /// block 0x100 (SerialUpgrade.m_strParameterPassword); the program holds none. A match sets
    /// UpgradeProtrol.AuthResult and raises PassOkEvent, which opens the gated pages.
    /// </summary>
    public partial class FrmAdmin : Form
    {
        public event Action PassOkEvent;

        private FrmMain m_FatherFrm = null;

        private static readonly string[,] Texts =
        {
            { "Password", "管理员密码", "Password" }, { "LoginState", "登录状态", "Login State" },
        };

        public FrmAdmin()
        {
            InitializeComponent();
            ChangeLanguage();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        /// <summary>Entering the page: empty box, focus on it, current state shown.</summary>
        public void SetDefaultLogin()
        {
            tB_Password.Text = string.Empty;
            tB_Password.Focus();
            ShowState();
        }

        public void ChangeLanguage()
        {
            PageRows.SetCaptions(this, Texts);
            Btn_Login.Text = PageRows.T("登录", "Login");
            ShowState();
        }

        private void ShowState()
        {
            lbl_LoginState.Text = UpgradeProtrol.AuthResult ? PageRows.T("已登录", "Logged in") : PageRows.T("未登录", "Not logged in");
        }

        private void tB_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Btn_Login_Click(sender, e);
        }

        private static void Tip(string zh, string en)
        {
            if (FrmMain.ZMessageBox != null)
                FrmMain.ZMessageBox.ShowMessage(PageRows.T("提示", "Tips"), PageRows.T(zh, en));
        }

        /// <summary>
        /// Compares the entry with the password the BMS reported. Until one has been read (block
        /// 0x100 over a Modbus link), nobody can log in; the next poll is pointed at that block.
        /// </summary>
        private void Btn_Login_Click(object sender, EventArgs e)
        {
            string reported = (SerialUpgrade.m_strParameterPassword ?? string.Empty).TrimEnd('\0', ' ');
            if (reported.Length == 0)
            {
                if (m_FatherFrm != null && m_FatherFrm.FrmCommSet != null && FrmMain.CommStus == 1 && m_FatherFrm.IsUpgradeStepNull())
                    m_FatherFrm.FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                Tip("未读取到BMS密码，请先连接BMS", "No password read from the BMS yet, connect the BMS first");
                return;
            }
            if (tB_Password.Text != reported)
            {
                tB_Password.Text = string.Empty;
                Tip("密码错误", "Wrong password");
                return;
            }
            UpgradeProtrol.AuthResult = true;
            ShowState();
            PassOkEvent?.Invoke();
        }
    }
}
