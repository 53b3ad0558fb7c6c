/*
 * A WPF control for choosing which software configuration subfolder under the customer config
 * directory is active, which UI language it uses, and where test logs are saved. When the
 * list-loading handler runs, the combo boxes are filled and the current selections from G are
 * preselected. The save handler writes the chosen folder name to Software.ini and the language
 * index to that folder's Config.ini. The log path is read from Software.ini at construction and
 * written back after each folder pick.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BMSTool.UI
{
    /// <summary>
    /// Interaction logic for CustomerCongfig.xaml
    /// </summary>
    public partial class CustomerCongfig : UserControl
    {
        
        public CustomerCongfig()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since it reads from tb_TTELog_Path.
            Load_Config();
        }
        private void Load_SoftwareList(object sender, RoutedEventArgs e)
        {
            String strPath = G.CFG_DIR + G.CUSTOMER;                                                                                             //创建指定文件夹的DirectoryInfo对象
            cbx_SoftwareList.Items.Clear();
            DirectoryInfo TheFolder = new DirectoryInfo(strPath);
            //遍历文件夹
            DirectoryInfo[] dirInfo = TheFolder.GetDirectories();
            // Only subfolder names become entries; plain files in the directory are not listed.
            for (int i = 0; i < dirInfo.Length; i++)
            {
                cbx_SoftwareList.Items.Add(dirInfo[i].Name);
            }
            // Defaults to 0, so the first folder is selected when none matches G.SOFTWARE.
            int index = 0;
            for (int i = 0; i < cbx_SoftwareList.Items.Count; i++)
            {
                if (cbx_SoftwareList.Items[i].ToString() == G.SOFTWARE)
                {
                    index = i;
                    break;
                }
            }
            cbx_SoftwareList.SelectedIndex = index;

            cbx_LangList.Items.Clear();
            cbx_LangList.Items.Add("简体中文");
            cbx_LangList.Items.Add("English");
            // The language index doubles as G.LANG_ID: 0 is Chinese and 1 is English.
            if (G.LANG_ID < cbx_LangList.Items.Count)
                cbx_LangList.SelectedIndex = G.LANG_ID;
            else
                MessageBox.Show("语言ID有误");
        }

        private void Save_SoftwareConfig(object sender, RoutedEventArgs e)
        {
            // Nothing is saved unless both lists have a selection.
            if (cbx_SoftwareList.SelectedIndex == -1 || cbx_LangList.SelectedIndex == -1)
                return;
            String strPath = G.CFG_DIR + "Software.ini";
            String strConfigPath = G.CFG_DIR + G.CUSTOMER + @"\" + cbx_SoftwareList.SelectedItem + @"\Config.ini";
            SharpConfig.Configuration cfg = SharpConfig.Configuration.LoadFromFile(strConfigPath);
            SL.save_string("Software", cbx_SoftwareList.SelectedItem.ToString(), strPath); // update the selected software

            // Uses the section named after the selected folder, e.g. folder "A" writes [A]
            // LangId=1 for English.
            cfg[cbx_SoftwareList.SelectedItem.ToString()]["LangId"].Value = cbx_LangList.SelectedIndex.ToString();
            cfg.Save(strConfigPath);
            string[,] mStrMessage = new string[,]
            {
                {"重启软件后生效！"},
                {"Please Restart the Software!"},
            };
            // The current G.LANG_ID picks the message, because the new language only applies after
            // a restart.
            MessageBox.Show(mStrMessage[G.LANG_ID, 0]);
        }

        private void btn_TTELog_Path_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "请选择测试文件保存路径";
            dialog.SelectedPath = tb_TTELog_Path.Text;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Keeps the text box and G.TTE_LOG_PATH in step before saving.
                tb_TTELog_Path.Text = G.TTE_LOG_PATH = dialog.SelectedPath;
                Save_Config();
            }
        }


        /// <summary>
        /// Load Parameter
        /// </summary>
        private void Load_Config()
        {
            // If loading throws, the error is swallowed and G.TTE_LOG_PATH is left unchanged.
            try
            {
                SL.load_ctrl(tb_TTELog_Path, G.CFG_DIR + "Software.ini");
                G.TTE_LOG_PATH = tb_TTELog_Path.Text;
            }
            catch
            {
            }
        }

        private void Save_Config()
        {
            SL.save_ctrl(tb_TTELog_Path, G.CFG_DIR + "Software.ini");
        }
    }
}
