/*
 * Code-behind for a WPF user control that passes test-item and equipment-type selections to the
 * SetTestitem view model from the "Locator" resource, and exports that view model's test items to
 * CSV when the button is clicked. The export opens a save dialog, then writes a localized header
 * line, a blank line and one comma-separated row per item. It reports success or failure in a
 * modal prompt window. Outside code can call setcb_equipmentType to move the combo box to the view
 * model's current type.
 */
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using ToolControls;
using ToolModels;
using ToolViewModels.ViewModel;
namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// SetingTestitemControl.xaml 的交互逻辑
    /// </summary>
    public partial class SetingTestitemControl : System.Windows.Controls.UserControl
    {
        private ViewModelLocator Locator
        {
            get
            {
                return System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;
            }
        }

        public SetingTestitemControl()
        {
            InitializeComponent();
        }

        private void lv_TestitemModelS_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var testitem = e.AddedItems[0] as TestitemModel;
                Locator.SetTestitem.OnselectedChangedCommand(testitem);
            }
        }
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var equipmentType = e.AddedItems[0] as EquipmentType;
                Locator.SetTestitem.OnqueryComman(equipmentType);
            }
        }
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            // The export always reads the view model's current collection at the moment of the
            // click.
            GetData(Locator.SetTestitem.TestitemModels);
        }
        public void setcb_equipmentType()
        {
            // A null current type leaves the combo box's existing selection unchanged.
            if (Locator.SetTestitem.CurEquipmentTypesModel != null)
            {
                cb_equipmentType.SelectedItem = Locator.SetTestitem.CurEquipmentTypesModel;
            }
        }
        public void GetData(ObservableCollection<TestitemModel> TestitemModels)
        {
            // A null or empty collection only shows a localized notice; no dialog opens and no
            // file is written.
            if (TestitemModels == null || TestitemModels.Count == 0)
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("WpfAppTestTool_SetingTestitem_cs_1"));
                return;
            }
            var sfd = new SaveFileDialog();

            sfd.Filter = "csv(*.csv)|*.csv";
            sfd.DefaultExt = "csv";
            sfd.FilterIndex = 0;
            sfd.Title = ToolCore.LangHelper.GetResource("WpfAppTestTool_SetingTestitem_cs_2");
            // The default file name is the current time down to ten-thousandths of a second, so
            // quick repeated exports still get distinct names.
            sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            try
            {
                // Cancelling the dialog ends the method quietly.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    int ByteCount = 1024;
                    // The buffer grows by 1024 characters for each started block of 2000 items.
                    // For example, 4500 items gives Ceiling(2.25) = 3, so the buffer is 3072.
                    int ByesLength = (int)Math.Ceiling(TestitemModels.Count / 2000d);
                    //表格流写入器  
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(sfd.FileName, false, Encoding.Default, ByteCount * ByesLength);

                    writer.WriteLine(ToolCore.LangHelper.GetResource("WpfAppTestTool_SetingTestitem_cs_3"));
                    writer.WriteLine();
                    if (TestitemModels != null)
                    {
                        foreach (var testitem in TestitemModels)
                        {
                            // Each row holds thirteen fields in fixed order, and every field, the
                            // last included, is followed by a comma.
                            string strTestitem = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},",
                             testitem.Name, testitem.NO, testitem.IsAutomatic, testitem.IsArtificial, testitem.Isback, testitem.IsManual, testitem.IsWaitSignal, testitem.Parameter1name, testitem.Parameter1Min, testitem.Parameter1Max, testitem.Parameter2name, testitem.Parameter2Min, testitem.Parameter2Max);

                            writer.WriteLine(strTestitem);

                        }
                    }
                    writer.Flush();
                    writer.Close();
                    // The success notice appends the chosen file path to the localized text.
                    MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("WpfAppTestTool_SetingTestitem_cs_4") + sfd.FileName.Trim());
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from writing is logged under this control's
                // name and then shown as a localized failure notice.
                ToolCore.Logger.Error(ex, "SetingTestitemControl");
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("WpfAppTestTool_SetingTestitem_cs_5"));
            }
        }
        #region Method
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            // The method returns the prompt's ShowDialog result; the false here is only the
            // starting value.
            bool? result = false;

            // Dispatcher.Invoke runs synchronously on the UI thread, so result is set before the
            // return, even when the method is called from another thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var win = new WinPrompt(messageBoxText, "", PromptType.Info, ToolCore.LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = win.ShowDialog();
            }));
            return result;
        }
        #endregion
    }
}
