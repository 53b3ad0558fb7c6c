using System.Windows.Forms;

namespace PCMaster
{
    // Messages from Win32API.PostMessage arrive here on the UI thread and go to the DefWndProc dispatcher.
    public partial class FrmMain : IPostMessageTarget
    {
        public void OnPostedMessage(Message m)
        {
            DefWndProc(ref m);
        }
    }
}
