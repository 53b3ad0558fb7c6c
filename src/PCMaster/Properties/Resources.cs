using System.Drawing;

namespace PCMaster.Properties
{
    // Images of the forms. The original pictures are not in the repository: each one is a blank
    // (transparent) placeholder of the size the forms show it at.
    internal static partial class Resources
    {
        internal static Bitmap _0_CommOffLine { get; } = new Bitmap(16, 16);
        internal static Bitmap _0_yellow_ { get; } = new Bitmap(16, 16);
        internal static Bitmap _1_icon_01 { get; } = new Bitmap(16, 16);
        internal static Bitmap _1_数据监控_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _11_并机监控_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _12_主动均衡_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _21_参数读写_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _22_生产制造_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _28_更多_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _33_管理员_01 { get; } = new Bitmap(32, 32);
        internal static Bitmap _17_ReadAll { get; } = new Bitmap(32, 32);
        internal static Bitmap _18_WriteAll { get; } = new Bitmap(32, 32);
        internal static Bitmap _19_LoadingParameter { get; } = new Bitmap(32, 32);
        internal static Bitmap _20_SaveParameter { get; } = new Bitmap(32, 32);
    }
}
