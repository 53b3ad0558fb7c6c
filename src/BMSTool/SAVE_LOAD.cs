/*
 * Saves the state of WPF check boxes, radio buttons, text boxes and combo boxes to a plain
 * key=value text file and restores it, using each control's Name as the key. Every save reads the
 * whole file into a dictionary, sets one key and rewrites the file, so saving several controls
 * reads and writes the file once per control. Loading takes the first line whose trimmed key
 * matches, or "" when the file or key is missing. Multi-line text is stored with '#' between
 * lines, and version boxes are stored as one numeric key per part.
 */
using System;
using WinCtrl = System.Windows.Controls;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;


namespace BMSTool
{
    public class SAVE_LOAD
    {
        /// <summary>
        /// Loading treats only the exact text "1" as checked; "0", any other text or a missing key
        /// all leave the box unchecked.
        /// </summary>
        const string TRUE = "1";
        const string FALSE = "0";

        public static bool save_ctrl(WinCtrl.CheckBox obj, string fp)
        {
            // If IsChecked is null (the indeterminate state of a three-state box), the cast to
            // bool throws InvalidOperationException before anything is saved.
            bool isChecked = (bool)obj.IsChecked;
            string tvalue = isChecked ? TRUE : FALSE;
            save_string(obj.Name, tvalue, fp);
            return isChecked;
        }
        public static bool save_ctrl(WinCtrl.RadioButton obj, string fp)
        {
            bool isChecked = (bool)obj.IsChecked;
            string tvalue = isChecked ? TRUE : FALSE;
            save_string(obj.Name, tvalue, fp);
            return isChecked;
        }

        public static string save_ctrl(WinCtrl.TextBox obj, string fp)
        {
            string tvalue = obj.Text.Trim();
            // Blank lines are dropped and the rest are joined with '#', so "a\r\n\r\nb" is stored
            // as a#b. Text that already contains '#' reloads as extra lines.
            string[] tarray = tvalue.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            tvalue = "";
            for (int i = 0; i < tarray.Length; ++i)
            {
                if (i > 0) tvalue += "#";
                tvalue += tarray[i];
            }
            save_string(obj.Name, tvalue, fp);
            return tvalue;
        }

        public static string save_ctrl_version(WinCtrl.TextBox obj, string fp)
        {
            string tvalue = obj.Text.Trim();
            string[] tarray = tvalue.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // This overwrites the line split above, so only '-' separates parts. "01-02-03-04"
            // saves MasterProjectNum=1, MasterSoftObjVersion=2 and so on, with leading zeros
            // removed by UInt32.Parse.
            tarray = tvalue.Split(new String[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            tvalue = "";
            if (obj.Name == "tb_MasterSoftVersion")
            {

                for (int i = 0; i < tarray.Length; ++i)
                {
                    if (i > 0) tvalue += "#";
                    tvalue += tarray[i];
                }

                // Each part is parsed and saved in turn, so a part that is missing or not a number
                // throws after the earlier parts are already written to the file.
                save_string("MasterProjectNum", UInt32.Parse(tarray[0]).ToString(), fp);
                save_string("MasterSoftObjVersion", UInt32.Parse(tarray[1]).ToString(), fp);
                save_string("MasterSoftSubVersion", UInt32.Parse(tarray[2]).ToString(), fp);
                save_string("MasterSoftCorVersion", UInt32.Parse(tarray[3]).ToString(), fp);
            }
            else if (obj.Name == "tb_MasterHardVersion")
            {
                for (int i = 0; i < tarray.Length; ++i)
                {
                    if (i > 0) tvalue += "#";
                    tvalue += tarray[i];
                }
                save_string("MasterHardObjVersion", UInt32.Parse(tarray[0]).ToString(), fp);
                save_string("MasterHardSubVersion", UInt32.Parse(tarray[1]).ToString(), fp);
            }
            else if (obj.Name == "tb_MasterBootVersion")
            {
                for (int i = 0; i < tarray.Length; ++i)
                {
                    if (i > 0) tvalue += "#";
                    tvalue += tarray[i];
                }
                save_string("MasterBootObjVersion", UInt32.Parse(tarray[0]).ToString(), fp);
                save_string("MasterBootSubVersion", UInt32.Parse(tarray[1]).ToString(), fp);
                save_string("MasterBootCorVersion", UInt32.Parse(tarray[2]).ToString(), fp);
            }
            // For any other control name, nothing is written and "" is returned.
            return tvalue;
        }

        public static Int32 save_ctrl(WinCtrl.ComboBox obj, string fp)
        {
            int tvalue = obj.SelectedIndex;
            save_string(obj.Name, tvalue.ToString(), fp);
            return tvalue;
        }

        public static void save_string(string key, string value, string fp)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (File.Exists(fp))
            {
                String[] lines = File.ReadAllLines(fp);
                for (int i = 0; i < lines.Length; ++i)
                {
                    if (lines[i].Trim() != "")
                    {
                        // A line yields at most one key and value: "key=" keeps the key with an
                        // empty value, and "a=b=c" splits into three parts and is dropped. Keys
                        // are not trimmed here, unlike in load_string, and a repeated key keeps
                        // its last value.
                        String[] stemp = lines[i].Split(new Char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (stemp.Length == 2)
                        {
                            dict[stemp[0]] = stemp[1];
                        }
                        else if (stemp.Length == 1)
                        {
                            dict[stemp[0]] = "";
                        }
                    }
                }
            }
            dict[key] = value;

            string ts = "";
            // Lines are written in Dictionary enumeration order, which the type does not promise
            // to match the original file order.
            foreach (var de in dict)
            {
                ts += de.Key + "=" + de.Value + "\r\n";
            }
            File.WriteAllText(fp, ts);
        }

        public static bool load_ctrl(WinCtrl.CheckBox obj, string fp)
        {
            bool isChecked = false;
            string tvalue = load_string(obj.Name, fp);
            if (tvalue == TRUE)
            {
                isChecked = true;
            }
            obj.IsChecked = isChecked;
            return isChecked;
        }

        public static bool load_ctrl(WinCtrl.RadioButton obj, string fp)
        {
            bool isChecked = false;
            string tvalue = load_string(obj.Name, fp);
            if (tvalue == TRUE)
            {
                isChecked = true;
            }
            obj.IsChecked = isChecked;
            return isChecked;
        }

        public static String[] load_ctrl(WinCtrl.TextBox obj, string fp)
        {
            string tvalue = load_string(obj.Name, fp);
            // Reverses the '#' joining, so "a#b" becomes "a" and "b" on separate lines, and the
            // final Trim removes the trailing line break. The returned pieces are not trimmed.
            String[] tarray = tvalue.Split(new Char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            tvalue = "";
            for (int i = 0; i < tarray.Length; ++i)
            {
                tvalue += tarray[i].Trim() + "\r\n";
            }
            obj.Text = tvalue.Trim();
            return tarray;
        }

        public static string[] load_ctrl_version(WinCtrl.TextBox obj, string fp)
        {
            // Slots not filled below stay "", so splitting them gives empty arrays.
            String[] tarray = new String[] { "", "", "", "" }; ;
            if (obj.Name == "tb_MasterSoftVersion")
            {
                tarray[0] = load_string("MasterProjectNum", fp);
                tarray[1] = load_string("MasterSoftObjVersion", fp);
                tarray[2] = load_string("MasterSoftSubVersion", fp);
                tarray[3] = load_string("MasterSoftCorVersion", fp);
            }
            else if (obj.Name == "tb_MasterHardVersion")
            {
                tarray[0] = load_string("MasterHardObjVersion", fp);
                tarray[1] = load_string("MasterHardSubVersion", fp);
            }
            else if (obj.Name == "tb_MasterBootVersion")
            {
                tarray[0] = load_string("MasterBootObjVersion", fp);
                tarray[1] = load_string("MasterBootSubVersion", fp);
                tarray[2] = load_string("MasterBootCorVersion", fp);
            }

            String[] tarray1 = tarray[0].Split(new Char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            String[] tarray2 = tarray[1].Split(new Char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            String[] tarray3 = tarray[2].Split(new Char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            String[] tarray4 = tarray[3].Split(new Char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

            String t1 = "";
            String t2 = "";
            String t3 = "";
            String t4 = "";
            int i;
            for (i = 0; i < tarray1.Length; ++i)
            {
                t1 += tarray1[i].Trim() + "\r\n";
            }
            for (i = 0; i < tarray2.Length; ++i)
            {
                t2 += tarray2[i].Trim() + "\r\n";
            }
            for (i = 0; i < tarray3.Length; ++i)
            {
                t3 += tarray3[i].Trim() + "\r\n";
            }
            for (i = 0; i < tarray4.Length; ++i)
            {
                t4 += tarray4[i].Trim() + "\r\n";
            }
            if (obj.Name == "tb_MasterSoftVersion")
            {
                // PadLeft restores the two-digit form lost on saving, so stored values 1, 2, 3 and
                // 4 show as 01-02-03-04 and a missing key shows as 00. Values of two or more
                // digits are not padded.
                obj.Text = t1.Trim().PadLeft(2, '0') + "-" + t2.Trim().PadLeft(2, '0') + "-" + t3.Trim().PadLeft(2, '0') + "-" + t4.Trim().PadLeft(2, '0');
            }
            else if (obj.Name == "tb_MasterHardVersion")
            {
                obj.Text = t1.Trim().PadLeft(2, '0') + "-" + t2.Trim().PadLeft(2, '0');
            }
            else if (obj.Name == "tb_MasterBootVersion")
            {
                obj.Text = t1.Trim().PadLeft(2, '0') + "-" + t2.Trim().PadLeft(2, '0') + "-" + t3.Trim().PadLeft(2, '0');
            }
            // Only the pieces of the first part are returned.
            return tarray1;
        }

        public static Int32 load_ctrl(WinCtrl.ComboBox obj, string fp)
        {
            String tvalue = load_string(obj.Name, fp);
            int selIndex = 0;
            // A missing or non-numeric value leaves selIndex at 0. An index past the item list
            // selects item 0 while the stored value is still returned. A stored -1, from an empty
            // selection, passes the count check and clears the selection.
            Int32.TryParse(tvalue, out selIndex);
            if (obj.Items.Count > selIndex)
                obj.SelectedIndex = selIndex;
            else if (obj.Items.Count > 0)
                obj.SelectedIndex = 0;
            return selIndex;
        }

        public static string load_string(string key, string fp)
        {
            string tvalue = "";
            bool isNotFindTarget = true;
            if (File.Exists(fp))
            {
                String[] lines = File.ReadAllLines(fp);
                for (int i = 0; isNotFindTarget && i < lines.Length; ++i)
                {
                    if (lines[i].Trim() != "")
                    {
                        String[] stemp = lines[i].Split(new Char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        // Only the key read from the file is trimmed before comparing, and the
                        // match is case-sensitive. A value containing '=' splits into more than
                        // two parts and never matches.
                        if (stemp.Length == 2 && key == stemp[0].Trim())
                        {
                            tvalue = stemp[1].Trim();
                            isNotFindTarget = false;
                        }
                    }
                }
            }
            return tvalue;
        }


    }
}
