/*
 * Writes CSV logs and reads CSV files back. LOG creates a time-stamped file in G.LOG_DIR, writes
 * the header, and opens one append writer on first use until Close_LogFile. CsvClass loads a CSV
 * file into a DataTable, with the first line giving the columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace BMSTool
{
    /// <summary>CSV log file in G.LOG_DIR, named after its creation time.</summary>
    public class LOG
    {
        private string path;
        private StreamWriter writer;

        public string Create_LogFile(List<string> header)
        {
            if (!Directory.Exists(G.LOG_DIR))
                Directory.CreateDirectory(G.LOG_DIR);
            // Milliseconds in the name keep files created in the same second apart.
            path = G.LOG_DIR + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".csv";
            Log_One(header, true);
            return path;
        }

        public void Log_One(List<string> row, bool flush)
        {
            // Rows sent before Create_LogFile are dropped.
            if (path == null) return;
            if (writer == null)
                writer = new StreamWriter(path, true, Encoding.Default);
            // The fields are not quoted, so commas inside a value become spaces to keep the
            // columns aligned; null becomes an empty field.
            writer.WriteLine(string.Join(",", row.ConvertAll(s => s == null ? "" : s.Replace(",", " "))));
            if (flush) writer.Flush();
        }

        public void Log_One_Real_Time(List<string> row, bool flush)
        {
            Log_One(row, flush);
        }

        public void Close_LogFile()
        {
            if (writer != null)
                writer.Dispose();
            writer = null;
        }
    }

    public class CsvClass
    {
        /// <summary>First line gives the column names, each further line a row.</summary>
        public static DataTable ReadFromCsvFile(string path)
        {
            DataTable dt = new DataTable();
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            if (lines.Length == 0) return dt;
            foreach (string h in lines[0].Split(','))
                dt.Columns.Add(dt.Columns.Contains(h) || h == "" ? "Column" + dt.Columns.Count : h);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "") continue;
                string[] f = lines[i].Split(',');
                DataRow r = dt.NewRow();
                // Fields beyond the header's column count are dropped, and short rows leave the
                // rest empty.
                for (int c = 0; c < f.Length && c < dt.Columns.Count; c++)
                    r[c] = f[c];
                dt.Rows.Add(r);
            }
            return dt;
        }
    }

    public class LANG_GLOBAL
    {
        public static int LANG_ID { get { return G.LANG_ID; } }
    }
}
