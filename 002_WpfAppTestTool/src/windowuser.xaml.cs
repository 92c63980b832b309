/*
 * Runs a login dialog. On load it fills a server drop-down with three fixed choices, then fills in
 * the user, password, checkbox states and server from the app config held by the Main view model.
 * Logging in writes the form back into that config and turns the server choice into a numeric id.
 * It then calls the view model's logon; on success it closes with a true dialog result, asks for a
 * cloud upgrade and records the user in an INI file. Offline login and the escape button close the
 * dialog without that call. A list of saved logins can pop up under the user box and fill both
 * fields when an entry is picked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace WpfAppTestTool
{
    public partial class WindowUser : Window
    {
        /// <summary>
        /// Looks up the view-model locator in application resources on every access; the result is
        /// null if the resource is not that type.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        public WindowUser()
        {
            InitializeComponent();
            // A click anywhere on the window hides the saved-login list, through Window_MouseDown.
            this.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Window_MouseDown);
        }

        /// <summary>
        /// Items for the server combo; each Value holds the id string that Logon parses.
        /// </summary>
        List<CategoryInfo> serverList = new List<CategoryInfo>();
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // SetData must run before cb_server.SelectedValue is set below, or there are no items
            // to match the value against.
            SetData();
            this.text_version.Text = ToolStatics.GetEdition().ToString();
            tb_User.Text = Locator.Main.ClassAppConfig.User;
            tb_Pssw.Password = Locator.Main.ClassAppConfig.Pssw;
            grid_Tool.Background = Locator.Main.WinBackg;
            cb_SavePssw.IsChecked = Locator.Main.ClassAppConfig.SavePssw;
            cb_AutLogon.IsChecked = Locator.Main.ClassAppConfig.AutomaticLogon;
            // An empty or missing ServiceID falls back to "0", the first server entry; a value
            // other than "0", "1" or "3" leaves nothing selected.
            string serviceId = "0";
            if (!(string.IsNullOrEmpty(Locator.Main.ClassAppConfig.ServiceID)))
                serviceId = Locator.Main.ClassAppConfig.ServiceID;
            this.Background = Locator.Main.WinBackg;
            cb_server.SelectedValue = serviceId;
            // isLogoMeg picks the branding: 1 shows one packaged image, 2 hides the image and
            // shows the text logo, and any other result shows the default image.
            if (Locator.Main.isLogoMeg() == 1)
            {
                img_Logo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/ToolControls;component/Images/旷视LOGO.png"));
            }
            else if (Locator.Main.isLogoMeg() == 2)
            {
                img_Logo.Source = null;
                img_Logo.Visibility = Visibility.Hidden;
                tb_logo.Visibility = Visibility.Visible;
            }
            else
            {
                img_Logo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/ToolControls;component/Images/cynetro160.png"));
            }

            SetDictionaryNameList();
        }

        private void SetDictionaryNameList()
        {
            lv_TestitemModelS.ItemsSource = Locator.Main.DictionaryName;
        }

        private void bt_onlinelogon_Click(object sender, RoutedEventArgs e)
        {
            Logon();
        }

        private void bt_offlinelogon_Click(object sender, RoutedEventArgs e)
        {
            // Offline login creates a user model if there is none and forces production rank; no
            // credentials are checked.
            if (Locator.Main.UserModel == null)
                Locator.Main.UserModel = new UserModel();
            Locator.Main.UserModel.Rank = Rank1.Production;
            // When DevType is 2, a prompt is shown before the dialog closes.
            if (Locator.Main.ClassAppConfig.DevType == 2) { WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_WindowUser_xml_5"), true); }
            this.DialogResult = true;
        }

        private void bt_ESC_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void cb_SavePssw_Click(object sender, RoutedEventArgs e)
        {

        }

        private void tb_Pssw_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (System.Windows.Input.Key.Return == e.Key)
            {
                Logon();
            }
        }

        private void Logon()
        {
            Locator.Main.ClassAppConfig.User = this.tb_User.Text;
            Locator.Main.ClassAppConfig.Pssw = this.tb_Pssw.Password;
            // These casts expect two-state checkboxes, since casting a null IsChecked to bool
            // throws.
            Locator.Main.ClassAppConfig.SavePssw = (bool)cb_SavePssw.IsChecked;
            Locator.Main.ClassAppConfig.AutomaticLogon = (bool)cb_AutLogon.IsChecked;

            // With the server checkbox off, the selection is cleared so the id below becomes -1.
            if (ckb_server.IsChecked != true)
            {
                cb_server.SelectedIndex = -1;
            }
                

            // Example: picking the third entry gives SelectedValue "3", so serviceId is 3; no
            // selection or a non-numeric value gives -1.
            int serviceId = 0;
            if (cb_server.SelectedValue != null)
            {
                if (!int.TryParse(cb_server.SelectedValue.ToString(), out serviceId))
                {
                    serviceId = -1;
                }

            }
            else
            {
                serviceId = -1;
            }
            // Setting DialogResult closes a modal dialog, but the remaining lines still run before
            // control returns to the caller.
            if (Locator.Main.logon(serviceId))
            {
                this.DialogResult = true;

                Locator.Main.GetCloudUpgrade();

                // The password is written only when SavePssw is on; otherwise an empty string is
                // stored in its place.
                INI.WriteIni("userID", Locator.Main.ClassAppConfig.User, Locator.Main.ClassAppConfig.SavePssw ? Locator.Main.ClassAppConfig.Pssw : string.Empty, INI.WpfAppTestToolConfig);
            }
            else
                WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_WindowUser_xml_4"), true);
        }

        private void Grid_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // DragMove needs the left button held down, hence the check.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void tb_Pssw_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {

            // Marking the event handled stops mouse moves over the password box from bubbling to
            // parent handlers such as Grid_MouseMove, which would start a window drag.
            e.Handled = true;
        }

        private void SetData()
        {
            // Values are "0", "1" and "3"; the displayed names come from language resources.
            serverList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_2"), Value = "0" });
            serverList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_3"), Value = "1" });
            serverList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_4"), Value = "3" });
            cb_server.ItemsSource = serverList;
            cb_server.DisplayMemberPath = "Name";
            cb_server.SelectedValuePath = "Value";
            // Starts with no selection; Window_Loaded then picks one from the config.
            cb_server.SelectedIndex = -1;
        }

        private void bt_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This is a press-and-hold reveal: while the button is down, a plain text box shows a
            // copy of the password, and releasing it brings back the masked box.
            tb_PsswShow.Text = tb_Pssw.Password;
            tb_PsswShow.Visibility = Visibility.Visible;
            tb_Pssw.Visibility = Visibility.Hidden;
        }

        private void bt_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            tb_PsswShow.Visibility = Visibility.Hidden;
            tb_Pssw.Visibility = Visibility.Visible;
        }

        private void ckb_server_Unchecked(object sender, RoutedEventArgs e)
        {
            cb_server.SelectedIndex = -1;
        }

        private void OpenEasyFocusTool()
        {
            // Starts an executable from the common application data folder and closes the dialog
            // as cancelled.
            Process.Start(INI.CommonAppData +"EasyFocusTool.exe");
            this.DialogResult = false;
        }

        private void bt_EasyFocus_Click(object sender, RoutedEventArgs e)
        {
            OpenEasyFocusTool();
        }

        private void tb_User_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The list opens only when there are saved logins to show.
            if (Locator.Main.DictionaryName.Count > 0)
            {
                lv_TestitemModelS.Visibility = Visibility.Visible;
            }
            
        }

        private void lv_TestitemModelS_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Calls the selection handler again so that clicking an entry that is already selected
            // still fills the fields; both arguments are ignored.
            lv_TestitemModelS_SelectionChanged(null,null);
        }

        private void lv_TestitemModelS_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each saved login keeps the user name in Name and the password in Value; an entry
            // with no name is ignored and leaves the list open.
            var savedLogin = lv_TestitemModelS.SelectedItem as CategoryInfo;
            if (savedLogin != null)
            {
                if (!string.IsNullOrEmpty(savedLogin.Name))
                {
                    tb_User.Text = savedLogin.Name;
                    tb_Pssw.Password = savedLogin.Value;
                    lv_TestitemModelS.Visibility = Visibility.Hidden;
                }
            }   
        }

        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            lv_TestitemModelS.Visibility = Visibility.Hidden;
        }
    }
}
