using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Page frame (value column + Read all / Set all / Load / Save bar), the right-hand column of rows
        /// and the pack over-voltage section ("TOCV" + caption are the import keys).
        /// </summary>
        private void InitializeComponentPart2()
        {
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(1106, 600);
            this.tableLayoutPanel1.TabIndex = 1;
            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.Btn_SaveFileDialog, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.Btn_LoadFileDialog, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.Btn_SetAll, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.Btn_ReadAll, 0, 0);
            this.tableLayoutPanel2.Location = new Point(1049, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }
            this.tableLayoutPanel2.Size = new Size(54, 323);
            this.tableLayoutPanel2.TabIndex = 2;
            InitBarButton(this.Btn_SaveFileDialog, "Btn_SaveFileDialog", "保存配置", Properties.Resources._20_SaveParameter, 3, this.Btn_SaveFileDialog_Click);
            InitBarButton(this.Btn_LoadFileDialog, "Btn_LoadFileDialog", "加载配置", Properties.Resources._19_LoadingParameter, 2, this.Btn_LoadFileDialog_Click);
            InitBarButton(this.Btn_SetAll, "Btn_SetAll", "设置全部", Properties.Resources._18_WriteAll, 1, this.Btn_SetAll_Click);
            InitBarButton(this.Btn_ReadAll, "Btn_ReadAll", "读取全部", Properties.Resources._17_ReadAll, 0, this.Btn_ReadAll_Click);
            // panel1
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = SystemColors.Window;
            this.panel1.Controls.Add(this.tableLayoutPanel13);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1040, 594);
            this.panel1.TabIndex = 0;
            // tableLayoutPanel13
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel13.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tableLayoutPanel13.Dock = DockStyle.Top;
            this.tableLayoutPanel13.Location = new Point(0, 0);
            this.tableLayoutPanel13.Margin = new Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel13.Size = new Size(1023, 1950);
            this.tableLayoutPanel13.TabIndex = 0;
            // flowLayoutPanel2: the right-hand column; only TableLayoutPanels (RefreshLblValue casts each child)
            this.flowLayoutPanel2.BackColor = SystemColors.Window;
            this.flowLayoutPanel2.Controls.AddRange(new Control[] {
                this.tableLayoutPanel_TotalOV_Tip, this.tableLayoutPanel_TotalOV1, this.tableLayoutPanel_TotalOV2, this.tableLayoutPanel_TotalOVR2,
                this.tableLayoutPanel_TotalOVT2, this.tableLayoutPanel_TotalOV3, this.tableLayoutPanel_TotalOVR3, this.tableLayoutPanel_TotalOVT3,
                this.tableLayoutPanel_TotalUV_Tip, this.tableLayoutPanel_TotalUV1, this.tableLayoutPanel_TotalUV2, this.tableLayoutPanel_TotalUVR2,
                this.tableLayoutPanel_TotalUVT2, this.tableLayoutPanel_TotalUV3, this.tableLayoutPanel_TotalUVR3, this.tableLayoutPanel_TotalUVT3,
                this.tableLayoutPanel_OCD_Tip, this.tableLayoutPanel_OCD1, this.tableLayoutPanel_OCD2, this.tableLayoutPanel_OCDT2,
                this.tableLayoutPanel_OCD3, this.tableLayoutPanel_OCDT3,
                this.tableLayoutPanel_UTC_Tip, this.tableLayoutPanel_UTC1, this.tableLayoutPanel_UTC2, this.tableLayoutPanel_UTCT2,
                this.tableLayoutPanel_UTCR2, this.tableLayoutPanel_UTC3, this.tableLayoutPanel_UTCT3, this.tableLayoutPanel_UTCR3,
                this.tableLayoutPanel_UTD_Tip, this.tableLayoutPanel_UTD1, this.tableLayoutPanel_UTD2, this.tableLayoutPanel_UTDT2,
                this.tableLayoutPanel_UTDR2, this.tableLayoutPanel_UTD3, this.tableLayoutPanel_UTDT3, this.tableLayoutPanel_UTDR3,
                this.tableLayoutPanel_Bal_Tip, this.tableLayoutPanel_BalStartVolt, this.tableLayoutPanel_BalDiffVolt,
                this.tableLayoutPanel_DiffT_Tip, this.tableLayoutPanel_DiffT1, this.tableLayoutPanel_DiffT2, this.tableLayoutPanelDiffTT2,
                this.tableLayoutPanel_DiffTR2, this.tableLayoutPanel_DiffT3, this.tableLayoutPanel_DiffTT3, this.tableLayoutPanel_DiffTR3,
                this.tableLayoutPanel_MosTH_Tip, this.tableLayoutPanel_MosTH1, this.tableLayoutPanel_MosTH2, this.tableLayoutPanel_MosTHT2,
                this.tableLayoutPanel_MosTHR2, this.tableLayoutPanel_MosTH3, this.tableLayoutPanel_MosTHT3, this.tableLayoutPanel_MosTHR3,
                this.tableLayoutPanel_SocCalibVolt_Tip, this.tableLayoutPanel75, this.tableLayoutPanel47, this.tableLayoutPanel8, this.tableLayoutPanel9,
                this.tableLayoutPanel10, this.tableLayoutPanel11, this.tableLayoutPanel12, this.tableLayoutPanel3, this.tableLayoutPanel4, this.tableLayoutPanel5 });
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new Point(510, 0);
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(513, 1950);
            this.flowLayoutPanel2.TabIndex = 1;
            // tableLayoutPanel_TotalOV_Tip / label_ParamTip02
            // Unanchored like tableLayoutPanel_OV_Tip: its width sets the column's width (FrmParameter_Resize stretches it).
            InitParamRowPanel(this.tableLayoutPanel_TotalOV_Tip, "tableLayoutPanel_TotalOV_Tip", 2, 34, 15F, 8F, 17F);
            this.tableLayoutPanel_TotalOV_Tip.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.tableLayoutPanel_TotalOV_Tip.Controls.Add(this.label_ParamTip02, 0, 0);
            this.label_ParamTip02.AutoSize = true;
            this.tableLayoutPanel_TotalOV_Tip.SetColumnSpan(this.label_ParamTip02, 5);
            this.label_ParamTip02.Dock = DockStyle.Fill;
            this.label_ParamTip02.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_ParamTip02.Location = new Point(3, 0);
            this.label_ParamTip02.Name = "label_ParamTip02";
            this.label_ParamTip02.Size = new Size(493, 34);
            this.label_ParamTip02.Text = "总压过高";
            this.label_ParamTip02.TextAlign = ContentAlignment.BottomCenter;
            this.label_ParamTip02.Click += new System.EventHandler(this.label_ParamTip02_Click);
            // Pack over-voltage rows: caption, value, unit, box, Set button
            InitParamRow(this.tableLayoutPanel_TotalOV1, "TotalOV1", 38, this.label_SumOV_OneValue, this.lbl_SumOV_OneValue, this.tB_SumOV_OneValue, "OneValue", "总压过充一级值", this.label3, "label3", "V", this.Btn_Set_TOV1, "TOV1", this.Btn_Set_TOV1_Click);
            InitParamRow(this.tableLayoutPanel_TotalOV2, "TotalOV2", 66, this.label_SumOV_TwoValue, this.lbl_SumOV_TwoValue, this.tB_SumOV_TwoValue, "TwoValue", "总压过充二级值", this.label4, "label4", "V", this.Btn_Set_TOV2, "TOV2", this.Btn_Set_TOV2_Click);
            InitParamRow(this.tableLayoutPanel_TotalOVR2, "TotalOVR2", 94, this.label_SumOV_TwoRestoreValue, this.lbl_SumOV_TwoRestoreValue, this.tB_SumOV_TwoRestoreValue, "TwoRestoreValue", "总压过充二级恢复值", this.label5, "label5", "V", this.Btn_Set_TOVR2, "TOVR2", this.Btn_Set_TOVR2_Click);
            InitParamRow(this.tableLayoutPanel_TotalOVT2, "TotalOVT2", 122, this.label_SumOV_TwoTime, this.lbl_SumOV_TwoTime, this.tB_SumOV_TwoTime, "TwoTime", "总压过充二级延时", this.label6, "label6", "mS", this.Btn_Set_TOVT2, "TOVT2", this.Btn_Set_TOVT2_Click);
            InitParamRow(this.tableLayoutPanel_TotalOV3, "TotalOV3", 150, this.label_SumOV_ThreeValue, this.lbl_SumOV_ThreeValue, this.tB_SumOV_ThreeValue, "ThreeValue", "总压过充三级值", this.label20, "label20", "V", this.Btn_Set_TOV3, "TOV3", this.Btn_Set_TOV3_Click);
            InitParamRow(this.tableLayoutPanel_TotalOVR3, "TotalOVR3", 178, this.label_SumOV_ThreeRestoreValue, this.lbl_SumOV_ThreeRestoreValue, this.tB_SumOV_ThreeRestoreValue, "ThreeRestoreValue", "总压过充三级恢复值", this.label23, "label23", "V", this.Btn_Set_TOVR3, "TOVR3", this.Btn_Set_TOVR3_Click);
            // tableLayoutPanel_TotalOVT3 (its children are set up in Part3)
            InitParamRowPanel(this.tableLayoutPanel_TotalOVT3, "tableLayoutPanel_TotalOVT3", 206, 26, 16F, 9F, 15F);
            this.tableLayoutPanel_TotalOVT3.Controls.Add(this.label_SumOV_ThreeTime, 0, 0);
            this.tableLayoutPanel_TotalOVT3.Controls.Add(this.lbl_SumOV_ThreeTime, 1, 0);
            this.tableLayoutPanel_TotalOVT3.Controls.Add(this.label26, 2, 0);
            this.tableLayoutPanel_TotalOVT3.Controls.Add(this.tB_SumOV_ThreeTime, 3, 0);
            this.tableLayoutPanel_TotalOVT3.Controls.Add(this.Btn_Set_TOVT3, 4, 0);
            this.Btn_Set_TOVT3.BackColor = Color.Gold;
            this.Btn_Set_TOVT3.Dock = DockStyle.Fill;
            this.Btn_Set_TOVT3.FlatAppearance.BorderSize = 0;
            this.Btn_Set_TOVT3.FlatStyle = FlatStyle.Flat;
        }

        private void InitBarButton(Button btn, string name, string text, Image image, int row, System.EventHandler click)
        {
            btn.BackColor = SystemColors.Window;
            btn.Dock = DockStyle.Fill;
            btn.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btn.Image = image;
            btn.Location = new Point(0, row * 80);
            btn.Margin = new Padding(0);
            btn.Name = name;
            btn.Size = new Size(54, row == 3 ? 83 : 80);
            btn.TabIndex = row;
            btn.Text = text;
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            btn.UseVisualStyleBackColor = false;
            btn.Click += click;
        }

        private void InitParamRowPanel(TableLayoutPanel tlp, string name, int y, int height, float c1, float c2, float c4)
        {
            tlp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlp.ColumnCount = 5;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, c1));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, c2));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, c4));
            tlp.Location = new Point(0, y);
            tlp.Margin = new Padding(0, 2, 0, 0);
            tlp.Name = name;
            tlp.RowCount = 1;
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.Size = new Size(499, height);
        }

        /// <summary>One pack over-voltage row; the controls are named label_/lbl_/tB_SumOV_ + key.</summary>
        private void InitParamRow(TableLayoutPanel tlp, string row, int y, Label caption, Label lbl, TextBox tb, string key, string text, Label unit, string unitName, string unitText, Button btn, string btnKey, System.EventHandler click)
        {
            Font font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            InitParamRowPanel(tlp, "tableLayoutPanel_" + row, y, 26, 16F, 9F, 15F);
            tlp.Controls.Add(caption, 0, 0);
            tlp.Controls.Add(lbl, 1, 0);
            tlp.Controls.Add(unit, 2, 0);
            tlp.Controls.Add(tb, 3, 0);
            tlp.Controls.Add(btn, 4, 0);
            caption.AutoSize = lbl.AutoSize = unit.AutoSize = true;
            caption.Dock = lbl.Dock = unit.Dock = tb.Dock = btn.Dock = DockStyle.Fill;
            caption.Font = lbl.Font = unit.Font = tb.Font = btn.Font = font;
            caption.Location = new Point(3, 0);
            caption.Name = "label_SumOV_" + key;
            caption.Size = new Size(193, 26);
            caption.Text = text;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            lbl.ForeColor = Color.Green;
            lbl.Location = new Point(202, 0);
            lbl.Name = "lbl_SumOV_" + key;
            lbl.Size = new Size(73, 26);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            unit.Location = new Point(278, 0);
            unit.Margin = new Padding(0);
            unit.Name = unitName;
            unit.Size = new Size(44, 26);
            unit.Text = unitText;
            unit.TextAlign = ContentAlignment.MiddleCenter;
            tb.BackColor = Color.MintCream;
            tb.Location = new Point(325, 2);
            tb.Margin = new Padding(3, 2, 3, 2);
            tb.Multiline = true;
            tb.Name = "tB_SumOV_" + key;
            tb.Size = new Size(93, 22);
            btn.BackColor = Color.Gold;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(424, 2);
            btn.Margin = new Padding(3, 2, 3, 2);
            btn.Name = "Btn_Set_" + btnKey;
            btn.Size = new Size(72, 22);
            btn.Text = "设置";
            btn.UseVisualStyleBackColor = false;
            btn.Click += click;
        }
    }
}
