/*
 * Switches the WPF application's interface language at run time and builds the XAML string
 * dictionaries used for it. LangInit chooses a language name, maps it through
 * GetLangResourceFileName to one of two resource files, and swaps that file into
 * Application.Current's merged dictionaries; GetResource then looks strings up by key.
 * CreateLangXAML writes such a dictionary from spreadsheet rows, and the static m_langName keeps
 * the last chosen name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml;

namespace ToolCore
{
    public class LangHelper
    {
        /// <summary>
        /// Holds the name LangInit chose before mapping, so it can read "fr-FR" while the loaded
        /// file is en-US.
        /// </summary>
        public static string m_langName = "";
        /// <summary>
        /// 加载指定的语言资源文件
        /// </summary>
        /// <param name="Langp">语言名，如：en-US、zh-CN</param>
        public static string LangInit(string Langp = "")
        {
            // Precedence from lowest to highest: current UI culture, then the Lang value under
            // WinActivation in the tool config, then Langp. Example: culture zh-CN, config
            // "en-US", Langp blank gives en-US.
            string langName = System.Globalization.CultureInfo.CurrentUICulture.Name;
            string strLang = INI.ReadIni("WinActivation", "Lang", INI.WpfAppTestToolConfig);
            if (!string.IsNullOrWhiteSpace(strLang))
            {
                langName = strLang;
            }

            if (!string.IsNullOrWhiteSpace(Langp))
            {
                langName = Langp;
            }

            m_langName = langName;

            string fn = GetLangResourceFileName(langName);
            string uriFilePath = @"/ToolCore;component/Lang/";
            // The earlier language dictionary is found by its source path and removed, so repeated
            // calls keep one language dictionary and keys missing from the new file are not served
            // from the old one.
            ResourceDictionary dictLang = Application.Current.Resources.MergedDictionaries.FirstOrDefault(x => x.Source != null && x.Source.OriginalString.Contains(uriFilePath));

            if (dictLang != null)
            {
                Application.Current.Resources.MergedDictionaries.Remove(dictLang);
            }

            Application.Current.Resources.MergedDictionaries.Add(
                new ResourceDictionary() { Source = new Uri(@"pack://application:,,,/ToolCore;component/Lang/" + fn + ".xaml", UriKind.RelativeOrAbsolute) });
            return fn;
            
        }

        /// <summary>
        /// Only the exact text "zh-CN" maps to zh-CN; every other name, "zh-TW" included, falls
        /// back to en-US.
        /// </summary>
        public static string GetLangResourceFileName(string langName)
        {
            string filename = "en-US";
            if (langName == "zh-CN")
            {
                filename = "zh-CN";
            }
            else
            {
                filename = "en-US";
            }
            return filename;
        }

        /// <summary>
        /// Returns "" when no WPF Application exists; otherwise TryFindResource gives null for a
        /// key that is not found.
        /// </summary>
        public static string GetResource(string strKey)
        {
            if (null == System.Windows.Application.Current)
            {
                return "";
            }
            else
            {
                return (string)System.Windows.Application.Current.TryFindResource(strKey);
            }
        }
        /// <summary>
        /// Row 0 holds language names per column, and column 0 of each later row holds the key;
        /// cellIndex picks the language. Rows with an empty cell are skipped, and any exception, an
        /// empty sheet or a missing folder included, is passed on to the caller.
        /// </summary>
        public static void CreateLangXAML(string strFilePath, List<List<string>> sheetRows, int cellIndex)
        {
            var doc = new XmlDocument();
            try 
	        {
                XmlNode root = doc.CreateElement("ResourceDictionary", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
                // The header cell of the chosen column gives both the language name and the output
                // file name; a blank header returns before anything is written.
                string strLangName = sheetRows[0][cellIndex];
                if(string.IsNullOrWhiteSpace(strLangName))
                {
                    return;
                }
                doc.AppendChild(root);
                //根节点
                XmlElement rootE = (XmlElement)doc.ChildNodes[0];

                for (int i = 1; i < sheetRows.Count; i++)
                {
                    if (!string.IsNullOrWhiteSpace(sheetRows[i][cellIndex]))
                    {
                        //创建子节点
                        XmlNode stringNode = doc.CreateElement("System", "String", "clr-namespace:System;assembly=mscorlib");
                        // Each row becomes a System:String element whose x:Key is the row's
                        // column-0 text and whose content is the cell in the chosen column.
                        XmlAttribute keyAttribute = doc.CreateAttribute("x", "Key", "http://schemas.microsoft.com/winfx/2006/xaml");
                        keyAttribute.Value = sheetRows[i][0];
                        stringNode.Attributes.SetNamedItem(keyAttribute);
                        stringNode.InnerText = sheetRows[i][cellIndex];
                        rootE.AppendChild(stringNode);
                    } 
                }

                doc.AppendChild(root);
                //设置属性
                rootE.SetAttribute("xmlns", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
                rootE.SetAttribute("xmlns:x", "http://schemas.microsoft.com/winfx/2006/xaml");
                rootE.SetAttribute("xmlns:System", "clr-namespace:System;assembly=mscorlib");
   
                //保存文件到硬盘
                doc.Save(strFilePath + "\\" + strLangName + ".xaml");

        
	        }
	        catch (Exception)
	        {
		        throw;
	        }
            
        }
    }
}
