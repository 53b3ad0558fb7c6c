namespace BMSTool.UI
{
    public partial class TTE_AIO_RunTestClass
    {
        /// <summary>
        /// Adds the value read (and msg, if any) to the log copy of the case's #check line equal to checkLine;
        /// jointLogStr later prints the lines. Lines not found are left as they are.
        /// </summary>
        string[] creatLogString(string[] logLines, string checkLine, decimal actual, string msg)
        {
            if (logLines == null || checkLine == null) return logLines;
            for (int i = 0; i < logLines.Length; i++)
            {
                if (logLines[i] != null && logLines[i].Trim() == checkLine.Trim())
                {
                    logLines[i] += "    实际值(actual)=" + actual + (msg == null ? "" : "    " + msg.TrimEnd('\r', '\n'));
                    break;
                }
            }
            return logLines;
        }
    }
}
