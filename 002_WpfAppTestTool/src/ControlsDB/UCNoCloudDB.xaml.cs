/*
 * Lists test results that have not yet been sent to the cloud, and lets the user page through
 * them, export them to Excel and upload them to the platform. Admins can also re-upload rows
 * listed in an Excel file, or sync from the platform. All query state and filters live on the
 * shared QueryDIDView view model, which is reached through the application's "Locator" resource.
 * Long work runs on Task threads and updates the UI only through Dispatcher.Invoke. The
 * isReImportOPS flag lets the stop button end an upload loop, and ReEnabled locks the other
 * buttons while one runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using BelnoLix;
using System.Collections.ObjectModel;

namespace WpfAppTestTool.ControlsDB
{
    /// <summary>
    /// UCNoCloudDB.xaml 的交互逻辑
    /// </summary>
    public partial class UCNoCloudDB : UserControl
    {
        /// <summary>
        /// Set true when an upload loop starts. Cleared by the stop button or when the loop
        /// finishes. Each loop checks it after every item and breaks once it is false.
        /// </summary>
        private bool isReImportOPS;

        /// <summary>
        /// 工厂信息子界面
        /// </summary>
        public UCNoCloudDB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looked up in application resources on every access; the as-cast yields null if the
        /// resource is not a ViewModelLocator.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// Only a user with Rank 1 and Name "admin" gets the Excel-import and platform-sync buttons
        /// shown; for anyone else they keep their XAML visibility.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //运维管理员帐号重新导入运维功能
            if (Locator.Main.UserModel.Rank == 1 && Locator.Main.UserModel.Name == "admin")
            {
                this.Bb_GetExcel.Visibility = Visibility.Visible;
                this.Bb_GetOPSData.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        ///  读取工厂
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_GetFactory_Click(object sender, RoutedEventArgs e)
        {
            // Null text becomes empty so that Window_LoadedDB always receives a string to search
            // with.
            if (this.tb_QFactory.Text == null)
            {
                this.tb_QFactory.Text = "";
            }

            // The picker opens modally over the main window, preloaded with the current box text.
            WindowFactoryEx windowFactory = new WindowFactoryEx();
            windowFactory.Window_LoadedDB(this.tb_QFactory.Text);
            windowFactory.Owner = Application.Current.MainWindow;
            bool? dialogResult = windowFactory.ShowDialog();
            // The choice is applied only when the dialog returns true and the sender is a
            // ButtonEx; otherwise it is discarded.
            if (dialogResult == true && sender is ButtonEx)
            {
                int factoryID = windowFactory.FactoryID;
                this.tb_QFactory.Text = windowFactory.FactoryInfo;
                // The factory filter is stored as a string on the shared query model, so the next
                // query uses it.
                Locator.QueryDIDView.TestResultModelNoCloud.FactoryID = factoryID.ToString();
            }
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_Query_Click(object sender, RoutedEventArgs e)
        {
            // This handler serves three buttons. Tag "1" goes to the previous page, "2" to the
            // next page, and any other tag restarts at page 1. A null Tag would throw here.
            if (sender is ButtonEx bt)
            {
                var tag = bt.Tag.ToString();
                // PageInfo is created on first use so the paging arithmetic below always has an
                // object.
                if (Locator.QueryDIDView.PageInfoNoCloud == null)
                {
                    Locator.QueryDIDView.PageInfoNoCloud = new PageInfo();
                }

                switch (tag)
                {
                    case "1":
                        //上一页
                        if (Locator.QueryDIDView.PageInfoNoCloud.Page > 1)
                        {
                            Locator.QueryDIDView.PageInfoNoCloud.Page = Locator.QueryDIDView.PageInfoNoCloud.Page - 1;
                        }
                        else
                        {
                            Locator.QueryDIDView.PageInfoNoCloud.Page = 1;
                        }
                        break;
                    case "2":
                        //下一页
                        if (Locator.QueryDIDView.PageInfoNoCloud.Total > 0)
                        {
                            // A PageSize of zero or below is forced to 100 so the division below
                            // cannot divide by zero.
                            if (Locator.QueryDIDView.PageInfoNoCloud.PageSize <= 0)
                            {
                                Locator.QueryDIDView.PageInfoNoCloud.PageSize = 100;
                            }
                            // With PageSize 100 this rounds up: a Total of 250 gives 349 / 100 = 3
                            // pages.
                            var pages = (Locator.QueryDIDView.PageInfoNoCloud.Total + 99) / Locator.QueryDIDView.PageInfoNoCloud.PageSize;
                            // Below the last page it steps forward. Otherwise Page is pinned to
                            // the last page, with a minimum of 1. When Total is 0, Page is left
                            // unchanged.
                            if (Locator.QueryDIDView.PageInfoNoCloud.Page < pages)
                            {
                                Locator.QueryDIDView.PageInfoNoCloud.Page = Locator.QueryDIDView.PageInfoNoCloud.Page + 1;
                            }
                            else
                            {
                                if (pages <= 0)
                                {
                                    pages = 1;
                                }
                                Locator.QueryDIDView.PageInfoNoCloud.Page = pages;
                            }
                        }

                        break;
                    default:
                        Locator.QueryDIDView.PageInfoNoCloud.Page = 1;
                        break;
                }

                // The chosen page loads synchronously on the UI thread; the total count is worked
                // out afterwards in the background.
                Locator.QueryDIDView.GetTestResultModelNoCloud(Locator.QueryDIDView.PageInfoNoCloud.Page);

                // The count call can be slow, so it runs off the UI thread. Its return value is
                // stored as RealTotal, and a status message is shown only while it runs.
                Task countTask = new Task(() =>
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.tbk_Excel.Text = $"正在计算设备总数,请稍后...";
                    }));
                    int count = Locator.QueryDIDView.GetExcelTestResultModelNoCloud("", 2);
                    Locator.QueryDIDView.PageInfoNoCloud.RealTotal = count;
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.tbk_Excel.Text = "";
                    }));
                });
                // The task is started but not awaited, so the click returns at once.
                countTask.Start();
            }
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Excel_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = " (.xlsx)|*.xlsx|(.xls)|*.xls";
            // With the "hh" format the hour is on a 12-hour clock, so 15:00 appears as "03".
            saveFileDialog.FileName = DateTime.Now.ToString("yyyyMMddhhmmss");
            var result = saveFileDialog.ShowDialog();
            // Either OK or Yes counts as confirmation; any other result does nothing.
            if (result == System.Windows.Forms.DialogResult.Yes
                    || result == System.Windows.Forms.DialogResult.OK)
            {
                // This handler already runs on the UI thread, so the Invoke executes inline before
                // the export starts.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.tbk_Excel.Text = "正在导出,请稍后...";
                }));
                // The export's result prompt clears this status text again.
                ExportNoCloudToExcel(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Runs the export on a background task. A return of 0 shows the resource message
        /// ToolWPFControl_CustomParameter_cs_53; any other value shows
        /// ToolWPFControl_CustomParameter_cs_54.
        /// </summary>
        private void ExportNoCloudToExcel(string strFileName)
        {
            Task task = new Task(() =>
            {
                if (Locator.QueryDIDView.GetExcelTestResultModelNoCloud(strFileName, 2, Locator.QueryDIDView.TestResultModelNoCloud.Subtype, true) == 0)
                {
                    MessageBoxShowOKButton(strFileName + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                }
                else
                {
                    MessageBoxShowOKButton(strFileName + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
            });
            task.Start();
        }


        /// <summary>
        /// 主线程提交的消息提示
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <returns></returns>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            // The result is captured by the closure. Dispatcher.Invoke blocks until the dialog
            // closes, so the value is set before it is returned.
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Showing any prompt also clears the status text, which ends the "exporting"
                // message.
                this.tbk_Excel.Text = "";
                WinPrompt win = new WinPrompt(messageBoxText, "", PromptType.warn
                                              , LangHelper.GetResource("Tool_OK"));
                result = win.ShowDialog();


            }));

            return result;
        }

        /// <summary>
        /// Emptying the factory box also drops the FactoryID filter, so later queries do not keep
        /// filtering by a factory that is no longer shown.
        /// </summary>
        private void tb_QFactory_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.tb_QFactory.Text))
            {
                Locator.QueryDIDView.TestResultModelNoCloud.FactoryID = "";
            }
        }


        /// <summary>
        /// 开始使用程序上传信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_upload_Click(object sender, RoutedEventArgs e)
        {
            // Uploading requires a cloud storage login; without one the user is told and nothing
            // starts.
            if (Locator.Main.storageUserCloud == null)
            {
                MessageBoxShowOKButton("未登录云存储账号,无法导入！");
                return;
            }
            // The count is taken before the task starts. Items are then processed from the last
            // index down, so RemoveAt(i) never shifts an item that is still waiting. With 3 items,
            // the order is 2, 1, 0.
            var count = Locator.QueryDIDView.TestResultModelSNoCloud.Count;
            // The flag is set before the task starts, so the stop button is effective from the
            // first item.
            this.isReImportOPS = true;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ReEnabled(false);
            }));
            Task task = new Task(() =>
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        // Invoke is synchronous, so the shared loop variable i is read before the
                        // loop advances.
                        this.tbk_Excel.Text = $"正在上传设备到平台,请稍后{i}...";
                    }));
                    try
                    {
                        TestResultModel testResultModel = Locator.QueryDIDView.TestResultModelSNoCloud[i];
                        // On success the item is removed from the bound list on the UI thread. On
                        // failure it stays in the list and the status line reports it.
                        if (Locator.QueryDIDView.ReImportOPS(testResultModel))
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                Locator.QueryDIDView.TestResultModelSNoCloud.RemoveAt(i);
                            }));
                        }
                        else
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                this.tbk_Excel.Text = $"正在上传设备到平台,请稍后{i}失败，历史数据没有类型无法上传...";
                            }));
                        }
                        // The stop check runs after each item. An exception skips this check, and
                        // the loop moves on to the next item.
                        if (!this.isReImportOPS)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "UCNoCloudDB--Bt_upload_Click--导出");
                    }
                }
                // This runs whether the loop finishes or breaks. It resets the flag and restores
                // the buttons.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.tbk_Excel.Text = "";
                    this.isReImportOPS = false;
                    ReEnabled(true);
                }));
            });
            task.Start();
        }
        /// <summary>
        ///  停止使用程序上传信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_escupload_Click(object sender, RoutedEventArgs e)
        {
            // Both the page flag and the view model's own flag are cleared. The buttons come back
            // at once, while a running loop stops only after its current item.
            this.isReImportOPS = false;
            Locator.QueryDIDView.isReImportOPS = false;
            ReEnabled(true);
        }

        /// <summary>
        /// Locks or unlocks the query, paging, export and import buttons, and swaps the upload and
        /// stop buttons so that only one of them is visible. It must be called on the UI thread.
        /// </summary>
        private void ReEnabled(bool Enabled)
        {
            this.Bt_QFactory.IsEnabled = Enabled;
            this.Bt_Query.IsEnabled = Enabled;
            this.Bb_Excel.IsEnabled = Enabled;
            this.Bt_Next.IsEnabled = Enabled;
            this.Bt_Previous.IsEnabled = Enabled;
            this.Bb_GetExcel.IsEnabled = Enabled;
            this.Bb_GetOPSData.IsEnabled = Enabled;
            if (!Enabled)
            {
                this.Bt_upload.Visibility = Visibility.Collapsed;
                this.Bt_escupload.Visibility = Visibility.Visible;
            }
            else
            {
                this.Bt_upload.Visibility = Visibility.Visible;
                this.Bt_escupload.Visibility = Visibility.Collapsed;
            }
        }




        #region excel导入
        /// <summary>
        /// Each Excel row becomes a filter on the shared query model. The matching rows are queried
        /// and uploaded one by one, and the list is then cleared. If the file dialog is cancelled,
        /// the list is empty and the loop does not run, but the buttons are still disabled and then
        /// restored.
        /// </summary>
        private void UpdataImportOPSdata()
        {
            List<TestResultModel> testResultModelS = new List<TestResultModel>();
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "(.xlsx)|*.xlsx|(.xls)|*.xls";
            var result = openFileDialog.ShowDialog();
            string strPath = null;
            if (result == System.Windows.Forms.DialogResult.Yes
                    || result == System.Windows.Forms.DialogResult.OK)
            {
                strPath = openFileDialog.FileName;
            }

            if (!string.IsNullOrEmpty(strPath))
            {
                ClassExcel.Instance.GetDIDInfoDataTableToExcelHeadFDB(strPath, out testResultModelS);
            }
            var count = testResultModelS.Count;
            this.isReImportOPS = true;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ReEnabled(false);
            }));
            Task task = new Task(() =>
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.tbk_Excel.Text = $"正在上传设备到平台,请稍后{i}...";
                    }));
                    try
                    {
                        // These writes overwrite the page's own filter fields. After the import,
                        // the filters hold the values of the last row processed.
                        Locator.QueryDIDView.TestResultModelNoCloud.DID = testResultModelS[i].DID;
                        Locator.QueryDIDView.TestResultModelNoCloud.User = testResultModelS[i].User;
                        Locator.QueryDIDView.TestResultModelNoCloud.CloudUser = testResultModelS[i].CloudUser;
                        if (testResultModelS[i].TestTime == DateTime.Today)
                        {
                            Locator.QueryDIDView.TestResultModelNoCloud.StartTime = testResultModelS[i].TestTime.AddDays(180);
                        }
                        else
                        {
                            // When TestTime is not exactly today's midnight, the window spans one
                            // day on each side: 10:00 on day D searches from D-1 10:00 to D+1
                            // 10:00.
                            Locator.QueryDIDView.TestResultModelNoCloud.StartTime = testResultModelS[i].TestTime.AddDays(-1);

                        }
                        Locator.QueryDIDView.TestResultModelNoCloud.EndTime = testResultModelS[i].TestTime.AddDays(1);
                        // Page 0 is passed here; the query fills TestResultModelSNoCloud, and the
                        // loop below reads that list.
                        Locator.QueryDIDView.GetTestResultModelNoCloud(0);
                        foreach (TestResultModel testResultModel in Locator.QueryDIDView.TestResultModelSNoCloud)
                        {
                            // Each matched result is uploaded under the logged-in user.
                            DBHelper.Instance.uploadTestResultModelNoCloud(testResultModel, Locator.Main.UserModel);
                        }

                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            // The list is cleared on the UI thread so the next row starts from an
                            // empty result set.
                            Locator.QueryDIDView.TestResultModelSNoCloud.Clear();
                        }));

                        if (!this.isReImportOPS)
                        {
                            break;
                        }

                        // A short pause between rows.
                        Thread.Sleep(10);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "UCNoCloudDB--Bt_upload_Click--导出");
                    }
                }
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.tbk_Excel.Text = "";
                    this.isReImportOPS = false;
                    ReEnabled(true);
                }));
            });
            task.Start();
        }


        private void ButtonEx_GetExcel_Click(object sender, RoutedEventArgs e)
        {
            UpdataImportOPSdata();
        }
        #endregion
        #region 从平台同步数据

        /// <summary>
        /// 从平台同步数据 runs in QueryDIDViewModel.UpdataImportOPSdataEx; this page shows its
        /// progress and keeps its buttons disabled until it ends.
        /// </summary>
        private void ButtonEx_GetOPSData_Click(object sender, RoutedEventArgs e)
        {
            // Buttons are disabled first. The view model reports progress through the callback,
            // which is marshalled to the UI thread here.
            ReEnabled(false);
            var task = Locator.QueryDIDView.UpdataImportOPSdataEx(progressText => Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.tbk_Excel.Text = progressText;
            })));
            // ContinueWith runs however the task ends, including on a fault, so the buttons are
            // always re-enabled and the status is always cleared.
            task.ContinueWith(t => Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.tbk_Excel.Text = "";
                ReEnabled(true);
            })));
        }
        #endregion

    }
}
