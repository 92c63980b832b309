using System.IO;
using System.Windows;
using System.Windows.Controls;
using ToolCore;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// 远程 (menu 009; DevType 2, user admin02, factory 7): edits the device parameters kept for remote
    /// devices, DetectDir\Remote\GeneralParameters, through WindowParameterSet type 4.
    /// </summary>
    public partial class RemoteUserControl : UserControl
    {
        private static string RemoteFile => INI.newDetectDirRemote + "\\" + INI.GeneralParameters;

        public RemoteUserControl()
        {
            InitializeComponent();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                ShowFile();
            }
        }

        private void btx_Parameter_Click(object sender, RoutedEventArgs e)
        {
            WindowParameterSet window = new WindowParameterSet { Owner = Window.GetWindow(this) };
            window.SetWindowInfo(4);
            window.ShowDialog();
            ShowFile();
        }

        private void ShowFile()
        {
            tb_File.Text = File.Exists(RemoteFile) ? RemoteFile : "";
        }
    }
}
