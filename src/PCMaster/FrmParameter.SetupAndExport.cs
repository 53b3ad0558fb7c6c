/*
 * Keeps a battery-protection parameter form on screen and in a file. It stores references to the
 * main and engineering forms that callers hand in, and shows or hides the level-three alarm rows.
 * On resize it keeps the tip panels as wide as their flow panels. It restores the auto-sync
 * checkbox from saved settings, colors a set button by an acknowledgement code, and blanks the
 * read-back labels while returning button colors to gold. It also joins each label and text-box
 * pair into colon-separated lines and passes the text to FileDialog.WriteParamToPackFile. The
 * spaceMark separator and the btnGold color are the shared state behind the export and the reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCMaster.Common;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {

        /// <summary>
        /// Parameterless notification that other code can subscribe to; while no handler is
        /// attached the field is null, so raising it needs a null check or the ?. operator.
        /// </summary>
        public event Action CFG_File_event;

        /// <summary>
        /// Main-form reference that stays null until SetFatherFrm is called, so any use of it
        /// before then must expect null.
        /// </summary>
        private FrmMain m_FatherFrm = null;
        /// <summary>
        /// Engineering-form reference that stays null until SetEngineeringFrm is called.
        /// </summary>
        private FrmEngineering m_EngineeringFrm = null;
        /// <summary>
        /// Holds the same gold as btnGold; only btnGold is read when RefreshLblValue resets
        /// buttons.
        /// </summary>
        private Color btnDefaultColor = Color.Gold;
        private Color btnGold = Color.Gold;
        /// <summary>
        /// ShowSetDataAck writes Color.Green directly, so changing this field does not change the
        /// success color shown there.
        /// </summary>
        private Color btnOkColor = Color.Green;

        /// <summary>
        /// Placed between a row's label text and its text-box value in every exported line, so
        /// changing it changes the format of the written parameter text.
        /// </summary>
        private string spaceMark = ":";//分隔符
        int BatNumSetDefaultParameters = 0;
        bool LoadFlag = false;
        /// <summary>
        /// Standard designer container field; it stays null unless component-initialization code
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmParameter()
        {
            // Double buffering is turned on before the controls are built, which cuts flicker when
            // the form repaints its many panels and labels.
            this.DoubleBuffered = true;
            // Creates every panel, label, text box and button the other methods reach through
            // this, so it must run before any of them is called.
            InitializeComponent();
        }

        /// <summary>
        /// Replaces any previously stored main form; passing null clears the reference.
        /// </summary>
        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        /// <summary>
        /// Replaces any previously stored engineering form; passing null clears the reference.
        /// </summary>
        public void SetEngineeringFrm(FrmEngineering frmEngineering)
        {
            m_EngineeringFrm = frmEngineering;
        }

        /// <summary>
        /// Passing true hides and false shows the same 39 panels: threshold, restore and time rows
        /// for each of thirteen alarm kinds at level three. Either way the scroll position is reset
        /// first.
        /// </summary>
        public void Level3AlarmHide(bool flag)
        {
            // Scrolling to the top before rows collapse or reappear keeps the view from resting at
            // an offset that no longer matches the content height.
            this.panel1.VerticalScroll.Value = 0;
            if (flag == true)
            {
                // Each alarm kind has three panels hidden together (value, restore and time), so a
                // new level-three kind needs its panels added here and in the else branch.
                this.tableLayoutPanel_OV3.Hide();
                this.tableLayoutPanel_OVR3.Hide();
                this.tableLayoutPanel_OVT3.Hide();
                this.tableLayoutPanel_TotalOV3.Hide();
                this.tableLayoutPanel_TotalOVR3.Hide();
                this.tableLayoutPanel_TotalOVT3.Hide();
                this.tableLayoutPanel_UV3.Hide();
                this.tableLayoutPanel_UVR3.Hide();
                this.tableLayoutPanel_UVT3.Hide();
                this.tableLayoutPanel_TotalUV3.Hide();
                this.tableLayoutPanel_TotalUVR3.Hide();
                this.tableLayoutPanel_TotalUVT3.Hide();
                this.tableLayoutPanel_OTC3.Hide();
                this.tableLayoutPanel_OTCT3.Hide();
                this.tableLayoutPanel_OTCR3.Hide();
                this.tableLayoutPanel_UTC3.Hide();
                this.tableLayoutPanel_UTCT3.Hide();
                this.tableLayoutPanel_UTCR3.Hide();
                this.tableLayoutPanel_OTD3.Hide();
                this.tableLayoutPanel_OTDT3.Hide();
                this.tableLayoutPanel_OTDR3.Hide();
                this.tableLayoutPanel_UTD3.Hide();
                this.tableLayoutPanel_UTDT3.Hide();
                this.tableLayoutPanel_UTDR3.Hide();
                this.tableLayoutPanel_DiffV3.Hide();
                this.tableLayoutPanel_DiffVT3.Hide();
                this.tableLayoutPanel_DiffVR3.Hide();
                this.tableLayoutPanel_DiffT3.Hide();
                this.tableLayoutPanel_DiffTT3.Hide();
                this.tableLayoutPanel_DiffTR3.Hide();
                this.tableLayoutPanel_SocLow3.Hide();
                this.tableLayoutPanel_SocLowT3.Hide();
                this.tableLayoutPanel_SocLowR3.Hide();
                this.tableLayoutPanel_MosTH3.Hide();
                this.tableLayoutPanel_MosTHT3.Hide();
                this.tableLayoutPanel_MosTHR3.Hide();
                this.tableLayoutPanel_AmbientH3.Hide();
                this.tableLayoutPanel_AmbientHT3.Hide();
                this.tableLayoutPanel_AmbientHR3.Hide();
            }
            else
            {
                // Mirror of the hide list above; the two lists must name the same panels, or a row
                // stays hidden or visible when the flag flips.
                this.tableLayoutPanel_OV3.Show();
                this.tableLayoutPanel_OVR3.Show();
                this.tableLayoutPanel_OVT3.Show();
                this.tableLayoutPanel_TotalOV3.Show();
                this.tableLayoutPanel_TotalOVR3.Show();
                this.tableLayoutPanel_TotalOVT3.Show();
                this.tableLayoutPanel_UV3.Show();
                this.tableLayoutPanel_UVR3.Show();
                this.tableLayoutPanel_UVT3.Show();
                this.tableLayoutPanel_TotalUV3.Show();
                this.tableLayoutPanel_TotalUVR3.Show();
                this.tableLayoutPanel_TotalUVT3.Show();
                this.tableLayoutPanel_OTC3.Show();
                this.tableLayoutPanel_OTCT3.Show();
                this.tableLayoutPanel_OTCR3.Show();
                this.tableLayoutPanel_UTC3.Show();
                this.tableLayoutPanel_UTCT3.Show();
                this.tableLayoutPanel_UTCR3.Show();
                this.tableLayoutPanel_OTD3.Show();
                this.tableLayoutPanel_OTDT3.Show();
                this.tableLayoutPanel_OTDR3.Show();
                this.tableLayoutPanel_UTD3.Show();
                this.tableLayoutPanel_UTDT3.Show();
                this.tableLayoutPanel_UTDR3.Show();
                this.tableLayoutPanel_DiffV3.Show();
                this.tableLayoutPanel_DiffVT3.Show();
                this.tableLayoutPanel_DiffVR3.Show();
                this.tableLayoutPanel_DiffT3.Show();
                this.tableLayoutPanel_DiffTT3.Show();
                this.tableLayoutPanel_DiffTR3.Show();
                this.tableLayoutPanel_SocLow3.Show();
                this.tableLayoutPanel_SocLowT3.Show();
                this.tableLayoutPanel_SocLowR3.Show();
                this.tableLayoutPanel_MosTH3.Show();
                this.tableLayoutPanel_MosTHT3.Show();
                this.tableLayoutPanel_MosTHR3.Show();
                this.tableLayoutPanel_AmbientH3.Show();
                this.tableLayoutPanel_AmbientHT3.Show();
                this.tableLayoutPanel_AmbientHR3.Show();
            }
        }

        /// <summary>
        /// Puts the scroll back at the top, then posts the width work through BeginInvoke so it
        /// runs after the current resize message, when the flow panels report their new widths.
        /// </summary>
        private void FrmParameter_Resize(object sender, EventArgs e)
        {
            this.panel1.VerticalScroll.Value = 0;
            this.BeginInvoke(new Action(() =>
            {
                // A width of 0 or 1 is skipped, so a collapsed flow panel does not shrink the tip
                // panel to nothing; the tip then keeps its last width.
                if (this.flowLayoutPanel1.Width > 1)
                {
                    this.tableLayoutPanel_OV_Tip.Width = this.flowLayoutPanel1.Width;
                }

                // Forces the flow panel to rearrange its children now, using the tip panel width
                // just set, instead of waiting for a later layout pass.
                flowLayoutPanel1.PerformLayout();

                // Same width rule for the second flow panel and its own tip panel.
                if (this.flowLayoutPanel2.Width > 1)
                {
                    this.tableLayoutPanel_TotalOV_Tip.Width = this.flowLayoutPanel2.Width;
                }

                flowLayoutPanel2.PerformLayout();
            }));

        }

        private void FrmParameter_Load(object sender, EventArgs e)
        {
            // The checkbox is checked only when the saved setting equals 1; 0 or any other stored
            // number leaves it unchecked.
            ckB_AutoSync.Checked = Properties.Settings.Default.DefaultAutoSyncTime == 1;
        }

        /// <summary>
        /// Colors the given button from the reply code. 1 gives green and 0 gives red, while any
        /// other value falls to gray, so 2 or 65535 both show gray.
        /// </summary>
        protected void ShowSetDataAck(ushort wParam, Button btn)
        {
            if (wParam == 1)//成功
            {

                btn.BackColor = Color.Green;
            }
            else if (wParam == 0)//失败
            {
                btn.BackColor = Color.Red;
            }
            else//超时
            {
                btn.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Blanks every read-back label, including the RTC label and the SOC 0/100 voltage and time
        /// labels. It then sets every button directly inside the two flow panels' table panels back
        /// to gold, so later replies from ShowSetDataAck are colored from a uniform start.
        /// </summary>
        public void RefreshLblValue()
        {
            this.lbl_RTC.Text = string.Empty;
            //清空界面数据显示值
            this.lbl_CellOV_OneValue.Text = string.Empty;
            this.lbl_CellOV_TwoValue.Text = string.Empty;
            this.lbl_CellOV_TwoRestoreValue.Text = string.Empty;
            this.lbl_CellOV_TwoTime.Text = string.Empty;
            this.lbl_CellOV_ThreeValue.Text = string.Empty;
            this.lbl_CellOV_ThreeRestoreValue.Text = string.Empty;
            this.lbl_CellOV_ThreeTime.Text = string.Empty;
            this.lbl_SumOV_OneValue.Text = string.Empty;
            this.lbl_SumOV_TwoValue.Text = string.Empty;
            this.lbl_SumOV_TwoRestoreValue.Text = string.Empty;
            this.lbl_SumOV_TwoTime.Text = string.Empty;
            this.lbl_SumOV_ThreeValue.Text = string.Empty;
            this.lbl_SumOV_ThreeRestoreValue.Text = string.Empty;
            this.lbl_SumOV_ThreeTime.Text = string.Empty;
            this.lbl_CellUV_OneValue.Text = string.Empty;
            this.lbl_CellUV_TwoValue.Text = string.Empty;
            this.lbl_CellUV_TwoRestoreValue.Text = string.Empty;
            this.lbl_CellUV_TwoTime.Text = string.Empty;
            this.lbl_CellUV_ThreeValue.Text = string.Empty;
            this.lbl_CellUV_ThreeRestoreValue.Text = string.Empty;
            this.lbl_CellUV_ThreeTime.Text = string.Empty;
            this.lbl_SumUV_OneValue.Text = string.Empty;
            this.lbl_SumUV_TwoValue.Text = string.Empty;
            this.lbl_SumUV_TwoRestoreValue.Text = string.Empty;
            this.lbl_SumUV_TwoTime.Text = string.Empty;
            this.lbl_SumUV_ThreeValue.Text = string.Empty;
            this.lbl_SumUV_ThreeRestoreValue.Text = string.Empty;
            this.lbl_SumUV_ThreeTime.Text = string.Empty;
            this.lbl_ChgOC_OneValue.Text = string.Empty;
            this.lbl_ChgOC_TwoValue.Text = string.Empty;
            this.lbl_ChgOC_TwoTime.Text = string.Empty;
            this.lbl_ChgOC_ThreeValue.Text = string.Empty;
            this.lbl_ChgOC_ThreeTime.Text = string.Empty;
            this.lbl_DisOC_OneValue.Text = string.Empty;
            this.lbl_DisOC_TwoValue.Text = string.Empty;
            this.lbl_DisOC_TwoTime.Text = string.Empty;
            this.lbl_DisOC_ThreeValue.Text = string.Empty;
            this.lbl_DisOC_ThreeTime.Text = string.Empty;
            this.lbl_ChgOT_OneValue.Text = string.Empty;
            this.lbl_ChgOT_TwoValue.Text = string.Empty;
            this.lbl_ChgOT_TwoTime.Text = string.Empty;
            this.lbl_ChgOT_TwoRestoreValue.Text = string.Empty;
            this.lbl_ChgOT_ThreeValue.Text = string.Empty;
            this.lbl_ChgOT_ThreeTime.Text = string.Empty;
            this.lbl_ChgOT_ThreeRestoreValue.Text = string.Empty;
            this.lbl_ChgUT_OneValue.Text = string.Empty;
            this.lbl_ChgUT_TwoValue.Text = string.Empty;
            this.lbl_ChgUT_TwoTime.Text = string.Empty;
            this.lbl_ChgUT_TwoRestoreValue.Text = string.Empty;
            this.lbl_ChgUT_ThreeValue.Text = string.Empty;
            this.lbl_ChgUT_ThreeTime.Text = string.Empty;
            this.lbl_ChgUT_ThreeRestoreValue.Text = string.Empty;
            this.lbl_DisOT_OneValue.Text = string.Empty;
            this.lbl_DisOT_TwoValue.Text = string.Empty;
            this.lbl_DisOT_TwoTime.Text = string.Empty;
            this.lbl_DisOT_TwoRestoreValue.Text = string.Empty;
            this.lbl_DisOT_ThreeValue.Text = string.Empty;
            this.lbl_DisOT_ThreeTime.Text = string.Empty;
            this.lbl_DisOT_ThreeRestoreValue.Text = string.Empty;
            this.lbl_DisUT_OneValue.Text = string.Empty;
            this.lbl_DisUT_TwoValue.Text = string.Empty;
            this.lbl_DisUT_TwoTime.Text = string.Empty;
            this.lbl_DisUT_TwoRestoreValue.Text = string.Empty;
            this.lbl_DisUT_ThreeValue.Text = string.Empty;
            this.lbl_DisUT_ThreeTime.Text = string.Empty;
            this.lbl_DisUT_ThreeRestoreValue.Text = string.Empty;
            this.lbl_ShortCurrValue.Text = string.Empty;
            this.lbl_ShortCurrTime.Text = string.Empty;
            this.lbl_BalanceStartV.Text = string.Empty;
            this.lbl_BalanceStartDiffV.Text = string.Empty;
            this.lbl_DiffV_OneValue.Text = string.Empty;
            this.lbl_DiffV_TwoValue.Text = string.Empty;
            this.lbl_DiffV_TwoTime.Text = string.Empty;
            this.lbl_DiffV_TwoRestoreValue.Text = string.Empty;
            this.lbl_DiffV_ThreeValue.Text = string.Empty;
            this.lbl_DiffV_ThreeTime.Text = string.Empty;
            this.lbl_DiffV_ThreeRestoreValue.Text = string.Empty;
            this.lbl_DiffT_OneValue.Text = string.Empty;
            this.lbl_DiffT_TwoValue.Text = string.Empty;
            this.lbl_DiffT_TwoTime.Text = string.Empty;
            this.lbl_DiffT_TwoRestoreValue.Text = string.Empty;
            this.lbl_DiffT_ThreeValue.Text = string.Empty;
            this.lbl_DiffT_ThreeTime.Text = string.Empty;
            this.lbl_DiffT_ThreeRestoreValue.Text = string.Empty;
            this.lbl_SocLowOne.Text = string.Empty;
            this.lbl_SocLowTwo.Text = string.Empty;
            this.lbl_SocLowTwoTime.Text = string.Empty;
            this.lbl_SocLowTwoRestore.Text = string.Empty;
            this.lbl_SocLowThree.Text = string.Empty;
            this.lbl_SocLowThreeTime.Text = string.Empty;
            this.lbl_SocLowThreeRestore.Text = string.Empty;
            this.lbl_MosTempHighOne.Text = string.Empty;
            this.lbl_MosTempHighTwo.Text = string.Empty;
            this.lbl_MosTempHighTwoTime.Text = string.Empty;
            this.lbl_MosTempHighTwoRestore.Text = string.Empty;
            this.lbl_MosTempHighThree.Text = string.Empty;
            this.lbl_MosTempHighThreeTime.Text = string.Empty;
            this.lbl_MosTempHighThreeRestore.Text = string.Empty;
            this.lbl_BoardTempHighOne.Text = string.Empty;
            this.lbl_BoardTempHighTwo.Text = string.Empty;
            this.lbl_BoardTempHighTwoTime.Text = string.Empty;
            this.lbl_BoardTempHighTwoRestore.Text = string.Empty;
            this.lbl_BoardTempHighThree.Text = string.Empty;
            this.lbl_BoardTempHighThreeTime.Text = string.Empty;
            this.lbl_BoardTempHighThreeRestore.Text = string.Empty;
            this.lbl_Soc0Volt.Text = string.Empty;
            this.lbl_Soc0Time.Text = string.Empty;
            this.lbl_Soc100Volt.Text = string.Empty;
            this.lbl_Soc100Time.Text = string.Empty;
            //刷新采集获取设置按钮颜色
            foreach (TableLayoutPanel tLPTemp in this.flowLayoutPanel1.Controls)
            {
                if (tLPTemp != null)
                {
                    // Only the table panel's direct children are checked; a button nested inside
                    // another container within the row keeps its color.
                    foreach (Control control in tLPTemp.Controls)
                    {
                        if (control is Button)
                        {
                            control.BackColor = btnGold;
                        }
                    }
                }
            }
            // Same reset for the second flow panel, with the same requirement that all its direct
            // children are TableLayoutPanel.
            foreach (TableLayoutPanel tLPTemp in this.flowLayoutPanel2.Controls)
            {
                if (tLPTemp != null)
                {
                    foreach (Control control in tLPTemp.Controls)
                    {
                        if (control is Button)
                        {
                            control.BackColor = btnGold;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one line per parameter as group prefix + label text + separator + text-box text +
        /// CRLF and hands the result to WriteParamToPackFile; nothing is returned. For example,
        /// with prefix "OCV", label "Level 1" and text box "4.2", the line is "OCVLevel 1:4.2\r\n".
        /// An empty text box gives a line that ends right after the colon. A ':' inside a label or
        /// value gives the line more than one colon.
        /// </summary>
        public void WriteParamToString()
        {
            // The text grows by string concatenation, a new string per line, which stays small at
            // roughly a hundred lines.
            string strs = string.Empty;
            #region 告警参数
            // Lines come out in the fixed group order below. Within cell over-voltage the order is
            // level one value, level two value, restore and time, then level three value, restore
            // and time.
            strs += "OCV" + label_CellOV_OneValue.Text + spaceMark + this.tB_CellOV_OneValue.Text + "\r\n";
            strs += "OCV" + label_CellOV_TwoValue.Text + spaceMark + this.tB_CellOV_TwoValue.Text + "\r\n";
            strs += "OCV" + label_CellOV_TwoRestoreValue.Text + spaceMark + this.tB_CellOV_TwoRestoreValue.Text + "\r\n";
            strs += "OCV" + label_CellOV_TwoTime.Text + spaceMark + this.tB_CellOV_TwoTime.Text + "\r\n";
            strs += "OCV" + label_CellOV_ThreeValue.Text + spaceMark + this.tB_CellOV_ThreeValue.Text + "\r\n";
            strs += "OCV" + label_CellOV_ThreeRestoreValue.Text + spaceMark + this.tB_CellOV_ThreeRestoreValue.Text + "\r\n";
            strs += "OCV" + label_CellOV_ThreeTime.Text + spaceMark + this.tB_CellOV_ThreeTime.Text + "\r\n";

            // Pack over-voltage rows use the same seven-line order as the cell group, with prefix
            // TOCV.
            strs += "TOCV" + label_SumOV_OneValue.Text + spaceMark + this.tB_SumOV_OneValue.Text + "\r\n";
            strs += "TOCV" + label_SumOV_TwoValue.Text + spaceMark + this.tB_SumOV_TwoValue.Text + "\r\n";
            strs += "TOCV" + label_SumOV_TwoRestoreValue.Text + spaceMark + this.tB_SumOV_TwoRestoreValue.Text + "\r\n";
            strs += "TOCV" + label_SumOV_TwoTime.Text + spaceMark + this.tB_SumOV_TwoTime.Text + "\r\n";
            strs += "TOCV" + label_SumOV_ThreeValue.Text + spaceMark + this.tB_SumOV_ThreeValue.Text + "\r\n";
            strs += "TOCV" + label_SumOV_ThreeRestoreValue.Text + spaceMark + this.tB_SumOV_ThreeRestoreValue.Text + "\r\n";
            strs += "TOCV" + label_SumOV_ThreeTime.Text + spaceMark + this.tB_SumOV_ThreeTime.Text + "\r\n";

            // Cell under-voltage rows, prefix UCV, same seven-line order.
            strs += "UCV" + label_CellUV_OneValue.Text + spaceMark + this.tB_CellUV_OneValue.Text + "\r\n";
            strs += "UCV" + label_CellUV_TwoValue.Text + spaceMark + this.tB_CellUV_TwoValue.Text + "\r\n";
            strs += "UCV" + label_CellUV_TwoRestoreValue.Text + spaceMark + this.tB_CellUV_TwoRestoreValue.Text + "\r\n";
            strs += "UCV" + label_CellUV_TwoTime.Text + spaceMark + this.tB_CellUV_TwoTime.Text + "\r\n";
            strs += "UCV" + label_CellUV_ThreeValue.Text + spaceMark + this.tB_CellUV_ThreeValue.Text + "\r\n";
            strs += "UCV" + label_CellUV_ThreeRestoreValue.Text + spaceMark + this.tB_CellUV_ThreeRestoreValue.Text + "\r\n";
            strs += "UCV" + label_CellUV_ThreeTime.Text + spaceMark + this.tB_CellUV_ThreeTime.Text + "\r\n";

            // Pack under-voltage rows, prefix TUCV, same seven-line order.
            strs += "TUCV" + label_SumUV_OneValue.Text + spaceMark + this.tB_SumUV_OneValue.Text + "\r\n";
            strs += "TUCV" + label_SumUV_TwoValue.Text + spaceMark + this.tB_SumUV_TwoValue.Text + "\r\n";
            strs += "TUCV" + label_SumUV_TwoRestoreValue.Text + spaceMark + this.tB_SumUV_TwoRestoreValue.Text + "\r\n";
            strs += "TUCV" + label_SumUV_TwoTime.Text + spaceMark + this.tB_SumUV_TwoTime.Text + "\r\n";
            strs += "TUCV" + label_SumUV_ThreeValue.Text + spaceMark + this.tB_SumUV_ThreeValue.Text + "\r\n";
            strs += "TUCV" + label_SumUV_ThreeRestoreValue.Text + spaceMark + this.tB_SumUV_ThreeRestoreValue.Text + "\r\n";
            strs += "TUCV" + label_SumUV_ThreeTime.Text + spaceMark + this.tB_SumUV_ThreeTime.Text + "\r\n";

            // Charge over-current has no restore values, so this group has five lines: one value,
            // then value and time for levels two and three.
            strs += "OCC" + label_ChgOC_OneValue.Text + spaceMark + this.tB_ChgOC_OneValue.Text + "\r\n";
            strs += "OCC" + label_ChgOC_TwoValue.Text + spaceMark + this.tB_ChgOC_TwoValue.Text + "\r\n";
            strs += "OCC" + label_ChgOC_TwoTime.Text + spaceMark + this.tB_ChgOC_TwoTime.Text + "\r\n";
            strs += "OCC" + label_ChgOC_ThreeValue.Text + spaceMark + this.tB_ChgOC_ThreeValue.Text + "\r\n";
            strs += "OCC" + label_ChgOC_ThreeTime.Text + spaceMark + this.tB_ChgOC_ThreeTime.Text + "\r\n";

            // Discharge over-current rows, prefix ODC, same five-line layout as the charge group.
            strs += "ODC" + label_DisOC_OneValue.Text + spaceMark + this.tB_DisOC_OneValue.Text + "\r\n";
            strs += "ODC" + label_DisOC_TwoValue.Text + spaceMark + this.tB_DisOC_TwoValue.Text + "\r\n";
            strs += "ODC" + label_DisOC_TwoTime.Text + spaceMark + this.tB_DisOC_TwoTime.Text + "\r\n";
            strs += "ODC" + label_DisOC_ThreeValue.Text + spaceMark + this.tB_DisOC_ThreeValue.Text + "\r\n";
            strs += "ODC" + label_DisOC_ThreeTime.Text + spaceMark + this.tB_DisOC_ThreeTime.Text + "\r\n";

            // From here the temperature groups write value, time, then restore for each level,
            // unlike the value, restore, time order of the voltage groups.
            strs += "COT" + label_ChgOT_OneValue.Text + spaceMark + tB_ChgOT_OneValue.Text + "\r\n";
            strs += "COT" + label_ChgOT_TwoValue.Text + spaceMark + tB_ChgOT_TwoValue.Text + "\r\n";
            strs += "COT" + label_ChgOT_TwoTime.Text + spaceMark + tB_ChgOT_TwoTime.Text + "\r\n";
            strs += "COT" + label_ChgOT_TwoRestoreValue.Text + spaceMark + tB_ChgOT_TwoRestoreValue.Text + "\r\n";
            strs += "COT" + label_ChgOT_ThreeValue.Text + spaceMark + tB_ChgOT_ThreeValue.Text + "\r\n";
            strs += "COT" + label_ChgOT_ThreeTime.Text + spaceMark + tB_ChgOT_ThreeTime.Text + "\r\n";
            strs += "COT" + label_ChgOT_ThreeRestoreValue.Text + spaceMark + tB_ChgOT_ThreeRestoreValue.Text + "\r\n";

            // Charge under-temperature rows, prefix CUT, in the value, time, restore order.
            strs += "CUT" + label_ChgUT_OneValue.Text + spaceMark + this.tB_ChgUT_OneValue.Text + "\r\n";
            strs += "CUT" + label_ChgUT_TwoValue.Text + spaceMark + this.tB_ChgUT_TwoValue.Text + "\r\n";
            strs += "CUT" + label_ChgUT_TwoTime.Text + spaceMark + this.tB_ChgUT_TwoTime.Text + "\r\n";
            strs += "CUT" + label_ChgUT_TwoRestoreValue.Text + spaceMark + this.tB_ChgUT_TwoRestoreValue.Text + "\r\n";
            strs += "CUT" + label_ChgUT_ThreeValue.Text + spaceMark + this.tB_ChgUT_ThreeValue.Text + "\r\n";
            strs += "CUT" + label_ChgUT_ThreeTime.Text + spaceMark + this.tB_ChgUT_ThreeTime.Text + "\r\n";
            strs += "CUT" + label_ChgUT_ThreeRestoreValue.Text + spaceMark + this.tB_ChgUT_ThreeRestoreValue.Text + "\r\n";

            // Discharge over-temperature rows, prefix DOT, same seven-line order as the charge
            // temperature groups.
            strs += "DOT" + label_DisOT_OneValue.Text + spaceMark + this.tB_DisOT_OneValue.Text + "\r\n";
            strs += "DOT" + label_DisOT_TwoValue.Text + spaceMark + this.tB_DisOT_TwoValue.Text + "\r\n";
            strs += "DOT" + label_DisOT_TwoTime.Text + spaceMark + this.tB_DisOT_TwoTime.Text + "\r\n";
            strs += "DOT" + label_DisOT_TwoRestoreValue.Text + spaceMark + this.tB_DisOT_TwoRestoreValue.Text + "\r\n";
            strs += "DOT" + label_DisOT_ThreeValue.Text + spaceMark + this.tB_DisOT_ThreeValue.Text + "\r\n";
            strs += "DOT" + label_DisOT_ThreeTime.Text + spaceMark + this.tB_DisOT_ThreeTime.Text + "\r\n";
            strs += "DOT" + label_DisOT_ThreeRestoreValue.Text + spaceMark + this.tB_DisOT_ThreeRestoreValue.Text + "\r\n";

            // Discharge under-temperature rows, prefix DUT, same seven-line order.
            strs += "DUT" + label_DisUT_OneValue.Text + spaceMark + this.tB_DisUT_OneValue.Text + "\r\n";
            strs += "DUT" + label_DisUT_TwoValue.Text + spaceMark + this.tB_DisUT_TwoValue.Text + "\r\n";
            strs += "DUT" + label_DisUT_TwoTime.Text + spaceMark + this.tB_DisUT_TwoTime.Text + "\r\n";
            strs += "DUT" + label_DisUT_TwoRestoreValue.Text + spaceMark + this.tB_DisUT_TwoRestoreValue.Text + "\r\n";
            strs += "DUT" + label_DisUT_ThreeValue.Text + spaceMark + this.tB_DisUT_ThreeValue.Text + "\r\n";
            strs += "DUT" + label_DisUT_ThreeTime.Text + spaceMark + this.tB_DisUT_ThreeTime.Text + "\r\n";
            strs += "DUT" + label_DisUT_ThreeRestoreValue.Text + spaceMark + this.tB_DisUT_ThreeRestoreValue.Text + "\r\n";

            // Four lines share the SC prefix: the two short-circuit rows and the two balance-start
            // rows.
            strs += "SC" + label_ShortCurrValue.Text + spaceMark + this.tB_ShortCurrValue.Text + "\r\n";
            strs += "SC" + label_ShortCurrTime.Text + spaceMark + this.tB_ShortCurrTime.Text + "\r\n";
            strs += "SC" + label_BalanceStartV.Text + spaceMark + this.tB_BalanceStartV.Text + "\r\n";
            strs += "SC" + label_BalanceStartDiffV.Text + spaceMark + this.tB_BalanceStartDiffV.Text + "\r\n";

            // Voltage-difference rows, prefix DFV, in the value, time, restore order.
            strs += "DFV" + label_DiffV_OneValue.Text + spaceMark + this.tB_DiffV_OneValue.Text + "\r\n";
            strs += "DFV" + label_DiffV_TwoValue.Text + spaceMark + this.tB_DiffV_TwoValue.Text + "\r\n";
            strs += "DFV" + label_DiffV_TwoTime.Text + spaceMark + this.tB_DiffV_TwoTime.Text + "\r\n";
            strs += "DFV" + label_DiffV_TwoRestoreValue.Text + spaceMark + this.tB_DiffV_TwoRestoreValue.Text + "\r\n";
            strs += "DFV" + label_DiffV_ThreeValue.Text + spaceMark + this.tB_DiffV_ThreeValue.Text + "\r\n";
            strs += "DFV" + label_DiffV_ThreeTime.Text + spaceMark + this.tB_DiffV_ThreeTime.Text + "\r\n";
            strs += "DFV" + label_DiffV_ThreeRestoreValue.Text + spaceMark + this.tB_DiffV_ThreeRestoreValue.Text + "\r\n";

            // Temperature-difference rows, prefix DFT, same layout as the voltage-difference
            // group.
            strs += "DFT" + label_DiffT_OneValue.Text + spaceMark + this.tB_DiffT_OneValue.Text + "\r\n";
            strs += "DFT" + label_DiffT_TwoValue.Text + spaceMark + this.tB_DiffT_TwoValue.Text + "\r\n";
            strs += "DFT" + label_DiffT_TwoTime.Text + spaceMark + this.tB_DiffT_TwoTime.Text + "\r\n";
            strs += "DFT" + label_DiffT_TwoRestoreValue.Text + spaceMark + this.tB_DiffT_TwoRestoreValue.Text + "\r\n";
            strs += "DFT" + label_DiffT_ThreeValue.Text + spaceMark + this.tB_DiffT_ThreeValue.Text + "\r\n";
            strs += "DFT" + label_DiffT_ThreeTime.Text + spaceMark + this.tB_DiffT_ThreeTime.Text + "\r\n";
            strs += "DFT" + label_DiffT_ThreeRestoreValue.Text + spaceMark + this.tB_DiffT_ThreeRestoreValue.Text + "\r\n";

            // Low-SOC rows, prefix SL, value, time, then restore for each level.
            strs += "SL" + label_SocLowOne.Text + spaceMark + this.tB_SocLowOne.Text + "\r\n";
            strs += "SL" + label_SocLowTwo.Text + spaceMark + this.tB_SocLowTwo.Text + "\r\n";
            strs += "SL" + label_SocLowTwoTime.Text + spaceMark + this.tB_SocLowTwoTime.Text + "\r\n";
            strs += "SL" + label_SocLowTwoRestore.Text + spaceMark + this.tB_SocLowTwoRestore.Text + "\r\n";
            strs += "SL" + label_SocLowThree.Text + spaceMark + this.tB_SocLowThree.Text + "\r\n";
            strs += "SL" + label_SocLowThreeTime.Text + spaceMark + this.tB_SocLowThreeTime.Text + "\r\n";
            strs += "SL" + label_SocLowThreeRestore.Text + spaceMark + this.tB_SocLowThreeRestore.Text + "\r\n";

            // MOS high-temperature rows, prefix MTH, same seven-line layout.
            strs += "MTH" + label_MosTempHighOne.Text + spaceMark + this.tB_MosTempHighOne.Text + "\r\n";
            strs += "MTH" + label_MosTempHighTwo.Text + spaceMark + this.tB_MosTempHighTwo.Text + "\r\n";
            strs += "MTH" + label_MosTempHighTwoTime.Text + spaceMark + this.tB_MosTempHighTwoTime.Text + "\r\n";
            strs += "MTH" + label_MosTempHighTwoRestore.Text + spaceMark + this.tB_MosTempHighTwoRestore.Text + "\r\n";
            strs += "MTH" + label_MosTempHighThree.Text + spaceMark + this.tB_MosTempHighThree.Text + "\r\n";
            strs += "MTH" + label_MosTempHighThreeTime.Text + spaceMark + this.tB_MosTempHighThreeTime.Text + "\r\n";
            strs += "MTH" + label_MosTempHighThreeRestore.Text + spaceMark + this.tB_MosTempHighThreeRestore.Text + "\r\n";

            // Board high-temperature rows, prefix BTH, same seven-line layout.
            strs += "BTH" + label_BoardTempHighOne.Text + spaceMark + this.tB_BoardTempHighOne.Text + "\r\n";
            strs += "BTH" + label_BoardTempHighTwo.Text + spaceMark + this.tB_BoardTempHighTwo.Text + "\r\n";
            strs += "BTH" + label_BoardTempHighTwoTime.Text + spaceMark + this.tB_BoardTempHighTwoTime.Text + "\r\n";
            strs += "BTH" + label_BoardTempHighTwoRestore.Text + spaceMark + this.tB_BoardTempHighTwoRestore.Text + "\r\n";
            strs += "BTH" + label_BoardTempHighThree.Text + spaceMark + this.tB_BoardTempHighThree.Text + "\r\n";
            strs += "BTH" + label_BoardTempHighThreeTime.Text + spaceMark + this.tB_BoardTempHighThreeTime.Text + "\r\n";
            strs += "BTH" + label_BoardTempHighThreeRestore.Text + spaceMark + this.tB_BoardTempHighThreeRestore.Text + "\r\n";

            // The four SOC 0/100 voltage and time lines have no prefix, so each line starts
            // directly with the label text.
            strs += label_Soc0Volt.Text + spaceMark + this.tB_Soc0Volt.Text + "\r\n";
            strs += label_Soc0Time.Text + spaceMark + this.tB_Soc0Time.Text + "\r\n";
            strs += label_Soc100Volt.Text + spaceMark + this.tB_Soc100Volt.Text + "\r\n";
            strs += label_Soc100Time.Text + spaceMark + this.tB_Soc100Time.Text + "\r\n";
            #endregion

            // The whole block goes out in one call; where and how it is stored is up to
            // FileDialog.WriteParamToPackFile.
            PCMaster.Common.FileDialog.WriteParamToPackFile(strs);
        }

    }
}
