/*
 * A WPF user control for querying failed test results. It lets the user pick a factory through a
 * dialog, page through results held on the shared QueryDIDView view model, and export them to an
 * Excel file. Every handler reaches that view model through the Locator resource, so PageInfoFail
 * and TestResultModelFail persist between clicks and are created when first needed. The paging
 * handlers adjust Page and then ask the view model to reload that page. Export runs on a
 * background task and sends its prompt back to the UI dispatcher.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using ToolControls;

namespace WpfAppTestTool.ControlsDB
{
    /// <summary>
    /// UCFailDB.xaml 的交互逻辑
    /// </summary>
    public partial class UCFailDB : System.Windows.Controls.UserControl
    {

        //定义视图模式定位器(注意要加类型前缀，否则会引用同名的其它厂商的C#定位器命名空间)  
        private ViewModelLocator Locator
        {
            // The resource is looked up again on each access. The "as" cast yields null if the
            // resource is not a ViewModelLocator.
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        public UCFailDB()
        {
            InitializeComponent();
        }

        private void Bt_GetFactory_Click(object sender, RoutedEventArgs e)
        {
            if (tb_QFactory.Text == null) tb_QFactory.Text = "";

            WindowFactoryEx window = new WindowFactoryEx();
            window.Window_LoadedDB(tb_QFactory.Text);
            window.Owner = Application.Current.MainWindow;
            bool? result = window.ShowDialog();
            // The chosen factory is written back only when the dialog is confirmed and the sender
            // is a ButtonEx. The model is created first so that FactoryID has somewhere to be
            // stored.
            if (result == true && sender is ButtonEx)
            {
                int FactoryID = window.FactoryID;
                if (Locator.QueryDIDView.TestResultModelFail == null)
                    Locator.QueryDIDView.TestResultModelFail = new TestResultModel();
                tb_QFactory.Text = window.FactoryInfo;
                Locator.QueryDIDView.TestResultModelFail.FactoryID = FactoryID.ToString();
            }
        }

        private void Bt_Query_Click(object sender, RoutedEventArgs e)
        {
            ButtonEx bt = sender as ButtonEx;
            if (bt != null)
            {
                // The button Tag selects the action: "1" goes to the previous page, "2" to the
                // next page, and any other value resets to page 1.
                string strTag = bt.Tag.ToString();
                if (Locator.QueryDIDView.PageInfoFail == null)
                    Locator.QueryDIDView.PageInfoFail = new PageInfo();

                if (strTag == "1")
                {
                    if (Locator.QueryDIDView.PageInfoFail != null)
                    {
                        // This keeps Page from dropping below 1.
                        if (Locator.QueryDIDView.PageInfoFail.Page > 1)
                            Locator.QueryDIDView.PageInfoFail.Page--;
                        else
                            Locator.QueryDIDView.PageInfoFail.Page = 1;
                    }
                }
                else if (strTag == "2")
                {
                    if ((Locator.QueryDIDView.PageInfoFail != null) && (Locator.QueryDIDView.PageInfoFail.Total > 0))
                    {
                        if (Locator.QueryDIDView.PageInfoFail.PageSize <= 0)
                            Locator.QueryDIDView.PageInfoFail.PageSize = 100;
                        // Ceiling division gives the page count. For example, with Total 250 and
                        // PageSize 100, (250 + 99) / 100 = 3, so Next stops at page 3.
                        int maxPage = (Locator.QueryDIDView.PageInfoFail.Total + Locator.QueryDIDView.PageInfoFail.PageSize - 1) / Locator.QueryDIDView.PageInfoFail.PageSize;
                        if (Locator.QueryDIDView.PageInfoFail.Page < maxPage)
                            Locator.QueryDIDView.PageInfoFail.Page++;
                        else
                        {
                            // This guards against a zero page count so that Page is clamped to at
                            // least 1.
                            if (maxPage <= 0)
                                maxPage = 1;
                            Locator.QueryDIDView.PageInfoFail.Page = maxPage;
                        }
                    }
                }
                else
                {
                    Locator.QueryDIDView.PageInfoFail.Page = 1;
                }
                // The reload runs for every tag, even when Page did not change, such as Next on
                // the last page or when Total is 0.
                Locator.QueryDIDView.GetTestResultModelFail(Locator.QueryDIDView.PageInfoFail.Page);

            }
        }

        private void tb_QFactory_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the textbox clears the factory filter, so a later query is no longer
            // limited to the previously chosen factory.
            if (string.IsNullOrWhiteSpace(tb_QFactory.Text) && Locator.QueryDIDView.TestResultModelFail != null)
            {
                Locator.QueryDIDView.TestResultModelFail.FactoryID = "";
            }
        }

        #region 导出Excel
        /// <summary>
        /// 新开一个线程导出Excel
        /// </summary>
        /// <param name="strFileName"></param>
        private void ExportFailToExcel(string strFileName)
        {
            Task exportTask = new Task(() =>
            {                
                // The export reads Subtype from TestResultModelNoCloud. A return value of 0
                // selects one localized message suffix, and any other value selects the other.
                if (Locator.QueryDIDView.GetExcelTestResultModelFail(strFileName, 1, Locator.QueryDIDView.TestResultModelNoCloud.Subtype, true) == 0)
                    MessageBoxShowOKButton(strFileName + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                else
                    MessageBoxShowOKButton(strFileName + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
            });
            exportTask.Start();
        }

        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;

            // Invoke blocks the background task until the prompt closes. The dialog result
            // captured in the closure is then returned. The status text set before the export is
            // cleared here.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                tbk_Excel.Text = "";
                WinPrompt winPrompt = new ToolControls.WinPrompt(messageBoxText, "", PromptType.Information, LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = winPrompt.ShowDialog();
            }));
            return result;
        }
        /// <summary>
        /// 导出Excel，触发"导出"按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Excel_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = " (.xlsx)|*.xlsx|(.xls)|*.xls";
            // The default file name is built from the current timestamp.
            sfd.FileName = DateTime.Now.ToString("yyyyMMddhhmmss");

            System.Windows.Forms.DialogResult result = sfd.ShowDialog();

            // Any other dialog result, such as Cancel, skips the export.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                // The click handler already runs on the UI thread, so this sets the status text at
                // once. The text stays until MessageBoxShowOKButton clears it after the export
                // finishes.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    tbk_Excel.Text = "正在导出,请稍后...";
                }));
                ExportFailToExcel(sfd.FileName);
            }
        }

        #endregion
    }
}
