/*
 * Shows a folder picker and returns the chosen path, or null on cancel. The prompt language
 * follows FrmMain.m_lang, and a null or empty path starts the dialog at the application's base
 * directory.
 */
using System;
using System.Windows.Forms;

namespace PCMaster.Common
{
    /// <summary>
    /// WinForms 文件夹选择工具。
    /// </summary>
    internal class FolderSelector
    {
        /// <summary>
        /// 打开文件夹选择对话框
        /// </summary>
        /// <param name="m_lang">界面语言</param>
        /// <param name="path">默认文件夹路径</param>
        /// <returns>用户选择的文件夹路径；取消时返回 null</returns>
        public static string SelectFolder(string m_lang, string path)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (FrmMain.m_lang == "en-US")
                    dialog.Description = "Please select a file path";
                else
                    dialog.Description = "请选择文件路径";

                if (path == null || path.Length == 0)
                    dialog.SelectedPath = AppDomain.CurrentDomain.BaseDirectory;
                else
                    dialog.SelectedPath = path;

                dialog.ShowNewFolderButton = true;
                // Any result other than OK, including closing the window, falls through to null.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.SelectedPath;
                }
            }

            return null;
        }
    }
}
