/*
 * Shows the tool's edition, offers an upgrade download when the main view model holds an update
 * URL, and fills a text block with help video links read from the INI help file, choosing the
 * section by UI language. Links are added only when their value parses as an absolute http or
 * https URI, and clicks open them through the shell with Process.Start. A button opens the help
 * file path in Explorer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using ToolCore;
using ToolViewModels.ViewModel;
using System.IO;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// AboutControl.xaml 的交互逻辑
    /// </summary>
    public partial class AboutControl : UserControl
    {
        /// <summary>
        /// Looked up from application resources on every access; the "as" cast yields null if the
        /// "Locator" resource is another type.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        public AboutControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because text_version is only assigned once the
            // markup is loaded.
            text_version.Text = ToolCore.ToolStatics.GetEdition().ToString();
        }

        /// <summary>
        /// Marks the event handled after opening the URI so it is not routed any further.
        /// </summary>
        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (e.Uri != null && !String.IsNullOrEmpty(e.Uri.OriginalString))
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A non-blank ftpURL means an upgrade is available; the prompt text set here is what
            // text_NewVersion_MouseLeftButtonDown later checks.
            if (!string.IsNullOrWhiteSpace(Locator.Main.ftpURL))
            {
                text_NewVersion.Text = LangHelper.GetResource("Add_AboutControl_15");
            }
            if (File.Exists(INI.HelpDirFile))
            {
                List<string> list;
                string section;
                // Only "zh-CN" reads the "video" section; every other language reads
                // "EnglishVideo".
                if (LangHelper.m_langName == "zh-CN")
                {
                    section = "video";
                    list = INI.ReadKeys(section, INI.HelpDirFile);
                }
                else
                {
                    section = "EnglishVideo";
                    list = INI.ReadKeys(section, INI.HelpDirFile);
                }

                if (list != null && list.Count > 0)
                {
                    // Clearing first keeps a repeated Loaded event from duplicating the links.
                    bt_HyperlinkS.Inlines.Clear();
                    foreach (string key in list)
                    {
                        Hyperlink hyperlink = new Hyperlink(new Run(key));
                        string val = INI.ReadIni(section, key, INI.HelpDirFile);
                        Uri uri;
                        if (!string.IsNullOrEmpty(val) && Uri.TryCreate(val, UriKind.Absolute, out uri) && IsWebUri(uri))
                        {
                            hyperlink.NavigateUri = uri;
                            hyperlink.RequestNavigate += Hyperlink_RequestNavigate;
                            bt_HyperlinkS.Inlines.Add(hyperlink);
                            bt_HyperlinkS.Inlines.Add(new LineBreak());
                        }
                        
                    }
                }
            }

        }

        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", INI.HelpFilePath);
        }

        private void text_NewVersion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(text_NewVersion.Text) && !string.IsNullOrWhiteSpace(Locator.Main.ftpURL))
            {
                // Passes empty strings for the three remaining arguments; the call is not awaited
                // here.
                Locator.Main.DownloadUpgradeFileHttpAsync(Locator.Main.ftpURL, "", "", "");
            }
        }
        /// <summary>
        /// Rechecks the scheme before opening; unlike hyperlink_RequestNavigate it does not set
        /// Handled.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            if (e.Uri == null || !IsWebUri(e.Uri))
            {
                return;
            }
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            
        }

        private static bool IsWebUri(Uri uri)
        {
            return uri.IsAbsoluteUri && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
