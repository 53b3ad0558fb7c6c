using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Row builder shared by the page forms (data monitor, balance, more, admin, engineering, OCV,
    /// set guide). A row is a caption label "label_Key", a value label "lbl_Key" and, for settable
    /// items, a text box "tB_Key" and a button "Btn_Key", laid out in one TableLayoutPanel row as
    /// on the parameter and product pages. texts[i, 0] is the key, [i, 1] the Chinese and [i, 2]
    /// the English caption.
    /// </summary>
    internal static class PageRows
    {
        public const int RowHeight = 32;
        public static readonly Font RowFont = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);

        public static bool English
        {
            get { return Properties.Settings.Default.DefaultLanguage == "en-US"; }
        }

        public static TableLayoutPanel NewTable(string name, params float[] columnPercent)
        {
            var t = new TableLayoutPanel();
            t.Name = name;
            t.Dock = DockStyle.Top;
            t.AutoSize = true;
            t.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            t.BackColor = Color.White;
            t.ColumnCount = columnPercent.Length;
            foreach (float p in columnPercent)
                t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, p));
            return t;
        }

        public static Label NewLabel(string name, string text)
        {
            return new Label { Name = name, Text = text, Dock = DockStyle.Fill, Font = RowFont, TextAlign = ContentAlignment.MiddleLeft, AutoSize = false };
        }

        public static Button NewButton(string name, EventHandler click)
        {
            var b = new Button { Name = name, Dock = DockStyle.Fill, Font = RowFont, BackColor = Color.Gold, UseVisualStyleBackColor = false, Margin = new Padding(1), Padding = new Padding(0) };
            if (click != null)
                b.Click += click;
            return b;
        }

        /// <summary>
        /// Adds one row per key of texts[from..to) to t. Value labels go into values; when click is
        /// given, each row also gets a text box (into inputs) and a button calling click.
        /// </summary>
        public static void AddRows(TableLayoutPanel t, string[,] texts, int from, int to, Dictionary<string, Label> values,
            Dictionary<string, TextBox> inputs, EventHandler click)
        {
            t.SuspendLayout();
            for (int i = from; i < to; i++)
            {
                string key = texts[i, 0];
                int row = t.RowCount;
                t.RowCount = row + 1;
                t.RowStyles.Add(new RowStyle(SizeType.Absolute, RowHeight));
                t.Controls.Add(NewLabel("label_" + key, texts[i, 1]), 0, row);
                var value = NewLabel("lbl_" + key, string.Empty);
                values[key] = value;
                t.Controls.Add(value, 1, row);
                if (click != null)
                {
                    var tb = new TextBox { Name = "tB_" + key, Dock = DockStyle.Fill, Font = RowFont, Tag = key };
                    inputs[key] = tb;
                    t.Controls.Add(tb, 2, row);
                    var b = NewButton("Btn_" + key, click);
                    b.Tag = key;
                    t.Controls.Add(b, 3, row);
                }
            }
            t.ResumeLayout();
        }

        /// <summary>Sets every "label_Key" caption under root to the text of the current language.</summary>
        public static void SetCaptions(Control root, string[,] texts)
        {
            int col = English ? 2 : 1;
            for (int i = 0; i < texts.GetLength(0); i++)
            {
                Control[] found = root.Controls.Find("label_" + texts[i, 0], true);
                if (found.Length > 0)
                    found[0].Text = texts[i, col];
            }
        }

        /// <summary>1 = success (green), 0 = failure (red), anything else = timeout (gray), as ShowSetDataAck.</summary>
        public static void Ack(ushort wParam, Button btn)
        {
            if (btn == null)
                return;
            if (wParam == 1)
                btn.BackColor = Color.Green;
            else if (wParam == 0)
                btn.BackColor = Color.Red;
            else
                btn.BackColor = Color.Gray;
        }

        public static string T(string zh, string en)
        {
            return English ? en : zh;
        }
    }
}
