using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        #region InitializeComponent Part4
        /// <summary>
        /// Rows stack 28 px apart: 26 px height plus 2 px top margin.
        /// </summary>
        private void InitializeComponentPart4()
        {
            tableLayoutPanel_OCD2.RowCount = 1;
            tableLayoutPanel_OCD2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_OCD2.Size = new Size(499, 26);
            tableLayoutPanel_OCD2.TabIndex = 7;
            //
            // label_DisOC_TwoValue
            //
            label_DisOC_TwoValue.AutoSize = true;
            label_DisOC_TwoValue.Dock = DockStyle.Fill;
            label_DisOC_TwoValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_DisOC_TwoValue.Location = new Point(3, 0);
            label_DisOC_TwoValue.Name = "label_DisOC_TwoValue";
            label_DisOC_TwoValue.Size = new Size(193, 26);
            label_DisOC_TwoValue.TabIndex = 6;
            label_DisOC_TwoValue.Text = "放电过流二级值";
            label_DisOC_TwoValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_DisOC_TwoValue
            //
            lbl_DisOC_TwoValue.AutoSize = true;
            lbl_DisOC_TwoValue.Dock = DockStyle.Fill;
            lbl_DisOC_TwoValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_DisOC_TwoValue.ForeColor = Color.Green;
            lbl_DisOC_TwoValue.Location = new Point(202, 0);
            lbl_DisOC_TwoValue.Name = "lbl_DisOC_TwoValue";
            lbl_DisOC_TwoValue.Size = new Size(73, 26);
            lbl_DisOC_TwoValue.TabIndex = 4;
            lbl_DisOC_TwoValue.Text = "57.6";
            lbl_DisOC_TwoValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // Btn_Set_OCD2
            //
            Btn_Set_OCD2.BackColor = Color.Gold;
            Btn_Set_OCD2.Dock = DockStyle.Fill;
            Btn_Set_OCD2.FlatAppearance.BorderSize = 0;
            Btn_Set_OCD2.FlatStyle = FlatStyle.Flat;
            Btn_Set_OCD2.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_OCD2.Location = new Point(424, 2);
            Btn_Set_OCD2.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_OCD2.Name = "Btn_Set_OCD2";
            Btn_Set_OCD2.Size = new Size(72, 22);
            Btn_Set_OCD2.TabIndex = 0;
            Btn_Set_OCD2.Text = "设置";
            Btn_Set_OCD2.UseVisualStyleBackColor = false;
            Btn_Set_OCD2.Click += Btn_Set_OCD2_Click;
            //
            // label56
            //
            label56.AutoSize = true;
            label56.Dock = DockStyle.Fill;
            label56.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label56.Location = new Point(278, 0);
            label56.Margin = new Padding(0);
            label56.Name = "label56";
            label56.Size = new Size(44, 26);
            label56.TabIndex = 2;
            label56.Text = "A";
            label56.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tB_DisOC_TwoValue
            //
            tB_DisOC_TwoValue.BackColor = Color.MintCream;
            tB_DisOC_TwoValue.Dock = DockStyle.Fill;
            tB_DisOC_TwoValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_DisOC_TwoValue.Location = new Point(325, 2);
            tB_DisOC_TwoValue.Margin = new Padding(3, 2, 3, 2);
            tB_DisOC_TwoValue.Multiline = true;
            tB_DisOC_TwoValue.Name = "tB_DisOC_TwoValue";
            tB_DisOC_TwoValue.Size = new Size(93, 22);
            tB_DisOC_TwoValue.TabIndex = 5;
            //
            // tableLayoutPanel_OCDT2
            //
            tableLayoutPanel_OCDT2.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_OCDT2.ColumnCount = 5;
            tableLayoutPanel_OCDT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_OCDT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_OCDT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_OCDT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_OCDT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_OCDT2.Controls.Add(label_DisOC_TwoTime, 0, 0);
            tableLayoutPanel_OCDT2.Controls.Add(Btn_Set_OCDT2, 4, 0);
            tableLayoutPanel_OCDT2.Controls.Add(lbl_DisOC_TwoTime, 1, 0);
            tableLayoutPanel_OCDT2.Controls.Add(label57, 2, 0);
            tableLayoutPanel_OCDT2.Controls.Add(tB_DisOC_TwoTime, 3, 0);
            tableLayoutPanel_OCDT2.Location = new Point(0, 558);
            tableLayoutPanel_OCDT2.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_OCDT2.Name = "tableLayoutPanel_OCDT2";
            tableLayoutPanel_OCDT2.RowCount = 1;
            tableLayoutPanel_OCDT2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_OCDT2.Size = new Size(499, 26);
            tableLayoutPanel_OCDT2.TabIndex = 7;
            //
            // label_DisOC_TwoTime
            //
            label_DisOC_TwoTime.AutoSize = true;
            label_DisOC_TwoTime.Dock = DockStyle.Fill;
            label_DisOC_TwoTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_DisOC_TwoTime.Location = new Point(3, 0);
            label_DisOC_TwoTime.Name = "label_DisOC_TwoTime";
            label_DisOC_TwoTime.Size = new Size(193, 26);
            label_DisOC_TwoTime.TabIndex = 6;
            label_DisOC_TwoTime.Text = "放电过流二级延时";
            label_DisOC_TwoTime.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Btn_Set_OCDT2
            //
            Btn_Set_OCDT2.BackColor = Color.Gold;
            Btn_Set_OCDT2.Dock = DockStyle.Fill;
            Btn_Set_OCDT2.FlatAppearance.BorderSize = 0;
            Btn_Set_OCDT2.FlatStyle = FlatStyle.Flat;
            Btn_Set_OCDT2.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_OCDT2.Location = new Point(424, 2);
            Btn_Set_OCDT2.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_OCDT2.Name = "Btn_Set_OCDT2";
            Btn_Set_OCDT2.Size = new Size(72, 22);
            Btn_Set_OCDT2.TabIndex = 0;
            Btn_Set_OCDT2.Text = "设置";
            Btn_Set_OCDT2.UseVisualStyleBackColor = false;
            Btn_Set_OCDT2.Click += Btn_Set_OCDT2_Click;
            //
            // lbl_DisOC_TwoTime
            //
            lbl_DisOC_TwoTime.AutoSize = true;
            lbl_DisOC_TwoTime.Dock = DockStyle.Fill;
            lbl_DisOC_TwoTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_DisOC_TwoTime.ForeColor = Color.Green;
            lbl_DisOC_TwoTime.Location = new Point(202, 0);
            lbl_DisOC_TwoTime.Name = "lbl_DisOC_TwoTime";
            lbl_DisOC_TwoTime.Size = new Size(73, 26);
            lbl_DisOC_TwoTime.TabIndex = 4;
            lbl_DisOC_TwoTime.Text = "57.6";
            lbl_DisOC_TwoTime.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label57
            //
            label57.AutoSize = true;
            label57.Dock = DockStyle.Fill;
            label57.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label57.Location = new Point(278, 0);
            label57.Margin = new Padding(0);
            label57.Name = "label57";
            label57.Size = new Size(44, 26);
            label57.TabIndex = 2;
            label57.Text = "mS";
            label57.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tB_DisOC_TwoTime
            //
            tB_DisOC_TwoTime.BackColor = Color.MintCream;
            tB_DisOC_TwoTime.Dock = DockStyle.Fill;
            tB_DisOC_TwoTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_DisOC_TwoTime.Location = new Point(325, 2);
            tB_DisOC_TwoTime.Margin = new Padding(3, 2, 3, 2);
            tB_DisOC_TwoTime.Multiline = true;
            tB_DisOC_TwoTime.Name = "tB_DisOC_TwoTime";
            tB_DisOC_TwoTime.Size = new Size(93, 22);
            tB_DisOC_TwoTime.TabIndex = 5;
            //
            // tableLayoutPanel_OCD3
            //
            tableLayoutPanel_OCD3.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_OCD3.ColumnCount = 5;
            tableLayoutPanel_OCD3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_OCD3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_OCD3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_OCD3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_OCD3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_OCD3.Controls.Add(Btn_Set_OCD3, 4, 0);
            tableLayoutPanel_OCD3.Controls.Add(label_DisOC_ThreeValue, 0, 0);
            tableLayoutPanel_OCD3.Controls.Add(tB_DisOC_ThreeValue, 3, 0);
            tableLayoutPanel_OCD3.Controls.Add(label58, 2, 0);
            tableLayoutPanel_OCD3.Controls.Add(lbl_DisOC_ThreeValue, 1, 0);
            tableLayoutPanel_OCD3.Location = new Point(0, 586);
            tableLayoutPanel_OCD3.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_OCD3.Name = "tableLayoutPanel_OCD3";
            tableLayoutPanel_OCD3.RowCount = 1;
            tableLayoutPanel_OCD3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_OCD3.Size = new Size(499, 26);
            tableLayoutPanel_OCD3.TabIndex = 7;
            //
            // Btn_Set_OCD3
            //
            Btn_Set_OCD3.BackColor = Color.Gold;
            Btn_Set_OCD3.Dock = DockStyle.Fill;
            Btn_Set_OCD3.FlatAppearance.BorderSize = 0;
            Btn_Set_OCD3.FlatStyle = FlatStyle.Flat;
            Btn_Set_OCD3.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_OCD3.Location = new Point(424, 2);
            Btn_Set_OCD3.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_OCD3.Name = "Btn_Set_OCD3";
            Btn_Set_OCD3.Size = new Size(72, 22);
            Btn_Set_OCD3.TabIndex = 0;
            Btn_Set_OCD3.Text = "设置";
            Btn_Set_OCD3.UseVisualStyleBackColor = false;
            Btn_Set_OCD3.Click += Btn_Set_OCD3_Click;
            //
            // label_DisOC_ThreeValue
            //
            label_DisOC_ThreeValue.AutoSize = true;
            label_DisOC_ThreeValue.Dock = DockStyle.Fill;
            label_DisOC_ThreeValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_DisOC_ThreeValue.Location = new Point(3, 0);
            label_DisOC_ThreeValue.Name = "label_DisOC_ThreeValue";
            label_DisOC_ThreeValue.Size = new Size(193, 26);
            label_DisOC_ThreeValue.TabIndex = 6;
            label_DisOC_ThreeValue.Text = "放电过流三级值";
            label_DisOC_ThreeValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tB_DisOC_ThreeValue
            //
            tB_DisOC_ThreeValue.BackColor = Color.MintCream;
            tB_DisOC_ThreeValue.Dock = DockStyle.Fill;
            tB_DisOC_ThreeValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_DisOC_ThreeValue.Location = new Point(325, 2);
            tB_DisOC_ThreeValue.Margin = new Padding(3, 2, 3, 2);
            tB_DisOC_ThreeValue.Multiline = true;
            tB_DisOC_ThreeValue.Name = "tB_DisOC_ThreeValue";
            tB_DisOC_ThreeValue.Size = new Size(93, 22);
            tB_DisOC_ThreeValue.TabIndex = 5;
            //
            // label58
            //
            label58.AutoSize = true;
            label58.Dock = DockStyle.Fill;
            label58.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label58.Location = new Point(278, 0);
            label58.Margin = new Padding(0);
            label58.Name = "label58";
            label58.Size = new Size(44, 26);
            label58.TabIndex = 2;
            label58.Text = "A";
            label58.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lbl_DisOC_ThreeValue
            //
            lbl_DisOC_ThreeValue.AutoSize = true;
            lbl_DisOC_ThreeValue.Dock = DockStyle.Fill;
            lbl_DisOC_ThreeValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_DisOC_ThreeValue.ForeColor = Color.Green;
            lbl_DisOC_ThreeValue.Location = new Point(202, 0);
            lbl_DisOC_ThreeValue.Name = "lbl_DisOC_ThreeValue";
            lbl_DisOC_ThreeValue.Size = new Size(73, 26);
            lbl_DisOC_ThreeValue.TabIndex = 4;
            lbl_DisOC_ThreeValue.Text = "2000";
            lbl_DisOC_ThreeValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tableLayoutPanel_OCDT3
            //
            tableLayoutPanel_OCDT3.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_OCDT3.ColumnCount = 5;
            tableLayoutPanel_OCDT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_OCDT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_OCDT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_OCDT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_OCDT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_OCDT3.Controls.Add(Btn_Set_OCDT3, 4, 0);
            tableLayoutPanel_OCDT3.Controls.Add(tB_DisOC_ThreeTime, 3, 0);
            tableLayoutPanel_OCDT3.Controls.Add(label107, 2, 0);
            tableLayoutPanel_OCDT3.Controls.Add(label_DisOC_ThreeTime, 0, 0);
            tableLayoutPanel_OCDT3.Controls.Add(lbl_DisOC_ThreeTime, 1, 0);
            tableLayoutPanel_OCDT3.Location = new Point(0, 614);
            tableLayoutPanel_OCDT3.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_OCDT3.Name = "tableLayoutPanel_OCDT3";
            tableLayoutPanel_OCDT3.RowCount = 1;
            tableLayoutPanel_OCDT3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_OCDT3.Size = new Size(499, 26);
            tableLayoutPanel_OCDT3.TabIndex = 7;
            //
            // Btn_Set_OCDT3
            //
            Btn_Set_OCDT3.BackColor = Color.Gold;
            Btn_Set_OCDT3.Dock = DockStyle.Fill;
            Btn_Set_OCDT3.FlatAppearance.BorderSize = 0;
            Btn_Set_OCDT3.FlatStyle = FlatStyle.Flat;
            Btn_Set_OCDT3.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_OCDT3.Location = new Point(424, 2);
            Btn_Set_OCDT3.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_OCDT3.Name = "Btn_Set_OCDT3";
            Btn_Set_OCDT3.Size = new Size(72, 22);
            Btn_Set_OCDT3.TabIndex = 0;
            Btn_Set_OCDT3.Text = "设置";
            Btn_Set_OCDT3.UseVisualStyleBackColor = false;
            Btn_Set_OCDT3.Click += Btn_Set_OCDT3_Click;
            //
            // tB_DisOC_ThreeTime
            //
            tB_DisOC_ThreeTime.BackColor = Color.MintCream;
            tB_DisOC_ThreeTime.Dock = DockStyle.Fill;
            tB_DisOC_ThreeTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_DisOC_ThreeTime.Location = new Point(325, 2);
            tB_DisOC_ThreeTime.Margin = new Padding(3, 2, 3, 2);
            tB_DisOC_ThreeTime.Multiline = true;
            tB_DisOC_ThreeTime.Name = "tB_DisOC_ThreeTime";
            tB_DisOC_ThreeTime.Size = new Size(93, 22);
            tB_DisOC_ThreeTime.TabIndex = 5;
            //
            // label107
            //
            label107.AutoSize = true;
            label107.Dock = DockStyle.Fill;
            label107.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label107.Location = new Point(278, 0);
            label107.Margin = new Padding(0);
            label107.Name = "label107";
            label107.Size = new Size(44, 26);
            label107.TabIndex = 9;
            label107.Text = "mS";
            label107.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_DisOC_ThreeTime
            //
            label_DisOC_ThreeTime.AutoSize = true;
            label_DisOC_ThreeTime.Dock = DockStyle.Fill;
            label_DisOC_ThreeTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_DisOC_ThreeTime.ForeColor = SystemColors.ControlText;
            label_DisOC_ThreeTime.Location = new Point(3, 0);
            label_DisOC_ThreeTime.Name = "label_DisOC_ThreeTime";
            label_DisOC_ThreeTime.Size = new Size(193, 26);
            label_DisOC_ThreeTime.TabIndex = 3;
            label_DisOC_ThreeTime.Text = "放电过流三级延时";
            label_DisOC_ThreeTime.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_DisOC_ThreeTime
            //
            lbl_DisOC_ThreeTime.AutoSize = true;
            lbl_DisOC_ThreeTime.Dock = DockStyle.Fill;
            lbl_DisOC_ThreeTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_DisOC_ThreeTime.ForeColor = Color.Green;
            lbl_DisOC_ThreeTime.Location = new Point(202, 0);
            lbl_DisOC_ThreeTime.Name = "lbl_DisOC_ThreeTime";
            lbl_DisOC_ThreeTime.Size = new Size(73, 26);
            lbl_DisOC_ThreeTime.TabIndex = 3;
            lbl_DisOC_ThreeTime.Text = "2000";
            lbl_DisOC_ThreeTime.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tableLayoutPanel_UTC_Tip
            //
            tableLayoutPanel_UTC_Tip.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTC_Tip.ColumnCount = 5;
            tableLayoutPanel_UTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8f));
            tableLayoutPanel_UTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTC_Tip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17f));
            tableLayoutPanel_UTC_Tip.Controls.Add(label_ParamTip08, 0, 0);
            tableLayoutPanel_UTC_Tip.Location = new Point(0, 642);
            tableLayoutPanel_UTC_Tip.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTC_Tip.Name = "tableLayoutPanel_UTC_Tip";
            tableLayoutPanel_UTC_Tip.RowCount = 1;
            tableLayoutPanel_UTC_Tip.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTC_Tip.Size = new Size(499, 34);
            tableLayoutPanel_UTC_Tip.TabIndex = 7;
            //
            // label_ParamTip08
            //
            label_ParamTip08.AutoSize = true;
            tableLayoutPanel_UTC_Tip.SetColumnSpan(label_ParamTip08, 5);
            label_ParamTip08.Dock = DockStyle.Fill;
            label_ParamTip08.Font = new Font("微软雅黑", 12.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_ParamTip08.Location = new Point(3, 0);
            label_ParamTip08.Name = "label_ParamTip08";
            label_ParamTip08.Size = new Size(493, 34);
            label_ParamTip08.TabIndex = 0;
            label_ParamTip08.Text = "充电低温";
            label_ParamTip08.TextAlign = ContentAlignment.BottomCenter;
            label_ParamTip08.Click += label_ParamTip08_Click;
            //
            // tableLayoutPanel_UTC1
            //
            tableLayoutPanel_UTC1.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTC1.ColumnCount = 5;
            tableLayoutPanel_UTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_UTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_UTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTC1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTC1.Controls.Add(label_ChgUT_OneValue, 0, 0);
            tableLayoutPanel_UTC1.Controls.Add(lbl_ChgUT_OneValue, 1, 0);
            tableLayoutPanel_UTC1.Controls.Add(label81, 2, 0);
            tableLayoutPanel_UTC1.Controls.Add(Btn_Set_UTC1, 4, 0);
            tableLayoutPanel_UTC1.Controls.Add(tB_ChgUT_OneValue, 3, 0);
            tableLayoutPanel_UTC1.Location = new Point(0, 678);
            tableLayoutPanel_UTC1.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTC1.Name = "tableLayoutPanel_UTC1";
            tableLayoutPanel_UTC1.RowCount = 1;
            tableLayoutPanel_UTC1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTC1.Size = new Size(499, 26);
            tableLayoutPanel_UTC1.TabIndex = 8;
            //
            // label_ChgUT_OneValue
            //
            label_ChgUT_OneValue.AutoSize = true;
            label_ChgUT_OneValue.Dock = DockStyle.Fill;
            label_ChgUT_OneValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_ChgUT_OneValue.Location = new Point(3, 0);
            label_ChgUT_OneValue.Name = "label_ChgUT_OneValue";
            label_ChgUT_OneValue.Size = new Size(193, 26);
            label_ChgUT_OneValue.TabIndex = 6;
            label_ChgUT_OneValue.Text = "充电低温一级值";
            label_ChgUT_OneValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_ChgUT_OneValue
            //
            lbl_ChgUT_OneValue.AutoSize = true;
            lbl_ChgUT_OneValue.Dock = DockStyle.Fill;
            lbl_ChgUT_OneValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_ChgUT_OneValue.ForeColor = Color.Green;
            lbl_ChgUT_OneValue.Location = new Point(202, 0);
            lbl_ChgUT_OneValue.Name = "lbl_ChgUT_OneValue";
            lbl_ChgUT_OneValue.Size = new Size(73, 26);
            lbl_ChgUT_OneValue.TabIndex = 4;
            lbl_ChgUT_OneValue.Text = "57.6";
            lbl_ChgUT_OneValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label81
            //
            label81.AutoSize = true;
            label81.Dock = DockStyle.Fill;
            label81.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label81.Location = new Point(278, 0);
            label81.Margin = new Padding(0);
            label81.Name = "label81";
            label81.Size = new Size(44, 26);
            label81.TabIndex = 2;
            label81.Text = "℃";
            label81.TextAlign = ContentAlignment.MiddleCenter;
            //
            // Btn_Set_UTC1
            //
            Btn_Set_UTC1.BackColor = Color.Gold;
            Btn_Set_UTC1.Dock = DockStyle.Fill;
            Btn_Set_UTC1.FlatAppearance.BorderSize = 0;
            Btn_Set_UTC1.FlatStyle = FlatStyle.Flat;
            Btn_Set_UTC1.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_UTC1.Location = new Point(424, 2);
            Btn_Set_UTC1.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_UTC1.Name = "Btn_Set_UTC1";
            Btn_Set_UTC1.Size = new Size(72, 22);
            Btn_Set_UTC1.TabIndex = 0;
            Btn_Set_UTC1.Text = "设置";
            Btn_Set_UTC1.UseVisualStyleBackColor = false;
            Btn_Set_UTC1.Click += Btn_Set_UTC1_Click;
            //
            // tB_ChgUT_OneValue
            //
            tB_ChgUT_OneValue.BackColor = Color.MintCream;
            tB_ChgUT_OneValue.Dock = DockStyle.Fill;
            tB_ChgUT_OneValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_ChgUT_OneValue.Location = new Point(325, 2);
            tB_ChgUT_OneValue.Margin = new Padding(3, 2, 3, 2);
            tB_ChgUT_OneValue.Multiline = true;
            tB_ChgUT_OneValue.Name = "tB_ChgUT_OneValue";
            tB_ChgUT_OneValue.Size = new Size(93, 22);
            tB_ChgUT_OneValue.TabIndex = 5;
            //
            // tableLayoutPanel_UTC2
            //
            tableLayoutPanel_UTC2.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTC2.ColumnCount = 5;
            tableLayoutPanel_UTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_UTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_UTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTC2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTC2.Controls.Add(label_ChgUT_TwoValue, 0, 0);
            tableLayoutPanel_UTC2.Controls.Add(lbl_ChgUT_TwoValue, 1, 0);
            tableLayoutPanel_UTC2.Controls.Add(Btn_Set_UTC2, 4, 0);
            tableLayoutPanel_UTC2.Controls.Add(label82, 2, 0);
            tableLayoutPanel_UTC2.Controls.Add(tB_ChgUT_TwoValue, 3, 0);
            tableLayoutPanel_UTC2.Location = new Point(0, 706);
            tableLayoutPanel_UTC2.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTC2.Name = "tableLayoutPanel_UTC2";
            tableLayoutPanel_UTC2.RowCount = 1;
            tableLayoutPanel_UTC2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTC2.Size = new Size(499, 26);
            tableLayoutPanel_UTC2.TabIndex = 8;
            //
            // label_ChgUT_TwoValue
            //
            label_ChgUT_TwoValue.AutoSize = true;
            label_ChgUT_TwoValue.Dock = DockStyle.Fill;
            label_ChgUT_TwoValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_ChgUT_TwoValue.Location = new Point(3, 0);
            label_ChgUT_TwoValue.Name = "label_ChgUT_TwoValue";
            label_ChgUT_TwoValue.Size = new Size(193, 26);
            label_ChgUT_TwoValue.TabIndex = 6;
            label_ChgUT_TwoValue.Text = "充电低温二级值";
            label_ChgUT_TwoValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_ChgUT_TwoValue
            //
            lbl_ChgUT_TwoValue.AutoSize = true;
            lbl_ChgUT_TwoValue.Dock = DockStyle.Fill;
            lbl_ChgUT_TwoValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_ChgUT_TwoValue.ForeColor = Color.Green;
            lbl_ChgUT_TwoValue.Location = new Point(202, 0);
            lbl_ChgUT_TwoValue.Name = "lbl_ChgUT_TwoValue";
            lbl_ChgUT_TwoValue.Size = new Size(73, 26);
            lbl_ChgUT_TwoValue.TabIndex = 4;
            lbl_ChgUT_TwoValue.Text = "57.6";
            lbl_ChgUT_TwoValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // Btn_Set_UTC2
            //
            Btn_Set_UTC2.BackColor = Color.Gold;
            Btn_Set_UTC2.Dock = DockStyle.Fill;
            Btn_Set_UTC2.FlatAppearance.BorderSize = 0;
            Btn_Set_UTC2.FlatStyle = FlatStyle.Flat;
            Btn_Set_UTC2.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_UTC2.Location = new Point(424, 2);
            Btn_Set_UTC2.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_UTC2.Name = "Btn_Set_UTC2";
            Btn_Set_UTC2.Size = new Size(72, 22);
            Btn_Set_UTC2.TabIndex = 0;
            Btn_Set_UTC2.Text = "设置";
            Btn_Set_UTC2.UseVisualStyleBackColor = false;
            Btn_Set_UTC2.Click += Btn_Set_UTC2_Click;
            //
            // label82
            //
            label82.AutoSize = true;
            label82.Dock = DockStyle.Fill;
            label82.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label82.Location = new Point(278, 0);
            label82.Margin = new Padding(0);
            label82.Name = "label82";
            label82.Size = new Size(44, 26);
            label82.TabIndex = 2;
            label82.Text = "℃";
            label82.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tB_ChgUT_TwoValue
            //
            tB_ChgUT_TwoValue.BackColor = Color.MintCream;
            tB_ChgUT_TwoValue.Dock = DockStyle.Fill;
            tB_ChgUT_TwoValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_ChgUT_TwoValue.Location = new Point(325, 2);
            tB_ChgUT_TwoValue.Margin = new Padding(3, 2, 3, 2);
            tB_ChgUT_TwoValue.Multiline = true;
            tB_ChgUT_TwoValue.Name = "tB_ChgUT_TwoValue";
            tB_ChgUT_TwoValue.Size = new Size(93, 22);
            tB_ChgUT_TwoValue.TabIndex = 5;
            //
            // tableLayoutPanel_UTCT2
            //
            tableLayoutPanel_UTCT2.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTCT2.ColumnCount = 5;
            tableLayoutPanel_UTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_UTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_UTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTCT2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTCT2.Controls.Add(label_ChgUT_TwoTime, 0, 0);
            tableLayoutPanel_UTCT2.Controls.Add(Btn_Set_UTCT2, 4, 0);
            tableLayoutPanel_UTCT2.Controls.Add(lbl_ChgUT_TwoTime, 1, 0);
            tableLayoutPanel_UTCT2.Controls.Add(label83, 2, 0);
            tableLayoutPanel_UTCT2.Controls.Add(tB_ChgUT_TwoTime, 3, 0);
            tableLayoutPanel_UTCT2.Location = new Point(0, 734);
            tableLayoutPanel_UTCT2.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTCT2.Name = "tableLayoutPanel_UTCT2";
            tableLayoutPanel_UTCT2.RowCount = 1;
            tableLayoutPanel_UTCT2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTCT2.Size = new Size(499, 26);
            tableLayoutPanel_UTCT2.TabIndex = 8;
            //
            // label_ChgUT_TwoTime
            //
            label_ChgUT_TwoTime.AutoSize = true;
            label_ChgUT_TwoTime.Dock = DockStyle.Fill;
            label_ChgUT_TwoTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_ChgUT_TwoTime.Location = new Point(3, 0);
            label_ChgUT_TwoTime.Name = "label_ChgUT_TwoTime";
            label_ChgUT_TwoTime.Size = new Size(193, 26);
            label_ChgUT_TwoTime.TabIndex = 6;
            label_ChgUT_TwoTime.Text = "充电低温二级延时";
            label_ChgUT_TwoTime.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Btn_Set_UTCT2
            //
            Btn_Set_UTCT2.BackColor = Color.Gold;
            Btn_Set_UTCT2.Dock = DockStyle.Fill;
            Btn_Set_UTCT2.FlatAppearance.BorderSize = 0;
            Btn_Set_UTCT2.FlatStyle = FlatStyle.Flat;
            Btn_Set_UTCT2.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_UTCT2.Location = new Point(424, 2);
            Btn_Set_UTCT2.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_UTCT2.Name = "Btn_Set_UTCT2";
            Btn_Set_UTCT2.Size = new Size(72, 22);
            Btn_Set_UTCT2.TabIndex = 0;
            Btn_Set_UTCT2.Text = "设置";
            Btn_Set_UTCT2.UseVisualStyleBackColor = false;
            Btn_Set_UTCT2.Click += Btn_Set_UTCT2_Click;
            //
            // lbl_ChgUT_TwoTime
            //
            lbl_ChgUT_TwoTime.AutoSize = true;
            lbl_ChgUT_TwoTime.Dock = DockStyle.Fill;
            lbl_ChgUT_TwoTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_ChgUT_TwoTime.ForeColor = Color.Green;
            lbl_ChgUT_TwoTime.Location = new Point(202, 0);
            lbl_ChgUT_TwoTime.Name = "lbl_ChgUT_TwoTime";
            lbl_ChgUT_TwoTime.Size = new Size(73, 26);
            lbl_ChgUT_TwoTime.TabIndex = 4;
            lbl_ChgUT_TwoTime.Text = "57.6";
            lbl_ChgUT_TwoTime.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label83
            //
            label83.AutoSize = true;
            label83.Dock = DockStyle.Fill;
            label83.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label83.Location = new Point(278, 0);
            label83.Margin = new Padding(0);
            label83.Name = "label83";
            label83.Size = new Size(44, 26);
            label83.TabIndex = 2;
            label83.Text = "mS";
            label83.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tB_ChgUT_TwoTime
            //
            tB_ChgUT_TwoTime.BackColor = Color.MintCream;
            tB_ChgUT_TwoTime.Dock = DockStyle.Fill;
            tB_ChgUT_TwoTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_ChgUT_TwoTime.Location = new Point(325, 2);
            tB_ChgUT_TwoTime.Margin = new Padding(3, 2, 3, 2);
            tB_ChgUT_TwoTime.Multiline = true;
            tB_ChgUT_TwoTime.Name = "tB_ChgUT_TwoTime";
            tB_ChgUT_TwoTime.Size = new Size(93, 22);
            tB_ChgUT_TwoTime.TabIndex = 5;
            //
            // tableLayoutPanel_UTCR2
            //
            tableLayoutPanel_UTCR2.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTCR2.ColumnCount = 5;
            tableLayoutPanel_UTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_UTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_UTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTCR2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTCR2.Controls.Add(Btn_Set_UTCR2, 4, 0);
            tableLayoutPanel_UTCR2.Controls.Add(label_ChgUT_TwoRestoreValue, 0, 0);
            tableLayoutPanel_UTCR2.Controls.Add(label84, 2, 0);
            tableLayoutPanel_UTCR2.Controls.Add(tB_ChgUT_TwoRestoreValue, 3, 0);
            tableLayoutPanel_UTCR2.Controls.Add(lbl_ChgUT_TwoRestoreValue, 1, 0);
            tableLayoutPanel_UTCR2.Location = new Point(0, 762);
            tableLayoutPanel_UTCR2.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTCR2.Name = "tableLayoutPanel_UTCR2";
            tableLayoutPanel_UTCR2.RowCount = 1;
            tableLayoutPanel_UTCR2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTCR2.Size = new Size(499, 26);
            tableLayoutPanel_UTCR2.TabIndex = 8;
            //
            // Btn_Set_UTCR2
            //
            Btn_Set_UTCR2.BackColor = Color.Gold;
            Btn_Set_UTCR2.Dock = DockStyle.Fill;
            Btn_Set_UTCR2.FlatAppearance.BorderSize = 0;
            Btn_Set_UTCR2.FlatStyle = FlatStyle.Flat;
            Btn_Set_UTCR2.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_UTCR2.Location = new Point(424, 2);
            Btn_Set_UTCR2.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_UTCR2.Name = "Btn_Set_UTCR2";
            Btn_Set_UTCR2.Size = new Size(72, 22);
            Btn_Set_UTCR2.TabIndex = 0;
            Btn_Set_UTCR2.Text = "设置";
            Btn_Set_UTCR2.UseVisualStyleBackColor = false;
            Btn_Set_UTCR2.Click += Btn_Set_UTCR2_Click;
            //
            // label_ChgUT_TwoRestoreValue
            //
            label_ChgUT_TwoRestoreValue.AutoSize = true;
            label_ChgUT_TwoRestoreValue.Dock = DockStyle.Fill;
            label_ChgUT_TwoRestoreValue.Font = new Font("微软雅黑", 9F);
            label_ChgUT_TwoRestoreValue.Location = new Point(3, 0);
            label_ChgUT_TwoRestoreValue.Name = "label_ChgUT_TwoRestoreValue";
            label_ChgUT_TwoRestoreValue.Size = new Size(193, 26);
            label_ChgUT_TwoRestoreValue.TabIndex = 6;
            label_ChgUT_TwoRestoreValue.Text = "充电低温二级恢复值";
            label_ChgUT_TwoRestoreValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label84
            //
            label84.AutoSize = true;
            label84.Dock = DockStyle.Fill;
            label84.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label84.Location = new Point(278, 0);
            label84.Margin = new Padding(0);
            label84.Name = "label84";
            label84.Size = new Size(44, 26);
            label84.TabIndex = 2;
            label84.Text = "℃";
            label84.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tB_ChgUT_TwoRestoreValue
            //
            tB_ChgUT_TwoRestoreValue.BackColor = Color.MintCream;
            tB_ChgUT_TwoRestoreValue.Dock = DockStyle.Fill;
            tB_ChgUT_TwoRestoreValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_ChgUT_TwoRestoreValue.Location = new Point(325, 2);
            tB_ChgUT_TwoRestoreValue.Margin = new Padding(3, 2, 3, 2);
            tB_ChgUT_TwoRestoreValue.Multiline = true;
            tB_ChgUT_TwoRestoreValue.Name = "tB_ChgUT_TwoRestoreValue";
            tB_ChgUT_TwoRestoreValue.Size = new Size(93, 22);
            tB_ChgUT_TwoRestoreValue.TabIndex = 5;
            //
            // lbl_ChgUT_TwoRestoreValue
            //
            lbl_ChgUT_TwoRestoreValue.AutoSize = true;
            lbl_ChgUT_TwoRestoreValue.Dock = DockStyle.Fill;
            lbl_ChgUT_TwoRestoreValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_ChgUT_TwoRestoreValue.ForeColor = Color.Green;
            lbl_ChgUT_TwoRestoreValue.Location = new Point(202, 0);
            lbl_ChgUT_TwoRestoreValue.Name = "lbl_ChgUT_TwoRestoreValue";
            lbl_ChgUT_TwoRestoreValue.Size = new Size(73, 26);
            lbl_ChgUT_TwoRestoreValue.TabIndex = 4;
            lbl_ChgUT_TwoRestoreValue.Text = "2000";
            lbl_ChgUT_TwoRestoreValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tableLayoutPanel_UTC3
            //
            tableLayoutPanel_UTC3.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTC3.ColumnCount = 5;
            tableLayoutPanel_UTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_UTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_UTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTC3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTC3.Controls.Add(Btn_Set_UTC3, 4, 0);
            tableLayoutPanel_UTC3.Controls.Add(tB_ChgUT_ThreeValue, 3, 0);
            tableLayoutPanel_UTC3.Controls.Add(label2, 2, 0);
            tableLayoutPanel_UTC3.Controls.Add(label_ChgUT_ThreeValue, 0, 0);
            tableLayoutPanel_UTC3.Controls.Add(lbl_ChgUT_ThreeValue, 1, 0);
            tableLayoutPanel_UTC3.Location = new Point(0, 790);
            tableLayoutPanel_UTC3.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTC3.Name = "tableLayoutPanel_UTC3";
            tableLayoutPanel_UTC3.RowCount = 1;
            tableLayoutPanel_UTC3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTC3.Size = new Size(499, 26);
            tableLayoutPanel_UTC3.TabIndex = 13;
            //
            // Btn_Set_UTC3
            //
            Btn_Set_UTC3.BackColor = Color.Gold;
            Btn_Set_UTC3.Dock = DockStyle.Fill;
            Btn_Set_UTC3.FlatAppearance.BorderSize = 0;
            Btn_Set_UTC3.FlatStyle = FlatStyle.Flat;
            Btn_Set_UTC3.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_UTC3.Location = new Point(424, 2);
            Btn_Set_UTC3.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_UTC3.Name = "Btn_Set_UTC3";
            Btn_Set_UTC3.Size = new Size(72, 22);
            Btn_Set_UTC3.TabIndex = 1;
            Btn_Set_UTC3.Text = "设置";
            Btn_Set_UTC3.UseVisualStyleBackColor = false;
            Btn_Set_UTC3.Click += Btn_Set_UTC3_Click;
            //
            // tB_ChgUT_ThreeValue
            //
            tB_ChgUT_ThreeValue.BackColor = Color.MintCream;
            tB_ChgUT_ThreeValue.Dock = DockStyle.Fill;
            tB_ChgUT_ThreeValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_ChgUT_ThreeValue.Location = new Point(325, 2);
            tB_ChgUT_ThreeValue.Margin = new Padding(3, 2, 3, 2);
            tB_ChgUT_ThreeValue.Multiline = true;
            tB_ChgUT_ThreeValue.Name = "tB_ChgUT_ThreeValue";
            tB_ChgUT_ThreeValue.Size = new Size(93, 22);
            tB_ChgUT_ThreeValue.TabIndex = 6;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new Point(278, 0);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(44, 26);
            label2.TabIndex = 2;
            label2.Text = "℃";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_ChgUT_ThreeValue
            //
            label_ChgUT_ThreeValue.AutoSize = true;
            label_ChgUT_ThreeValue.Dock = DockStyle.Fill;
            label_ChgUT_ThreeValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_ChgUT_ThreeValue.Location = new Point(3, 0);
            label_ChgUT_ThreeValue.Name = "label_ChgUT_ThreeValue";
            label_ChgUT_ThreeValue.Size = new Size(193, 26);
            label_ChgUT_ThreeValue.TabIndex = 6;
            label_ChgUT_ThreeValue.Text = "充电低温三级值";
            label_ChgUT_ThreeValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lbl_ChgUT_ThreeValue
            //
            lbl_ChgUT_ThreeValue.AutoSize = true;
            lbl_ChgUT_ThreeValue.Dock = DockStyle.Fill;
            lbl_ChgUT_ThreeValue.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl_ChgUT_ThreeValue.ForeColor = Color.Green;
            lbl_ChgUT_ThreeValue.Location = new Point(202, 0);
            lbl_ChgUT_ThreeValue.Name = "lbl_ChgUT_ThreeValue";
            lbl_ChgUT_ThreeValue.Size = new Size(73, 26);
            lbl_ChgUT_ThreeValue.TabIndex = 6;
            lbl_ChgUT_ThreeValue.Text = "55";
            lbl_ChgUT_ThreeValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tableLayoutPanel_UTCT3
            //
            tableLayoutPanel_UTCT3.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            tableLayoutPanel_UTCT3.ColumnCount = 5;
            tableLayoutPanel_UTCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            tableLayoutPanel_UTCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            tableLayoutPanel_UTCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel_UTCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tableLayoutPanel_UTCT3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel_UTCT3.Controls.Add(Btn_Set_UTCT3, 4, 0);
            tableLayoutPanel_UTCT3.Controls.Add(tB_ChgUT_ThreeTime, 3, 0);
            tableLayoutPanel_UTCT3.Controls.Add(label1, 2, 0);
            tableLayoutPanel_UTCT3.Controls.Add(label_ChgUT_ThreeTime, 0, 0);
            tableLayoutPanel_UTCT3.Controls.Add(lbl_ChgUT_ThreeTime, 1, 0);
            tableLayoutPanel_UTCT3.Location = new Point(0, 818);
            tableLayoutPanel_UTCT3.Margin = new Padding(0, 2, 0, 0);
            tableLayoutPanel_UTCT3.Name = "tableLayoutPanel_UTCT3";
            tableLayoutPanel_UTCT3.RowCount = 1;
            tableLayoutPanel_UTCT3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel_UTCT3.Size = new Size(499, 26);
            tableLayoutPanel_UTCT3.TabIndex = 14;
            //
            // Btn_Set_UTCT3
            //
            Btn_Set_UTCT3.BackColor = Color.Gold;
            Btn_Set_UTCT3.Dock = DockStyle.Fill;
            Btn_Set_UTCT3.FlatAppearance.BorderSize = 0;
            Btn_Set_UTCT3.FlatStyle = FlatStyle.Flat;
            Btn_Set_UTCT3.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Btn_Set_UTCT3.Location = new Point(424, 2);
            Btn_Set_UTCT3.Margin = new Padding(3, 2, 3, 2);
            Btn_Set_UTCT3.Name = "Btn_Set_UTCT3";
            Btn_Set_UTCT3.Size = new Size(72, 22);
            Btn_Set_UTCT3.TabIndex = 1;
            Btn_Set_UTCT3.Text = "设置";
            Btn_Set_UTCT3.UseVisualStyleBackColor = false;
            Btn_Set_UTCT3.Click += Btn_Set_UTCT3_Click;
            //
            // tB_ChgUT_ThreeTime
            //
            tB_ChgUT_ThreeTime.BackColor = Color.MintCream;
            tB_ChgUT_ThreeTime.Dock = DockStyle.Fill;
            tB_ChgUT_ThreeTime.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tB_ChgUT_ThreeTime.Location = new Point(325, 2);
            tB_ChgUT_ThreeTime.Margin = new Padding(3, 2, 3, 2);
            tB_ChgUT_ThreeTime.Multiline = true;
            tB_ChgUT_ThreeTime.Name = "tB_ChgUT_ThreeTime";
            tB_ChgUT_ThreeTime.Size = new Size(93, 22);
            tB_ChgUT_ThreeTime.TabIndex = 6;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label1.Location = new Point(278, 0);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(44, 26);
            label1.TabIndex = 2;
            label1.Text = "mS";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_ChgUT_ThreeTime
            //
            label_ChgUT_ThreeTime.AutoSize = true;
            label_ChgUT_ThreeTime.Dock = DockStyle.Fill;
            #endregion
        }
    }
}
