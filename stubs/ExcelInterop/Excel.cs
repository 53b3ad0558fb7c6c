// Stand-in for Microsoft.Office.Interop.Excel (Excel driven through COM): an in-memory workbook
// whose SaveAs writes each sheet as tab-separated text ("[sheet]" line, then rows).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();
        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }
        public Workbook ActiveWorkbook { get { return workbooks.Last; } }
        public void Quit() { }
    }

    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();
        internal Workbook Last { get { return books.Count > 0 ? books[books.Count - 1] : null; } }
        public Workbook Add(object template)
        {
            Workbook b = new Workbook();
            books.Add(b);
            return b;
        }
    }

    public class Workbook
    {
        private readonly Sheets sheets = new Sheets();
        public Workbook()
        {
            for (int i = 1; i <= 3; i++) sheets.Add(null, null, null, null).Name = "Sheet" + i;
        }
        public Sheets Worksheets { get { return sheets; } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Worksheet ws in sheets.All) ws.Write(sb);
            File.WriteAllText(Filename.ToString(), sb.ToString(), Encoding.UTF8);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet>();
        internal IEnumerable<Worksheet> All { get { return list; } }

        /// <summary>Adds a sheet in front (as Excel does with no Before/After).</summary>
        public Worksheet Add(object Before, object After, object Count, object Type)
        {
            Worksheet ws = new Worksheet(this);
            list.Insert(0, ws);
            return ws;
        }

        public object get_Item(object index) { return list[Convert.ToInt32(index) - 1]; }
        internal void Remove(Worksheet ws) { list.Remove(ws); }
    }

    public class Worksheet
    {
        private readonly Sheets owner;
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> cells = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal Worksheet(Sheets owner) { this.owner = owner; Cells = new CellIndexer(this); }
        public string Name { get; set; }
        public CellIndexer Cells { get; private set; }
        public void Delete() { owner.Remove(this); }

        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            Range.Parse(Cell1.ToString(), out r1, out c1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing) { r2 = r1; c2 = c1; }
            else Range.Parse(Cell2.ToString(), out r2, out c2);
            return new Range(this, r1, c1, r2, c2);
        }

        internal void Set(int r, int c, object v)
        {
            if (!cells.ContainsKey(r)) cells[r] = new SortedDictionary<int, object>();
            cells[r][c] = v;
        }

        internal void Write(StringBuilder sb)
        {
            sb.Append('[').Append(Name).Append("]\r\n");
            foreach (var row in cells)
            {
                int col = 1;
                foreach (var cell in row.Value)
                {
                    while (col < cell.Key) { sb.Append('\t'); col++; }
                    sb.Append(cell.Value);
                }
                sb.Append("\r\n");
            }
        }
    }

    public class CellIndexer
    {
        private readonly Worksheet ws;
        internal CellIndexer(Worksheet ws) { this.ws = ws; }
        public object this[object row, object col]
        {
            get { return null; }
            set { ws.Set(Convert.ToInt32(row), Convert.ToInt32(col), value); }
        }
    }

    public class Range
    {
        private readonly Worksheet ws;
        private readonly int r1, c1, r2, c2;
        internal Range(Worksheet ws, int r1, int c1, int r2, int c2) { this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }

        /// <summary>Setting a 2-D array fills the range from its top-left cell.</summary>
        public object Value2
        {
            get { return null; }
            set
            {
                object[,] a = value as object[,];
                if (a == null) { ws.Set(r1, c1, value); return; }
                for (int i = 0; i <= r2 - r1 && i < a.GetLength(0); i++)
                    for (int j = 0; j <= c2 - c1 && j < a.GetLength(1); j++)
                        ws.Set(r1 + i, c1 + j, a[i, j]);
            }
        }

        /// <summary>"B12" -> row 12, column 2.</summary>
        internal static void Parse(string a1, out int row, out int col)
        {
            col = 0; int i = 0;
            a1 = a1.ToUpperInvariant();
            while (i < a1.Length && char.IsLetter(a1[i])) col = col * 26 + (a1[i++] - 'A' + 1);
            row = i < a1.Length ? int.Parse(a1.Substring(i)) : 1;
        }
    }
}
