/*
 * Reads the numbered boot-device entries for the current language from a boot ini file and splits
 * each entry on '#'. The entries become either a name-to-DEVICE_INFO dictionary or a combo box
 * with parallel arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace BMSTool
{
    /// <summary>
    /// SAVE_LOAD under the name the pages use, plus the boot-device list of levelboot.ini/clientLevelboot.ini:
    /// entries "deviceType&lt;G.LANG&gt;&lt;i&gt;=&lt;Name&gt;LV&lt;level&gt;#&lt;type&gt;#&lt;tunnel 1|0&gt;#&lt;std|ext&gt;", i = 0, 1, ...
    /// </summary>
    public class SL : SAVE_LOAD
    {
        /// <summary>
        /// Reads keys i = 0, 1, ... and stops at the first value with fewer than four '#' fields,
        /// so a gap in the numbering ends the list.
        /// </summary>
        static List<string[]> load_deviceEntries(string fp)
        {
            List<string[]> list = new List<string[]>();
            for (int i = 0; ; i++)
            {
                string[] f = load_string("deviceType" + G.LANG[G.LANG_ID] + i, fp).Split('#');
                if (f.Length < 4) break;
                list.Add(f);
            }
            return list;
        }

        /// <summary>
        /// Example: "BMULV2#3#1#ext" gives level 2, type 3, tunnel on and frame format 1; a name
        /// without "LV" gives level 0. Convert.ToByte throws on fields that are not numbers.
        /// </summary>
        static DEVICE_INFO to_deviceInfo(string[] f)
        {
            DEVICE_INFO info = new DEVICE_INFO();
            int lv = f[0].LastIndexOf("LV");
            info.level = lv >= 0 ? Convert.ToByte(f[0].Substring(lv + 2)) : (byte)0;
            info.type = Convert.ToByte(f[1]);
            info.isTunnel = f[2].Trim() == "1";
            info.frameFomat = (byte)(f[3].Trim() == "ext" ? 1 : 0);
            return info;
        }

        public static Dictionary<string, DEVICE_INFO> load_bootDeviceInfo(string fp)
        {
            Dictionary<string, DEVICE_INFO> dict = new Dictionary<string, DEVICE_INFO>();
            foreach (string[] f in load_deviceEntries(fp))
            {
                int lv = f[0].LastIndexOf("LV");
                // The key is the name before its last "LV"; a repeated name keeps the last entry.
                dict[lv >= 0 ? f[0].Substring(0, lv) : f[0]] = to_deviceInfo(f);
            }
            return dict;
        }

        /// <summary>Fills the combo box with "NameLVn" items and the parallel broadcast-type, tunnel and frame-format arrays.</summary>
        public static Int32 load_ctrl(ComboBox obj, ref byte[] broadcastType, ref bool[] tunnelFlag, ref byte[] frameFomat, string fp)
        {
            // The arrays are replaced at the entry count, so index i in each array matches combo
            // item i.
            List<string[]> entries = load_deviceEntries(fp);
            broadcastType = new byte[entries.Count];
            tunnelFlag = new bool[entries.Count];
            frameFomat = new byte[entries.Count];
            obj.Items.Clear();
            for (int i = 0; i < entries.Count; i++)
            {
                DEVICE_INFO info = to_deviceInfo(entries[i]);
                // The item keeps the full trimmed "NameLVn" text.
                obj.Items.Add(entries[i][0].Trim());
                broadcastType[i] = info.type;
                tunnelFlag[i] = info.isTunnel;
                frameFomat[i] = info.frameFomat;
            }
            return entries.Count;
        }
    }
}
