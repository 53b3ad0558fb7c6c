/*
 * Static, process-wide buffers for a UDS flash download. Each memory region (drive, boot, irq, irq
 * vector, prog, cal) gets a list of start address strings, a list of data strings and a length.
 * Byte arrays, erase ranges and CRC32 fields follow. Because everything is static, every caller
 * shares the same lists and values for the life of the process.
 */
using System.Collections.Generic;

namespace BMSTool
{
    public class UDS_DATA
    {
        //drive boot prog irq cal
        public static List<string> drive_start_addr = new List<string>();
        public static List<string> drive_data = new List<string>();
        public static int drive_data_length = 0;

        public static List<string> boot_start_addr = new List<string>();
        public static List<string> boot_data = new List<string>();
        public static int boot_data_length = 0;

        public static List<string> irq_start_addr = new List<string>();
        public static List<string> irq_data = new List<string>();
        public static int irq_data_length = 0;

        public static List<string> irq_vector_start_addr = new List<string>();
        public static List<string> irq_vector_data = new List<string>();
        public static int irq_vector_data_length = 0;

        public static List<string> prog_start_addr = new List<string>();
        public static List<string> prog_data = new List<string>();
        public static int prog_data_length = 0;

        /// <summary>
        /// Fixed at 99 slots, and each slot starts null, so a List must be created in a slot before
        /// Add is called on it.
        /// </summary>
        public static List<string>[] prog_over_fifo_start_addr = new List<string>[99];
        public static List<string>[] prog_over_fifo_data = new List<string>[99];
        public static int[] prog_over_fifo_data_length = new int[99];
        public static int prog_over_fifo_data_num;

        public static List<string> cal_start_addr = new List<string>();
        public static List<string> cal_data = new List<string>();
        public static int cal_data_length = 0;

        /// <summary>
        /// These byte arrays, including the jagged prog_over_fifo_bytes, and the erase range arrays
        /// below stay null until assigned.
        /// </summary>
        public static byte[] drive_bytes;
        public static byte[] boot_bytes;
        public static byte[] irq_bytes;
        public static byte[] irq_vector_bytes;

        public static byte[] prog_bytes;
        public static byte[][] prog_over_fifo_bytes;
        public static byte[] cal_bytes;

        public static byte[] erase_main_start_addr;
        public static byte[] erase_main_length;
        public static byte[] erase_cal_start_addr;
        public static byte[] erase_cal_length;


        /// <summary>
        /// Each CRC starts as four 0xFF bytes rather than zeros.
        /// </summary>
        public static byte[] drive_crc32 = new byte[4] { 0xFF, 0xFF, 0xFF, 0xFF };
        public static byte[] prog_crc32 = new byte[4] { 0xFF, 0xFF, 0xFF, 0xFF };
        public static byte[] cal_crc32 = new byte[4] { 0xFF, 0xFF, 0xFF, 0xFF };

        public static int total_data_length;
    }
}
