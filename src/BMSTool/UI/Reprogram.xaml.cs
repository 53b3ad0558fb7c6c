/*
 * Loads the flash driver, main program and calibration S-record files into the shared UDS_DATA
 * buffers, then starts reprogramming once the CAN bus is open. The three paths are saved through
 * SL and restored on first load, but each file is parsed only when reprogramming starts. The
 * driver and main program are read as S3 records, with the main program split into
 * address-contiguous segments, and calibration is read as S1 records. Main program and calibration
 * also get big-endian erase start and length bytes, and each image gets a CRC32.
 * G.UDS_REPROGRAMING and G.UDS_STAY_IN_BOOT block the buttons so the data cannot change while a
 * session is flagged.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Collections.Generic;
using BMSTool.Communication;
using Microsoft.Win32;

namespace BMSTool.UI
{
    /// <summary>
    /// Reprogram.xaml 的交互逻辑
    /// </summary>
    public partial class Reprogram : UserControl
    {
        /// <summary>
        /// Segment kinds passed to Analysis_S3. DRIVE_DATA is the driver image, BOOT_DATA through
        /// PROG_DATA are the first four address-contiguous segments of the main file, and
        /// PROG_OVER_FIFO_DATA is the base for the rest: data_type 5 maps to overflow slot 0, and
        /// so on up to 103 for slot 98.
        /// </summary>
        private const int DRIVE_DATA = 0;
        private const int BOOT_DATA = 1;
        private const int IRQ_DATA = 2;
        private const int IRQ_VECTOR_DATA = 3;
        private const int PROG_DATA = 4;
        private const int PROG_OVER_FIFO_DATA = 5;
        /// <summary>
        /// Tags passed to FileData_To_Buf to choose the parser and the UDS_DATA buffers; they are
        /// compared by string value.
        /// </summary>
        private const string DRIVER_FILE = "DRIVER";
        private const string MAIN_FILE = "MAIN";
        private const string CALDATA_FILE = "CALDATA";
        /// <summary>
        /// Fixed file names under which the chosen seed/key and CRC DLLs are copied into the
        /// current working directory.
        /// </summary>
        private const string SEEDKEY_FILE = "SeednKey.dll";
        private const string CRC_FILE = "Crc.dll";

        /// <summary>
        /// Shared singletons; data_uds supplies the objects that the result text box and progress
        /// bar bind to.
        /// </summary>
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private DataUdsClass data_uds = DataUdsClass.GetInstance;
        /// <summary>
        /// Settings file that holds the three image paths. Load_Config reads it and Save_Config
        /// writes it.
        /// </summary>
        private string save_path = G.SOFTWARE_DIR + "reprogram.ini";
        /// <summary>
        /// Guards one-time setup, because WPF can raise Loaded again each time the control
        /// re-enters the visual tree.
        /// </summary>
        private bool loaded = false;

        public Reprogram()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!loaded)
            {
                loaded = true;
                // The bindings, the saved paths and the CRC.make_crc32_table call run only on the
                // first Loaded, so showing the page again does not reset them.
                ReprogramResult.DataContext = data_uds.ReprogramResult;
                pb_Progress.DataContext = data_uds.ReprogramPgs;
                Load_Config();
                CRC.make_crc32_table();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        { }

        private void Load_Config()
        {
            try
            {
                // Any exception while reading the saved paths is swallowed, so a missing or
                // damaged settings file leaves the boxes as they are.
                SL.load_ctrl(tb_Drive_Path, save_path);
                SL.load_ctrl(tb_Program_Path, save_path);
                SL.load_ctrl(tb_Calculation_Data_Path, save_path);
            }
            catch
            { }
        }

        private void Save_Config()
        {
            // All three paths are written each time, so changing one box also rewrites the others
            // with their current text.
            SL.save_ctrl(tb_Drive_Path, save_path);
            SL.save_ctrl(tb_Program_Path, save_path);
            SL.save_ctrl(tb_Calculation_Data_Path, save_path);
        }

        private void btn_Reprogramming_Click(object sender, RoutedEventArgs e)
        {
            // Refuses to start while either a reprogramming session or a stay-in-boot attempt is
            // flagged, and tells the user which one.
            if ((G.UDS_REPROGRAMING == false) && (G.UDS_STAY_IN_BOOT == false))
            {
                // Bit test on the connection status: the CAN_OPEN bit must be set before the
                // session can be started.
                if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
                {
                    MessageBox.Show("请先打开CAN！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // A file is parsed again only if its path exists. Otherwise the buffers already in
                // UDS_DATA from an earlier load or clear stay in use, which is why the null checks
                // come after the loads.
                if (File.Exists(tb_Drive_Path.Text))
                {
                    if (!FileData_To_Buf(tb_Drive_Path.Text, DRIVER_FILE))
                    {
                        return;
                    }
                }
                // The driver image is always required. The main program and calibration data are
                // each optional, as long as at least one of them is loaded.
                if (UDS_DATA.drive_bytes == null)
                {
                    MessageBox.Show("请先导入驱动文件！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (File.Exists(tb_Program_Path.Text))
                {
                    if (!FileData_To_Buf(tb_Program_Path.Text, MAIN_FILE))
                    {
                        return;
                    }
                }
                if (File.Exists(tb_Calculation_Data_Path.Text))
                {
                    if (!FileData_To_Buf(tb_Calculation_Data_Path.Text, CALDATA_FILE))
                    {
                        return;
                    }
                }
                if ((UDS_DATA.boot_bytes == null) && (UDS_DATA.cal_bytes == null))
                {
                    MessageBox.Show("请先导入主程序或者标定数据文件！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The wait cursor is set and App_UI.DoEvents runs before comm.Reprogram. The arrow
                // cursor comes back as soon as that call returns.
                this.Cursor = Cursors.Wait;
                App_UI.DoEvents();

                // The total is rebuilt from zero on every start. The driver length is added once
                // for each image present, so loading both main and calibration counts it twice.
                UDS_DATA.total_data_length = 0;

                if ((UDS_DATA.boot_bytes != null) && (UDS_DATA.boot_bytes.Count() > 0))
                {
                    UDS_DATA.total_data_length += UDS_DATA.drive_data_length + UDS_DATA.boot_data_length + UDS_DATA.irq_data_length +
                        UDS_DATA.irq_vector_data_length + UDS_DATA.prog_data_length;
                    // Only the first prog_over_fifo_data_num slots are summed. FileData_To_Buf
                    // fills the slots in file order, so the non-empty ones always form a prefix.
                    for (int i = 0; i < UDS_DATA.prog_over_fifo_data_num; i++)
                        UDS_DATA.total_data_length += UDS_DATA.prog_over_fifo_data_length[i];
                }
                if ((UDS_DATA.cal_bytes != null) && (UDS_DATA.cal_bytes.Count() > 0))
                {
                    UDS_DATA.total_data_length += UDS_DATA.drive_data_length + UDS_DATA.cal_data_length;
                }
                // Adds 1/25 with integer division. For example, driver 2000, main segments 100000
                // and calibration 8000 give 2000+100000+2000+8000 = 112000, plus 4480, for 116480.
                UDS_DATA.total_data_length += UDS_DATA.total_data_length / 25;

                // The flag is raised before comm.Reprogram, so the buttons on this page refuse to
                // act during the session.
                G.UDS_REPROGRAMING = true;
                comm.Reprogram();

                this.Cursor = Cursors.Arrow;
            }
            else
            {
                if (G.UDS_REPROGRAMING)
                {
                    MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else if (G.UDS_STAY_IN_BOOT)
                {
                    MessageBox.Show("正在尝试进入Boot模式！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private string Get_Initial_Directory(string file_path)
        {
            // Splits on backslashes, drops empty pieces and rejoins all but the last with a
            // trailing backslash, so C:\fw\app.mot gives C:\fw\. An empty path or a bare file name
            // gives "", and the leading double backslash of a network path is lost.
            string[] ary = file_path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

            string initial_directory = "";
            for (int i = 0; i < ary.Length - 1; i++)
            {
                initial_directory += (ary[i] + "\\");
            }

            return initial_directory;
        }

        private void btn_Drive_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                // The dialog opens in the folder of the current path, and the filter lists only
                // .s19 files whose names start with FlsDriver.
                dialog.InitialDirectory = Get_Initial_Directory(tb_Drive_Path.Text);
                dialog.Filter = "*.s19|FlsDriver*.s19";
                if (dialog.ShowDialog() == true)
                {
                    tb_Drive_Path.Text = dialog.FileName;
                    // The path is saved at once, but the file is not parsed until reprogramming
                    // starts.
                    Save_Config();
                }
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_Program_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.InitialDirectory = Get_Initial_Directory(tb_Program_Path.Text);
                // Main program files use the .mot extension but are parsed as S3 records, the same
                // as the driver.
                dialog.Filter = "*.mot|*.mot";
                if (dialog.ShowDialog() == true)
                {
                    tb_Program_Path.Text = dialog.FileName;
                    Save_Config();
                }
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_Calculation_Data_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.InitialDirectory = Get_Initial_Directory(tb_Calculation_Data_Path.Text);
                // Only .s19 files whose names start with CalcData are listed.
                dialog.Filter = "*.s19|CalcData*.s19";
                if (dialog.ShowDialog() == true)
                {
                    tb_Calculation_Data_Path.Text = dialog.FileName;
                    Save_Config();
                }
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_Clear_Program_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                // Resets the main-program buffers to the same empty state that FileData_To_Buf
                // sets before parsing, except that prog_over_fifo_bytes becomes null here instead
                // of 99 empty slots.
                UDS_DATA.boot_start_addr.Clear();
                UDS_DATA.boot_data.Clear();
                UDS_DATA.boot_data_length = 0;
                UDS_DATA.boot_bytes = null;
                UDS_DATA.irq_start_addr.Clear();
                UDS_DATA.irq_data.Clear();
                UDS_DATA.irq_data_length = 0;
                UDS_DATA.irq_bytes = null;
                UDS_DATA.irq_vector_start_addr.Clear();
                UDS_DATA.irq_vector_data.Clear();
                UDS_DATA.irq_vector_data_length = 0;
                UDS_DATA.irq_vector_bytes = null;
                UDS_DATA.prog_start_addr.Clear();
                UDS_DATA.prog_data.Clear();
                UDS_DATA.prog_data_length = 0;
                UDS_DATA.prog_bytes = null;
                // Recreates the 99 overflow slots that the parse loop fills through data_type 5 to
                // 103.
                for (int i = 0; i < 99; i++)
                {
                    UDS_DATA.prog_over_fifo_start_addr[i] = new List<string>();
                    UDS_DATA.prog_over_fifo_data[i] = new List<string>();
                }
                UDS_DATA.prog_over_fifo_data_length = new int[99];
                UDS_DATA.prog_over_fifo_bytes = null;
                UDS_DATA.prog_over_fifo_data_num = 0;
                UDS_DATA.erase_main_start_addr = new byte[4];
                UDS_DATA.erase_main_length = new byte[4];
                // The CRC bytes go back to FF FF FF FF, the same value that is set before each
                // parse.
                UDS_DATA.prog_crc32 = new byte[] { 0xff, 0xff, 0xff, 0xff };
                // The path is emptied and saved so the next start does not reload the file. With
                // boot_bytes now null, reprogramming then needs calibration data instead.
                tb_Program_Path.Text = "";
                Save_Config();
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_Clear_Calculation_Data_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                // Same reset as the calibration branch of FileData_To_Buf. Once cal_bytes is null,
                // reprogramming needs the main program.
                UDS_DATA.cal_start_addr.Clear();
                UDS_DATA.cal_data.Clear();
                UDS_DATA.cal_data_length = 0;
                UDS_DATA.cal_bytes = null;
                UDS_DATA.erase_cal_start_addr = new byte[4];
                UDS_DATA.erase_cal_length = new byte[4];
                UDS_DATA.cal_crc32 = new byte[] { 0xff, 0xff, 0xff, 0xff };
                tb_Calculation_Data_Path.Text = "";
                Save_Config();
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private bool FileData_To_Buf(string path, string file_type)
        {
            try
            {
                // Any exception from opening, reading or parsing lands in the outer catch, which
                // shows an error and returns false so the caller aborts. Examples are a bad hex
                // digit, a line shorter than two characters, or an empty record list that is
                // indexed below.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        // Driver: every line is read first, then only S3 records are parsed; other
                        // record types are ignored.
                        if (file_type == DRIVER_FILE)
                        {
                            UDS_DATA.drive_start_addr.Clear();
                            UDS_DATA.drive_data.Clear();
                            UDS_DATA.drive_data_length = 0;
                            UDS_DATA.drive_bytes = null;
                            // The CRC defaults to FF FF FF FF and is overwritten below once the
                            // bytes are built.
                            UDS_DATA.drive_crc32 = new byte[] { 0xff, 0xff, 0xff, 0xff };
                            List<string> content = new List<string>();
                            string line = null;
                            while ((line = sr.ReadLine()) != null)
                            {
                                content.Add(line);
                            }
                            foreach (string item in content)
                            {
                                string line_item = item;
                                switch (line_item.Substring(0, 2))
                                {
                                    case "S3":
                                        Analysis_S3(line_item, DRIVE_DATA);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // drive_data_length was summed from these same hex strings, so the new
                            // array is filled exactly.
                            string_data_to_bytes(ref UDS_DATA.drive_bytes, UDS_DATA.drive_data_length, UDS_DATA.drive_data);
                            try
                            {
                                // CRC.GenerateCRCEx is tried first, and CRC.UDS_GetCRC32 supplies
                                // the value if it throws. The uint result is stored big-endian, so
                                // 0x12345678 becomes 12 34 56 78.
                                uint crc = CRC.GenerateCRCEx(UDS_DATA.drive_bytes, (uint)UDS_DATA.drive_data_length);
                                for (int i = 0; i < 4; i++)
                                {
                                    UDS_DATA.drive_crc32[i] = (byte)((crc >> (8 * (3 - i))) & 0xff);
                                }
                            }
                            catch
                            {
                                UDS_DATA.drive_crc32 = CRC.UDS_GetCRC32(UDS_DATA.drive_bytes);
                            }
                        }
                        if (file_type == MAIN_FILE)
                        {
                            // Main program: every segment buffer is reset, and
                            // prog_over_fifo_bytes gets 99 slots so each pass of the loop below
                            // has somewhere to write.
                            UDS_DATA.boot_start_addr.Clear();
                            UDS_DATA.boot_data.Clear();
                            UDS_DATA.boot_data_length = 0;
                            UDS_DATA.boot_bytes = null;
                            UDS_DATA.irq_start_addr.Clear();
                            UDS_DATA.irq_data.Clear();
                            UDS_DATA.irq_data_length = 0;
                            UDS_DATA.irq_bytes = null;
                            UDS_DATA.irq_vector_start_addr.Clear();
                            UDS_DATA.irq_vector_data.Clear();
                            UDS_DATA.irq_vector_data_length = 0;
                            UDS_DATA.irq_vector_bytes = null;
                            UDS_DATA.prog_start_addr.Clear();
                            UDS_DATA.prog_data.Clear();
                            UDS_DATA.prog_data_length = 0;
                            UDS_DATA.prog_bytes = null;
                            for (int i = 0; i < 99; i++)
                            {
                                UDS_DATA.prog_over_fifo_start_addr[i] = new List<string>();
                                UDS_DATA.prog_over_fifo_data[i] = new List<string>();
                            }
                            UDS_DATA.prog_over_fifo_data_length = new int[99];
                            UDS_DATA.prog_over_fifo_bytes = new byte[99][];
                            UDS_DATA.prog_over_fifo_data_num = 0;
                            UDS_DATA.erase_main_start_addr = new byte[4];
                            UDS_DATA.erase_main_length = new byte[4];
                            UDS_DATA.prog_crc32 = new byte[] { 0xff, 0xff, 0xff, 0xff };
                            // Holds the record that ended the previous segment. It is carried over
                            // as the first record of the next one, so no record is lost at a
                            // split.
                            string line = null;
                            // One pass per segment: 1 is boot, 2 irq, 3 irq vector, 4 prog, and 5
                            // to 103 are the 99 overflow slots. Segment kinds are assigned only by
                            // the order of the address gaps in the file, not by address value.
                            for (int data_type = BOOT_DATA; data_type <= PROG_OVER_FIFO_DATA + 98; data_type++)
                            {
                                List<string> content = new List<string>();
                                string last_item = null;
                                if (line != null)
                                {
                                    content.Add(line);
                                    last_item = line;
                                }
                                // Reading continues from where the previous pass stopped, and only
                                // non-empty S3 lines are kept. Once the file ends, every later
                                // pass gets an empty list.
                                while ((line = sr.ReadLine()) != null)
                                {
                                    if ((line != "") && (line.Substring(0, 2) == "S3"))
                                    {
                                        if ((last_item != null) && (last_item != "") && (last_item.Substring(0, 2) == "S3"))
                                        {
                                            // Splits at an address gap. The count field minus 5 (4
                                            // address bytes and 1 checksum byte) is the data
                                            // length, so a record at 0x1000 with count 0x15 holds
                                            // 16 bytes and ends at 0x1010. A next address above
                                            // that starts a new segment; a contiguous or lower
                                            // address stays in this one.
                                            bool over_flow = ((Convert.ToInt32(last_item.Substring(2, 2), 16) - 5 +
                                                Convert.ToInt32(last_item.Substring(4, 8), 16)) < Convert.ToInt32(line.Substring(4, 8), 16));
                                            if (over_flow == true)
                                            {
                                                // The gap record stays in line and becomes the first
                                                // record of the next pass.
                                                break;
                                            }
                                        }
                                        content.Add(line);
                                        last_item = line;
                                    }
                                }
                                foreach (string item in content)
                                {
                                    string line_item = item;
                                    switch (line_item.Substring(0, 2))
                                    {
                                        case "S3":
                                            Analysis_S3(line_item, data_type);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Converts the segment's hex strings into its byte array; the
                                // default branch covers every overflow slot.
                                switch (data_type)
                                {
                                    case BOOT_DATA:
                                        string_data_to_bytes(ref UDS_DATA.boot_bytes, UDS_DATA.boot_data_length, UDS_DATA.boot_data);
                                        break;
                                    case IRQ_DATA:
                                        string_data_to_bytes(ref UDS_DATA.irq_bytes, UDS_DATA.irq_data_length, UDS_DATA.irq_data);
                                        break;
                                    case IRQ_VECTOR_DATA:
                                        string_data_to_bytes(ref UDS_DATA.irq_vector_bytes, UDS_DATA.irq_vector_data_length, UDS_DATA.irq_vector_data);
                                        break;
                                    case PROG_DATA:
                                        string_data_to_bytes(ref UDS_DATA.prog_bytes, UDS_DATA.prog_data_length, UDS_DATA.prog_data);
                                        break;
                                    default:
                                        string_data_to_bytes(ref UDS_DATA.prog_over_fifo_bytes[data_type - PROG_OVER_FIFO_DATA], UDS_DATA.prog_over_fifo_data_length[data_type - PROG_OVER_FIFO_DATA],
                                            UDS_DATA.prog_over_fifo_data[data_type - PROG_OVER_FIFO_DATA]);
                                        break;
                                }
                            }
                            // Counts the non-empty overflow slots. Because segments fill in file
                            // order, these are slots 0 to num-1.
                            for (int i = 0; i < UDS_DATA.prog_over_fifo_bytes.Count(); i++)
                            {
                                if (UDS_DATA.prog_over_fifo_bytes[i].Count() > 0)
                                    UDS_DATA.prog_over_fifo_data_num++;
                            }
                            byte[] bytes;
                            uint length;
                            // The CRC covers the boot, irq, irq vector and prog bytes, then the
                            // used overflow slots, all placed back to back without the gaps. The
                            // erase length spans the full address range, gaps included.
                            if ((UDS_DATA.prog_over_fifo_bytes != null) && (UDS_DATA.prog_over_fifo_data_num > 0))
                            {
                                bytes = UDS_DATA.boot_bytes.Concat(UDS_DATA.irq_bytes).Concat(UDS_DATA.irq_vector_bytes).Concat(UDS_DATA.prog_bytes).ToArray();
                                for (int i = 0; i < UDS_DATA.prog_over_fifo_data_num; i++)
                                    bytes = bytes.Concat(UDS_DATA.prog_over_fifo_bytes[i]).ToArray();
                                // The erase length is the end of the last record in the last used
                                // segment minus the first boot address. For example, boot start
                                // 0x00010000 and a last record at 0x0001FFF0 with 32 hex data
                                // characters give 0x0001FFF0 + 16 - 0x00010000 = 0x10000.
                                length = (uint)(Convert.ToInt32(UDS_DATA.prog_over_fifo_start_addr[UDS_DATA.prog_over_fifo_data_num - 1][UDS_DATA.prog_over_fifo_start_addr[UDS_DATA.prog_over_fifo_data_num - 1].Count() - 1], 16) +
                                    UDS_DATA.prog_over_fifo_data[UDS_DATA.prog_over_fifo_data_num - 1][UDS_DATA.prog_over_fifo_data[UDS_DATA.prog_over_fifo_data_num - 1].Count() - 1].Length / 2 - Convert.ToInt32(UDS_DATA.boot_start_addr[0], 16));
                            }
                            else
                            {
                                bytes = UDS_DATA.boot_bytes.Concat(UDS_DATA.irq_bytes).Concat(UDS_DATA.irq_vector_bytes).Concat(UDS_DATA.prog_bytes).ToArray();
                                // Without overflow segments the end comes from the last prog
                                // record. Both prog_data and boot_start_addr need at least one
                                // entry, or the indexing throws and the load fails.
                                length = (uint)(Convert.ToInt32(UDS_DATA.prog_start_addr[UDS_DATA.prog_start_addr.Count() - 1], 16) +
                                    UDS_DATA.prog_data[UDS_DATA.prog_data.Count() - 1].Length / 2 - Convert.ToInt32(UDS_DATA.boot_start_addr[0], 16));
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                // The 8 hex characters of the first boot address become the 4
                                // big-endian start bytes, so 00010000 gives 00 01 00 00.
                                UDS_DATA.erase_main_start_addr[i] = Convert.ToByte(UDS_DATA.boot_start_addr[0].Substring(i * 2, 2), 16);
                            }
                            for (int i = 0; i < 4; i++)
                            {
                                // The length is stored big-endian, and the byte cast keeps the low
                                // 8 bits of each shift, so 0x10000 gives 00 01 00 00.
                                UDS_DATA.erase_main_length[i] = (byte)((length) >> ((3 - i) * 8));
                            }
                            try
                            {
                                // CRC over the concatenated image, with the same fallback and byte
                                // order as the driver CRC.
                                uint crc = CRC.GenerateCRCEx(bytes, (uint)bytes.Length);
                                for (int i = 0; i < 4; i++)
                                {
                                    UDS_DATA.prog_crc32[i] = (byte)((crc >> (8 * (3 - i))) & 0xff);
                                }
                            }
                            catch
                            {
                                UDS_DATA.prog_crc32 = CRC.UDS_GetCRC32(bytes);
                            }
                        }
                        if (file_type == CALDATA_FILE)
                        {
                            // Calibration: only S1 records, which have 16-bit addresses, are
                            // parsed.
                            UDS_DATA.cal_start_addr.Clear();
                            UDS_DATA.cal_data.Clear();
                            UDS_DATA.cal_data_length = 0;
                            UDS_DATA.cal_bytes = null;
                            UDS_DATA.erase_cal_start_addr = new byte[4];
                            UDS_DATA.erase_cal_length = new byte[4];
                            UDS_DATA.cal_crc32 = new byte[] { 0xff, 0xff, 0xff, 0xff };
                            List<string> content = new List<string>();
                            string line = null;
                            while ((line = sr.ReadLine()) != null)
                            {
                                content.Add(line);
                            }
                            foreach (string item in content)
                            {
                                string line_item = item;
                                if (line_item.Substring(0, 2) == "S1")
                                {
                                    Analysis_S1(line_item);
                                }
                            }
                            string_data_to_bytes(ref UDS_DATA.cal_bytes, UDS_DATA.cal_data_length, UDS_DATA.cal_data);
                            // S1 addresses are 4 hex characters, so only the low two bytes of the
                            // erase start are filled and bytes 0 and 1 stay 0. Address 8000 gives
                            // 00 00 80 00.
                            for (int i = 0; i < 2; i++)
                            {
                                UDS_DATA.erase_cal_start_addr[i + 2] = Convert.ToByte(UDS_DATA.cal_start_addr[0].Substring(i * 2, 2), 16);
                            }
                            // Span from the first S1 address to the end of the record that is last
                            // in file order. A first address of 8000 and a last record at 8FF0
                            // with 16 data bytes give 0x1000.
                            uint length = (uint)(Convert.ToInt32(UDS_DATA.cal_start_addr[UDS_DATA.cal_start_addr.Count() - 1], 16) +
                                UDS_DATA.cal_data[UDS_DATA.cal_data.Count() - 1].Length / 2 - Convert.ToInt32(UDS_DATA.cal_start_addr[0], 16));
                            for (int i = 0; i < 4; i++)
                            {
                                UDS_DATA.erase_cal_length[i] = (byte)((length) >> ((3 - i) * 8));
                            }
                            try
                            {
                                // CRC over the calibration bytes, with the same fallback and byte
                                // order as the other images.
                                uint crc = CRC.GenerateCRCEx(UDS_DATA.cal_bytes, (uint)UDS_DATA.cal_data_length);
                                for (int i = 0; i < 4; i++)
                                {
                                    UDS_DATA.cal_crc32[i] = (byte)((crc >> (8 * (3 - i))) & 0xff);
                                }
                            }
                            catch
                            {
                                UDS_DATA.cal_crc32 = CRC.UDS_GetCRC32(UDS_DATA.cal_bytes);
                            }
                        }
                    }
                }
                // Reached only when the chosen branch finished without an exception. An unknown
                // file_type also returns true and changes nothing.
                return true;
            }
            catch
            {
                MessageBox.Show("请先导入正确的下载文件！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// S1 layout: 2 type characters, 2 count characters, 4 address characters, then data, then
        /// 2 checksum characters. Data therefore starts at index 8, and the last 2 characters are
        /// dropped.
        /// </summary>
        private void Analysis_S1(string s1)
        {
            string s1_addr = s1.Substring(4, 4);
            string s1_data = s1.Substring(8, s1.Length - 10);
            UDS_DATA.cal_start_addr.Add(s1_addr);
            UDS_DATA.cal_data.Add(s1_data);
            // Each byte is two hex characters, so the length grows by half the string length.
            UDS_DATA.cal_data_length += (s1_data.Length / 2);
        }

        private void Analysis_S3(string s3, int data_type)
        {
            // S3 layout: 8 address characters at index 4, then data from index 12 up to the
            // 2-character checksum at the end.
            string s3_addr = s3.Substring(4, 8);
            string s3_data = s3.Substring(12, s3.Length - 14);
            switch (data_type)
            {
                case DRIVE_DATA:
                    UDS_DATA.drive_start_addr.Add(s3_addr);
                    UDS_DATA.drive_data.Add(s3_data);
                    UDS_DATA.drive_data_length += (s3_data.Length / 2);
                    break;
                case BOOT_DATA:
                    UDS_DATA.boot_start_addr.Add(s3_addr);
                    UDS_DATA.boot_data.Add(s3_data);
                    UDS_DATA.boot_data_length += (s3_data.Length / 2);
                    break;
                case IRQ_DATA:
                    UDS_DATA.irq_start_addr.Add(s3_addr);
                    UDS_DATA.irq_data.Add(s3_data);
                    UDS_DATA.irq_data_length += (s3_data.Length / 2);
                    break;
                case IRQ_VECTOR_DATA:
                    UDS_DATA.irq_vector_start_addr.Add(s3_addr);
                    UDS_DATA.irq_vector_data.Add(s3_data);
                    UDS_DATA.irq_vector_data_length += (s3_data.Length / 2);
                    break;
                case PROG_DATA:
                    UDS_DATA.prog_start_addr.Add(s3_addr);
                    UDS_DATA.prog_data.Add(s3_data);
                    UDS_DATA.prog_data_length += (s3_data.Length / 2);
                    break;
                // Any data_type above PROG_DATA goes to overflow slot data_type - 5, so types 5 to
                // 103 map to slots 0 to 98.
                default:
                    UDS_DATA.prog_over_fifo_start_addr[data_type - PROG_OVER_FIFO_DATA].Add(s3_addr);
                    UDS_DATA.prog_over_fifo_data[data_type - PROG_OVER_FIFO_DATA].Add(s3_data);
                    UDS_DATA.prog_over_fifo_data_length[data_type - PROG_OVER_FIFO_DATA] += (s3_data.Length / 2);
                    break;
            }
        }

        /// <summary>
        /// Allocates exactly length bytes and fills them in record order, two hex characters per
        /// byte. length must equal the sum of Length/2 over data, which the Analysis methods keep
        /// true; otherwise the write runs past the end and throws.
        /// </summary>
        private void string_data_to_bytes(ref byte[] data_bytes, int length, List<string> data)
        {
            // The array is replaced through ref, so the caller's UDS_DATA field now points at the
            // new buffer.
            data_bytes = new byte[length];
            int data_num = 0;
            for (int i = 0, data_count = data.Count(); i < data_count; i++)
            {
                for (int j = 0; j < data[i].Length / 2; j++, data_num++)
                {
                    data_bytes[data_num] = Convert.ToByte(data[i].Substring(j * 2, 2), 16);
                }
            }
        }

        private void btn_SeedKey_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "*.dll|SeednKey.dll";
                if (dialog.ShowDialog() == true)
                {
                    tb_SeedKey_Path.Text = dialog.FileName;
                    // The chosen DLL overwrites any file with the fixed name in the current
                    // directory. The path is shown but not saved to the settings file, and an
                    // exception from the copy is not caught here.
                    File.Copy(tb_SeedKey_Path.Text, Environment.CurrentDirectory + "\\" + SEEDKEY_FILE, true);
                }
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_CRC32_Path_Click(object sender, RoutedEventArgs e)
        {
            if (G.UDS_REPROGRAMING == false)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "*.dll|Crc.dll";
                if (dialog.ShowDialog() == true)
                {
                    tb_CRC32_Path.Text = dialog.FileName;
                    // Same copy as the seed/key DLL, under the CRC file name.
                    File.Copy(tb_CRC32_Path.Text, Environment.CurrentDirectory + "\\" + CRC_FILE, true);
                }
            }
            else
            {
                MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btn_Stay_In_Boot_Click(object sender, RoutedEventArgs e)
        {
            // Same guards and CAN check as starting reprogramming, but no image files are needed;
            // only G.UDS_STAY_IN_BOOT is raised before comm.StayInBoot.
            if ((G.UDS_REPROGRAMING == false) && (G.UDS_STAY_IN_BOOT == false))
            {
                if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) == 0)
                {
                    MessageBox.Show("请先打开CAN！", "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                G.UDS_STAY_IN_BOOT = true;
                comm.StayInBoot();
            }
            else
            {
                if (G.UDS_REPROGRAMING)
                {
                    MessageBox.Show("正在重编程！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else if (G.UDS_STAY_IN_BOOT)
                {
                    MessageBox.Show("正在尝试进入Boot模式！", "注意", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void ReprogramResult_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the end of the result text in view whenever the text changes.
            ReprogramResult.ScrollToEnd();
        }

        private void tb_help_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string path = G.SOFTWARE_DIR + "help\\Reprogram.html";
            // The help page path is passed directly to Process.Start.
            System.Diagnostics.Process.Start(path);
        }

        private void chk_Delay_10s_Click(object sender, RoutedEventArgs e)
        {
            // Copies the check box state into the global flag on every click.
            G.UDS_DELAY_10S = chk_Delay_10s.IsChecked.Value;
        }
    }
}
