using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PCMaster.Common
{
    // Parameter pack file ("key:value" lines collected from the pages) and the Modbus CRC.
    public static partial class FileDialog
    {
        private const string Filter = "Parameter File(*.txt)|*.txt|All File(*.*)|*.*";

        // Never null: the pages split it right after a load.
        public static string strPackFile = string.Empty;

        public static void WriteParamToPackFile(string text)
        {
            strPackFile += text;
        }

        // Asks for a file and writes strPackFile into it.
        public static void SaveFileDialog()
        {
            using (System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog())
            {
                dlg.Filter = Filter;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                    File.WriteAllText(dlg.FileName, strPackFile ?? string.Empty, Encoding.UTF8);
            }
        }

        // Asks for a file and reads it whole into strPackFile ("" when cancelled).
        public static void LoadFileDialog()
        {
            strPackFile = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Filter;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                    strPackFile = File.ReadAllText(dlg.FileName, Encoding.UTF8);
            }
        }

        // CRC-16/MODBUS (init 0xFFFF, reflected poly 0xA001) of buf[0..len), returned low byte first.
        public static byte[] ToModbus(byte[] buf, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }
    }
}
