/*
 * Changes the application's language by replacing the first merged resource dictionary with one
 * loaded from the given relative or absolute URI.
 */
using System;
using System.Windows;

namespace BMSTool.Langs
{
    //这个类专门用来管理语言变化的
    public class LanguageSwitch
    {
        public static void LoadLanguageFile(string languagefileName)
        {
            //程序所有静态资源字典都在Resource，第一个就是我们的语言
            Application.Current.Resources.MergedDictionaries[0] = new ResourceDictionary { Source = new Uri(languagefileName, UriKind.RelativeOrAbsolute) };
        }
    }
}
