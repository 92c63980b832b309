/*
 * Hosts five settings panels behind five tab buttons, shows one panel at a time and loads that
 * panel's data in the background. A click resets every tab background, highlights the sender and
 * reads the button's string Tag to choose which panel to make visible. Only when that panel was
 * not already visible does it call GetData, which runs GetDB on a Task against view models from
 * the application-wide Locator resource. On load, the user's Rank decides whether tabs 1, 2 and 4
 * are shown, and the names admin or admin01 reveal tab 5 and select it at once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// Display name paired with a string value.
    /// </summary>
    public class ComboBoxInfo
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Display name paired with an integer value.
    /// </summary>
    public class ComboBoxInfoInt
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// SetingMainControl.xaml 的交互逻辑
    /// </summary>
    public partial class SetingMainControl : UserControl
    {
        /// <summary>
        /// Looks the locator up again on every access; the as cast gives null if the resource is
        /// not a ViewModelLocator.
        /// </summary>
        private ToolViewModels.ViewModel.ViewModelLocator Locator => Application.Current.FindResource("Locator") as ToolViewModels.ViewModel.ViewModelLocator;

        /// <summary>
        /// 背景按钮背景
        /// </summary>
        private SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key6"] as SolidColorBrush;
        /// <summary>
        /// Highlight brush for the selected tab; normalButtonBrush is the normal brush.
        /// </summary>
        private SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;
        /// <summary>
        /// Every tab button whose background is reset before a new tab is highlighted.
        /// </summary>
        private List<ToolControls.ButtonEx> tabButtons = new List<ToolControls.ButtonEx>();
        public SetingMainControl()
        {
            // Must run first, because the btx_Tool fields are null until the XAML has been loaded.
            InitializeComponent();
            tabButtons.Clear();
            tabButtons.Add(btx_Tool01);
            tabButtons.Add(btx_Tool02);
            tabButtons.Add(btx_Tool03);
            tabButtons.Add(btx_Tool04);
            tabButtons.Add(btx_Tool05);
        }

        private void InitializeButtonExBackg()
        {
            foreach (var item in tabButtons)
            {
                item.Background =
                 normalButtonBrush;
            }
        }

        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            // Also called directly from UserControl_Loaded with a null event argument, which this
            // handler never reads.
            var item=sender as ToolControls.ButtonEx;
            if (item!=null)
            {
                // Resetting all tabs and then painting the sender leaves the clicked button as the
                // only highlighted tab.
                InitializeButtonExBackg();
                item.Background = selectedButtonBrush;

                // A Tag that is not a string throws on this cast; a null Tag falls through to
                // default and shows nothing new.
                var tag = (string)item.Tag;
                switch (tag)
                {
                    case "1":
                        // Clicking an already visible tab only re-highlights it, so tab 1 clicked
                        // twice loads its data once.
                        if (SetingTestitemControl1.Visibility != Visibility.Visible)
                        {
                            SetingEquipmentControl1.Visibility = Visibility.Collapsed;
                            SetingTestitemControl1.Visibility = Visibility.Visible;
                            SetingWorkitemControl1.Visibility = Visibility.Collapsed;
                            SetingGeneralParameterControl1.Visibility = Visibility.Collapsed;
                            SetingDevTypeParameterControl1.Visibility = Visibility.Collapsed;
                            this.GetData(tag);
                        }
                        break;
                    case "2":
                        if (SetingEquipmentControl1.Visibility != Visibility.Visible)
                        {
                            SetingEquipmentControl1.Visibility = Visibility.Visible;
                            SetingTestitemControl1.Visibility = Visibility.Collapsed;
                            SetingWorkitemControl1.Visibility = Visibility.Collapsed;
                            SetingGeneralParameterControl1.Visibility = Visibility.Collapsed;
                            SetingDevTypeParameterControl1.Visibility = Visibility.Collapsed;
                            this.GetData(tag);
                        }
                        break;
                    case "3":
                        if (SetingWorkitemControl1.Visibility != Visibility.Visible)
                        {
                            SetingEquipmentControl1.Visibility = Visibility.Collapsed;
                            SetingTestitemControl1.Visibility = Visibility.Collapsed;
                            SetingWorkitemControl1.Visibility = Visibility.Visible;
                            SetingGeneralParameterControl1.Visibility = Visibility.Collapsed;
                            SetingDevTypeParameterControl1.Visibility = Visibility.Collapsed;
                            this.GetData(tag);
                        }
                        break;
                    case "4":
                        if (SetingGeneralParameterControl1.Visibility != Visibility.Visible)
                        {
                            SetingEquipmentControl1.Visibility = Visibility.Collapsed;
                            SetingTestitemControl1.Visibility = Visibility.Collapsed;
                            SetingWorkitemControl1.Visibility = Visibility.Collapsed;
                            SetingGeneralParameterControl1.Visibility = Visibility.Visible;
                            SetingDevTypeParameterControl1.Visibility = Visibility.Collapsed;
                            this.GetData(tag);
                        }
                        break;
                    case "5":
                        if (SetingDevTypeParameterControl1.Visibility != Visibility.Visible)
                        {
                            SetingEquipmentControl1.Visibility = Visibility.Collapsed;
                            SetingTestitemControl1.Visibility = Visibility.Collapsed;
                            SetingWorkitemControl1.Visibility = Visibility.Collapsed;
                            SetingGeneralParameterControl1.Visibility = Visibility.Collapsed;
                            SetingDevTypeParameterControl1.Visibility = Visibility.Visible;
                            this.GetData(tag);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Starts the load and returns at once, so the click handler does not wait and the panel
        /// can appear before its data arrives.
        /// </summary>
        private void GetData(string tag)
        {
            var task = new Task(() =>
              {
                  this.GetDB(tag);
              });
            task.Start();
        }

        /// <summary>
        /// Runs on the Task thread when reached through GetData. Tags 4 and 5 both reload general
        /// parameters with false; tag 5 also loads test items first and device-type parameters
        /// last. Unknown tags do nothing.
        /// </summary>
        private void GetDB(string tag)
        {
            switch (tag)
            {
                case "1":
                    Locator.SetTestitem.EquipmentTypes();
                    Locator.SetTestitem.GetTestitemModels(null);
                    break;
                case "2":
                    Locator.SetEquipment.EquipmentTypes();
                    Locator.SetEquipment.GetTestitemModels();
                   Locator.SetEquipment.EquipmentModelsFun(null);
                    break;
                case "3":
                    Locator.SetWorkitem.SetEquipmentTypeCollection();
                    Locator.SetWorkitem.SetAddTestitemModelS();
                    // Called from the background task; setcb_equipmentType moves onto the
                    // dispatcher thread itself.
                    this.SetingWorkitemControl1.setcb_equipmentType();
                    break;
                case "4":
                    Locator.ParameterFromDevTypeMGView.GetGeneralParametersModelAll(false);
                    break;
                case "5":
                    Locator.ParameterFromDevTypeMGView.GetTestitemModels();
                    Locator.ParameterFromDevTypeMGView.GetGeneralParametersModelAll(false);
                    Locator.ParameterFromDevTypeMGView.GetParameterFromDevTypeMGModelAll(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike GetData, reloads the workitem data on the caller's thread, and does so only while
        /// the workitem panel is the visible one; otherwise it does nothing.
        /// </summary>
        public void SetWorkitemDate()
        {
            if (SetingWorkitemControl1.Visibility == Visibility.Visible)
            {
                SetingEquipmentControl1.Visibility = Visibility.Collapsed;
                SetingTestitemControl1.Visibility = Visibility.Collapsed;
                Locator.SetWorkitem.SetEquipmentTypeCollection();
                Locator.SetWorkitem.SetAddTestitemModelS();
                this.SetingWorkitemControl1.setcb_equipmentType();
            }
        }

        /// <summary>
        /// Touches only tabs 1, 2 and 4; tab 3 keeps its XAML visibility, and tab 5 is handled in
        /// UserControl_Loaded.
        /// </summary>
        public void CollapsedToolControls(bool isCollapsed)
        {
            if (isCollapsed)
            {
                this.btx_Tool01.Visibility = Visibility.Collapsed;
                this.btx_Tool02.Visibility = Visibility.Collapsed;
                this.btx_Tool04.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.btx_Tool01.Visibility = Visibility.Visible;
                this.btx_Tool02.Visibility = Visibility.Visible;
                this.btx_Tool04.Visibility = Visibility.Visible;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // With no user model, every tab keeps the visibility set in XAML and no tab is
            // selected.
            if (Locator.Main.UserModel != null)
            {
                // A rank at or above Standard2 hides tabs 1, 2 and 4, leaving tab 3 plus tab 5
                // when the name check below allows it.
                if (Locator.Main.UserModel.Rank >= ToolCore.Rank1.Standard2)
                {
                    CollapsedToolControls(true);
                }
                else
                {
                    CollapsedToolControls(false);
                }
                // The whitespace check comes first so ToLower is never called on null; lowering
                // the name lets admin match in any letter case.
                if (!string.IsNullOrWhiteSpace(Locator.Main.UserModel.Name) &&
                    (Locator.Main.UserModel.Name.ToLower() == "admin" || Locator.Main.UserModel.Name.ToLower() == "admin01"))
                {
                    this.btx_Tool05.Visibility = Visibility.Visible;
                    // Simulates a click, so tab 5 is highlighted, its panel shown and its data
                    // loaded if that panel was not already visible.
                    ButtonEx_Click(btx_Tool05, null);
                }
                else
                {
                    this.btx_Tool05.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
