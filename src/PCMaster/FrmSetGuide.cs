using System;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Restore-defaults guide opened by the parameter page (FrmMain.ShowSetGuideForm). The one
    /// static instance hides instead of closing. OK raises QuickSet, which the parameter and
    /// product pages handle by filling their boxes with the preset of the chosen board.
    /// </summary>
    public partial class FrmSetGuide : Form
    {
        /// <summary>pcbTypeName, pcbType (list index), bmsType (1 = type 01, 2 = type 02), batType (0 LFP, 1 NCM, 2 LTO), batNum, ratedCurrent.</summary>
        public event Action<string, int, int, int, int, int> QuickSet;

        private FrmMain m_FatherFrm = null;

        private static readonly string[,] Texts =
        {
            { "Title", "恢复默认参数", "Restore default parameters" }, { "PcbType", "板型", "Board Type" },
            { "BmsType", "BMS类型", "BMS Type" }, { "BatType", "电池类型", "Battery Type" },
            { "BatNum", "电池串数", "Cell Count" }, { "RatedCurrent", "额定电流(A)", "Rated Current (A)" },
        };

        public FrmSetGuide()
        {
            InitializeComponent();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public void ChangeLanguage()
        {
            PageRows.SetCaptions(this, Texts);
            this.Text = PageRows.T("参数设置向导", "Setting Guide");
            Btn_OK.Text = PageRows.T("确定", "OK");
            Btn_Cancel.Text = PageRows.T("取消", "Cancel");
            cB_BatType.Items[0] = PageRows.T("磷酸铁锂", "LFP");
            cB_BatType.Items[1] = PageRows.T("三元锂", "NCM");
            cB_BatType.Items[2] = PageRows.T("钛酸锂", "LTO");
            cB_BmsType.SelectedIndex = FrmMain.m_bmsType == FrmMain.BMS_TYPE_01 ? 0 : 1;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            int batNum;
            if (!int.TryParse(tB_BatNum.Text, out batNum) || batNum < 1 || batNum > 48)
            {
                tB_BatNum.BackColor = System.Drawing.Color.Red;
                return;
            }
            tB_BatNum.BackColor = System.Drawing.SystemColors.Window;
            QuickSet?.Invoke(cB_PcbType.Text, cB_PcbType.SelectedIndex, cB_BmsType.SelectedIndex + 1,
                cB_BatType.SelectedIndex, batNum, int.Parse(cB_RatedCurrent.Text));
            Hide();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>The instance is static in FrmMain, so a user close only hides it.</summary>
        private void FrmSetGuide_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
