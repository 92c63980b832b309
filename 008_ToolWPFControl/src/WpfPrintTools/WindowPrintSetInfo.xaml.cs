/*
 * A dialog that builds and checks a product code. The first combo box picks a category and the
 * second a model; for categories "2" and "3" a network combo box is shown as well, and the chosen
 * values are joined into the code in tb_StrRQ. The handlers chain: setting SelectedIndex inside a
 * list builder raises the next SelectionChanged handler, which rewrites the code box. Confirming
 * checks the code against ToolStatics.SrtAIOTRQAll and returns the outcome in the public fields
 * SrtRQ, isV3 and isITEM, which callers preload through SetText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolControls;
using ToolCore;

namespace WpfPrintTools {
    /// <summary>
    /// WindowPrintSetInfo.xaml 的交互逻辑
    /// </summary>
    public partial class WindowPrintSetInfo {
        /// <summary>
        /// SrtRQ is both input and output. SetText puts the starting code here before the window
        /// loads so AddTypeSunListAIOT can preselect it. Button_Click then overwrites it with the
        /// accepted code, or with "" when V3 is turned off.
        /// </summary>
        public string SrtRQ = "";
        public bool isV3 = true;
        public bool isITEM = true;
        //创建类型列表
        private List<CategoryInfo> TypeList = new List<CategoryInfo>();
        //创建子级类型列表
        private List<CategoryInfo> TypeSunList = new List<CategoryInfo>();

        /// <summary>
        /// Network options shown for categories "2" and "3". The Value is appended to the model
        /// prefix to form the code.
        /// </summary>
        List<CategoryInfo> TypeNet2List = new List<CategoryInfo>();

        public WindowPrintSetInfo() {
            InitializeComponent();

            //文案资源中带{ToolStatics.SrtAIOTRQAll}字符串的需要替换
            string tipstr = LangHelper.GetResource("ToolWPFControl_WindowPrintSet_xml_4");
            // The tip text contains a placeholder that is replaced with the full list of valid
            // codes, so the user sees the same list Button_Click checks against.
            tipstr = tipstr.Replace("{ToolStatics.SrtAIOTRQAll}", ToolStatics.SrtAIOTRQAll);

            tb_Tips.Text = tipstr;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Order matters. AddTypeList sets SelectedIndex = 0, which raises
            // cb_CustomType1_SelectionChanged and fills the model list before the network list
            // exists. That is harmless for category "1", which hides the network panel.
            AddTypeList();
            AddTypeNet2List();
        }
        private void AddTypeList() {
            TypeList.Clear();

            // The only category added is "1" (AIOT), so on load only the AIOT branch of
            // cb_CustomType1_SelectionChanged runs.
            TypeList.Add(new CategoryInfo { Name = "AIOT", Value ="1" });
            cb_CustomType1.ItemsSource = TypeList;
            cb_CustomType1.DisplayMemberPath = "Name";
            cb_CustomType1.SelectedValuePath = "Value";
            cb_CustomType1.SelectedIndex = 0;
        }

        /// <summary>
        /// TypeSunList is one list instance shared by all three builders. Each builder clears and
        /// refills it, so only the most recently built model set exists.
        /// </summary>
        private void AddTypeSunListAIOT() {
            TypeSunList.Clear();
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_13") , Value = "A3/2" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_14"), Value = "A3/4" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_15"), Value = "A4/2" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_16"), Value = "A5/2" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_17"), Value = "A6/4" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_18"), Value = "A7/2" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_19"), Value = "A8/2" });
            TypeSunList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_20"), Value = "A9/4" });

            cb_CustomType2.ItemsSource = TypeSunList;
            int index = 0;
            // This preselects the entry whose Value equals SrtRQ. For example, SrtRQ "A5/2" gives
            // index 3. If nothing matches or SrtRQ is empty, index stays 0, the first model.
            if (!string.IsNullOrEmpty(SrtRQ))
            {
                for (int i = 0; i < TypeSunList.Count; i++)
                {
                    if (TypeSunList[i].Value == SrtRQ)
                        index = i;
                }
            }
            cb_CustomType2.DisplayMemberPath = "Name";
            cb_CustomType2.SelectedValuePath = "Value";
            // Setting the index raises cb_CustomType2_SelectionChanged, which writes the model
            // into tb_StrRQ. This replaces the text that SetText put there with the selected list
            // entry.
            cb_CustomType2.SelectedIndex = index;
        }
        private void AddTypeSunListIPC() {
            TypeSunList.Clear();
            TypeSunList.Add(new CategoryInfo { Name = "CCTV_IPC", Value = "C1/"});
            TypeSunList.Add(new CategoryInfo { Name = "CCTV_NVR", Value = "C2/"});
            TypeSunList.Add(new CategoryInfo { Name = "CCTV_HVR", Value = "C3/"});

            TypeSunList.Add(new CategoryInfo { Name = "ALIPC ", Value = "L1/" });
            TypeSunList.Add(new CategoryInfo { Name = "A_PANEL", Value = "L2/"});

            cb_CustomType2.ItemsSource = TypeSunList;
            cb_CustomType2.DisplayMemberPath = "Name";
            cb_CustomType2.SelectedValuePath = "Value";
            cb_CustomType2.SelectedIndex = 0;
        }
        private void AddTypeSunListLowpower()
        {
            TypeSunList.Clear();
            TypeSunList.Add(new CategoryInfo { Name = "BAT_CAMERA", Value = "B1/" });
            TypeSunList.Add(new CategoryInfo { Name = "BAT_DOORBELL ", Value = "B2/" });
            cb_CustomType2.ItemsSource = TypeSunList;
            cb_CustomType2.DisplayMemberPath = "Name";
            cb_CustomType2.SelectedValuePath = "Value";
            cb_CustomType2.SelectedIndex = 0;
        }

        private void AddTypeNet2List() {
            TypeNet2List.Clear();

            TypeNet2List.Add(new CategoryInfo {Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_12"), Value ="1" });
            TypeNet2List.Add(new CategoryInfo { Name = "WIFI", Value ="2" });
            TypeNet2List.Add(new CategoryInfo { Name = "4G", Value = "4" });
            TypeNet2List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_12") +"WIFI", Value ="3" });
            TypeNet2List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_cs_12") + "4G", Value = "5" });

            // No SelectedIndex is set, so the network combo box starts empty. In that state
            // cb_CustomType2_SelectionChanged produces no code for categories "2" and "3".
            cb_NetWork.ItemsSource = TypeNet2List;
            cb_NetWork.DisplayMemberPath = "Name";
            cb_NetWork.SelectedValuePath = "Value";
        }
        private void cb_CustomType1_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            tb_StrRQ.Text = "";
            string str = cb_CustomType1.SelectedValue.ToString();
            if (str == "1")
            {
                // Clearing the selection and then nulling ItemsSource makes the next assignment of
                // the same TypeSunList instance a real change, so the combo box rebuilds its items
                // from the refilled list. Any SelectionChanged raised meanwhile sees a null
                // SelectedValue, which cb_CustomType2_SelectionChanged tolerates.
                cb_CustomType2.SelectedIndex = -1;
                cb_CustomType2.ItemsSource = null;
                AddTypeSunListAIOT();
                wp_NetWork.Visibility = Visibility.Collapsed;
            }
            else if (str == "2")
            {
                cb_CustomType2.SelectedIndex = -1;
                cb_CustomType2.ItemsSource = null;
                AddTypeSunListIPC();
                wp_NetWork.Visibility = Visibility.Visible;
                cb_ITEM.Visibility = Visibility.Collapsed;
            }
            else if (str == "3")
            {
                cb_CustomType2.SelectedIndex = -1;
                cb_CustomType2.ItemsSource = null;
                AddTypeSunListLowpower();
                wp_NetWork.Visibility = Visibility.Visible;
                cb_ITEM.Visibility = Visibility.Collapsed;
            }
        }
        private void cb_CustomType2_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            tb_StrRQ.Text = "";
            string type = cb_CustomType1.SelectedValue.ToString();//取值
            string model = "";
            if (cb_CustomType2.SelectedValue != null) model = cb_CustomType2.SelectedValue.ToString();
            // For AIOT the code is the model Value itself, such as "A3/4". The ITEM option is only
            // offered for the two "/4" models, A3/4 and A6/4.
            if (type=="1") {
                tb_StrRQ.Text = model;
                if ("A3/4" == model || "A6/4" == model)
                    cb_ITEM.Visibility = Visibility.Visible;
                else
                    cb_ITEM.Visibility = Visibility.Collapsed;
            }else if(type == "2" || type == "3") {

                if (cb_NetWork.SelectedValue!=null)
                {
                    string net = cb_NetWork.SelectedValue.ToString();
                    if (!string.IsNullOrEmpty(net))
                    {
                        // Network values "4" and "5" are the entries whose names contain "4G".
                        // Only they show the ITEM option.
                        if (net == "4" || net == "5")
                            cb_ITEM.Visibility = Visibility.Visible;
                        else
                            cb_ITEM.Visibility = Visibility.Collapsed;
                        if (!string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(net))
                        {
                            // The code is the model prefix followed by the network value. For
                            // example, "C1/" with "4" gives "C1/4".
                            tb_StrRQ.Text = model + "" + net;
                        }
                    }
                }
            }
        }
        //cb_NetWork
        private void cb_NetWork_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // This handler does not clear tb_StrRQ first. The box keeps its old text when model or
            // network is empty, and is otherwise replaced. For example, "B2/" with "3" gives
            // "B2/3".
            string model = cb_CustomType2.SelectedValue.ToString();//取值
            string net = cb_NetWork.SelectedValue.ToString();

            if (net == "4" || net == "5")
                cb_ITEM.Visibility = Visibility.Visible;
            else
                cb_ITEM.Visibility = Visibility.Collapsed;

            if (!string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(net)) {
                tb_StrRQ.Text = model + "" + net;
            }
        }
        public void SetText(string str, bool isV3,bool isITEM) {
            SrtRQ = str;
            tb_StrRQ.Text = str;
            // Setting IsChecked raises cb_V3_Checked or cb_V3_Unchecked when the state changes,
            // which shows or hides wp_V3 to match.
            cb_V3.IsChecked = isV3;
            cb_ITEM.IsChecked = isITEM;
        }

        #region 窗体最大化，最小化，大小调整
        private void Grid_MouseMove(object sender, MouseEventArgs e) {
            if (e.LeftButton == MouseButtonState.Pressed) {
                DragMove();
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e) {
            string str = tb_StrRQ.Text;

            // A checked ITEM box counts only while it is visible. If the current model or network
            // hides it, isITEM is returned as false.
            if (cb_ITEM.Visibility == System.Windows.Visibility.Visible)
                isITEM = cb_ITEM.IsChecked.Value;
            else
                isITEM = false;
            // With V3 unchecked the dialog succeeds at once, without validating the code. It
            // returns isV3 false and an empty SrtRQ.
            if (cb_V3.IsChecked == false) {
                isV3 = false;
                SrtRQ = "";
                DialogResult = true;
                Close();
                return;
            }
            if (!string.IsNullOrEmpty(str)) {
                // A code is accepted only if it equals one whole entry of ToolStatics.SrtAIOTRQAll
                // (separated by '，' or ','), so no fragment of the list can pass.
                if (ToolStatics.SrtAIOTRQAll.Split(',', '，').Select(s => s.Trim()).Contains(str)) {
                    SrtRQ = str;
                    isV3 = true;
                    DialogResult = true;
                    Close();
                } else {
                    tb_Mg.Text = LangHelper.GetResource("ToolWPFControl_WindowPrintSet_xml_6"); 
                }
            } else {
                // An empty code with V3 checked keeps the dialog open and shows this message. A
                // non-empty code that is not on the list gets the message above instead.
                tb_Mg.Text = LangHelper.GetResource("ToolWPFControl_WindowPrintSet_xml_7");
            }
        }
        private void btc_max_Click(object sender, RoutedEventArgs e) {
            var btsender = sender as ButtonEx;
            if (btsender != null && btsender.Name != null) {
                switch (btsender.Name) {
                    case "btc_min": WindowState = WindowState.Minimized; break;
                    case "btc_Normal":  //窗体最大化
                        if (WindowState == WindowState.Normal) {
                            this.WindowState = WindowState.Maximized;
                        } else {
                            this.WindowState = WindowState.Normal;
                        }
                        break;
                    case "btc_Close":
                        Close();
                        break; //关闭窗体
                    default: break;
                }
            }
        }
        #endregion

        private void cb_V3_Unchecked(object sender, RoutedEventArgs e) {
            // wp_V3 can still be null if this fires while the XAML is loading, before the field is
            // assigned. Hence the check.
            if (wp_V3 != null) wp_V3.Visibility = Visibility.Collapsed;
        }

        private void cb_V3_Checked(object sender, RoutedEventArgs e) {
            if (wp_V3 != null) wp_V3.Visibility = Visibility.Visible;
        }
    }
}
