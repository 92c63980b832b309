/*
 * Drives a user control that pages through cloud-stored test results, exports them to an Excel
 * file and uploads rows from an Excel file back to the cloud. Every handler reaches shared state
 * through the view model locator resource, mainly QueryDIDView's PageInfoToCloud and the
 * TestResultModelTCloud filter. Slow work runs on Tasks started by hand, which post status text to
 * tbk_Excel and show prompts through the application dispatcher. An upload is stopped when the
 * cancel button clears isReImportOPS, which the upload loop reads after each row. ReEnabled locks
 * the other buttons and swaps the upload and cancel buttons while an upload runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using WpfAppTestTool.Controls;
using ToolControls;
using System.Windows.Threading;
using ToolWPFControl;
using BelnoLix;

namespace WpfAppTestTool.ControlsDB
{
    /// <summary>
    /// UCCloufDB.xaml 的交互逻辑
    /// </summary>
    public partial class UCCloufDB : UserControl
    {
        /// <summary>
        /// Set true when an upload starts and cleared by the cancel button or when the loop ends.
        /// It is written on the UI thread and read by the background upload task after each row.
        /// </summary>
        private bool isReImportOPS = false;
        //引用VM数据
        private ViewModelLocator Locator
        {
            // Looked up anew from application resources on each access; the as cast gives null
            // rather than throwing if the resource is not a ViewModelLocator.
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        public UCCloufDB()
        {
            InitializeComponent();
        }

        #region 事件

        private void Bt_GetFactory_Click(object sender, RoutedEventArgs e)
        {
            if (tb_QFactory.Text == null)
            {
                tb_QFactory.Text = "";
            }

            // The dialog is preloaded with the current factory text, which the null check above
            // guarantees is a string.
            WindowFactoryEx window = new WindowFactoryEx();
            window.Window_LoadedDB(tb_QFactory.Text);
            window.Owner = Application.Current.MainWindow;
            var dialogResult = window.ShowDialog();
            // Only a confirmed dialog updates the text box and the FactoryID filter, and only when
            // the click came from a ButtonEx; a cancelled dialog leaves both untouched.
            if (dialogResult == true && sender is ButtonEx)
            {
                int iFactoryID = window.FactoryID;
                tb_QFactory.Text = window.FactoryInfo;
                //设置厂家ID
                Locator.QueryDIDView.TestResultModelTCloud.FactoryID = iFactoryID.ToString();
            }
        }

        private void Bt_Query_Click(object sender, RoutedEventArgs e)
        {
            //查询分页
            ButtonEx bt = sender as ButtonEx;
            if (bt != null)
            {
                // Tag selects the action: 1 moves back a page, 2 moves forward, and any other tag
                // restarts at page 1.
                string btTag = bt.Tag.ToString();
                if (Locator.QueryDIDView.PageInfoToCloud == null)
                {
                    Locator.QueryDIDView.PageInfoToCloud = new PageInfo();
                }
                //上一页
                if (btTag == "1")
                {
                    // Page never drops below 1; at page 1 or less it is set to 1.
                    if (Locator.QueryDIDView.PageInfoToCloud.Page > 1)
                    {
                        Locator.QueryDIDView.PageInfoToCloud.Page -= 1;
                    }
                    else
                    {
                        Locator.QueryDIDView.PageInfoToCloud.Page = 1;
                    }
                }
                //下一页
                else if (btTag == "2")
                {
                    // With Total 0 or less the page is left as it is, and the same page is fetched
                    // again.
                    if (Locator.QueryDIDView.PageInfoToCloud.Total > 0)
                    {
                        if (Locator.QueryDIDView.PageInfoToCloud.PageSize <= 0)
                        {
                            Locator.QueryDIDView.PageInfoToCloud.PageSize = 100;
                        }
                        // With PageSize 100, Total 250 gives 349 / 100 = 3 pages, so page 2
                        // becomes 3 and page 3 stays 3.
                        int pageCount = (Locator.QueryDIDView.PageInfoToCloud.Total + 99) / Locator.QueryDIDView.PageInfoToCloud.PageSize;
                        if (Locator.QueryDIDView.PageInfoToCloud.Page < pageCount)
                        {
                            Locator.QueryDIDView.PageInfoToCloud.Page += 1;
                        }
                        else
                        {
                            if (pageCount <= 0)
                            {
                                pageCount = 1;
                            }
                            Locator.QueryDIDView.PageInfoToCloud.Page = pageCount;                           
                        }
                    }
                }
                else
                {
                    Locator.QueryDIDView.PageInfoToCloud.Page = 1;
                }
                //获取数据
                Locator.QueryDIDView.GetTestResultModelToCloud(Locator.QueryDIDView.PageInfoToCloud.Page);

                //开线程补充总数
                Task task = new Task(() =>
                {
                    // The page itself is fetched synchronously before this task starts, so
                    // RealTotal is filled in after the rows appear. Status text goes through the
                    // dispatcher because the task runs off the UI thread.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        tbk_Excel.Text = "正在计算设备总数,请稍后...";
                    }));

                    // The count comes from the export routine called with an empty file name and
                    // false as its last argument, and its return value is stored as the total.
                    int realTotal = Locator.QueryDIDView.GetExcelTestResultModelCloud("", 3, false, false);

                    Locator.QueryDIDView.PageInfoToCloud.RealTotal = realTotal;

                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        tbk_Excel.Text = "";
                    }));
                });
                task.Start();
            }
        }

        private void tbk_QFactory_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the box to blank or whitespace also clears the FactoryID filter, so the ID
            // picked earlier is not kept.
            if (string.IsNullOrWhiteSpace(tb_QFactory.Text))
            {
                ///厂家ID为空
                Locator.QueryDIDView.TestResultModelTCloud.FactoryID = "";
            }
        }

        #endregion

        #region 导出Excel

        // 进入导出Excel流程
        private void ButtonEx_Excel_Click(object sender, RoutedEventArgs e)
        {
            //选择文件保存路劲
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = " (.xlsx)|*.xlsx|(.xls)|*.xls";
            // The default file name is built from the current time.
            dialog.FileName = DateTime.Now.ToString("yyyyMMddhhmmss");
            var result = dialog.ShowDialog();
            // Yes is accepted alongside OK as confirmation; any other result exports nothing.
            if (result == System.Windows.Forms.DialogResult.Yes
                || result == System.Windows.Forms.DialogResult.OK)
            {
                // Called on the UI thread, so the status text is set at once; the export itself
                // runs on a background task.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    tbk_Excel.Text = "正在导出,请稍后...";
                }));

                GetExcelTestResultModelCloud(dialog.FileName,
                         3,
                         Locator.QueryDIDView.TestResultModelTCloud.Subtype);
            }
        }

        /// <summary>
        /// Starts a task that runs the export with true as the last argument and then reports
        /// through a prompt. A return of 0 selects one resource message and any other value selects
        /// the other, each appended to the file name.
        /// </summary>
        private void GetExcelTestResultModelCloud(string strFileName, int type, bool isdouble)
        {
            Task task = new Task(() =>
            {
                if (Locator.QueryDIDView.GetExcelTestResultModelCloud(strFileName,
                          3,
                          Locator.QueryDIDView.TestResultModelTCloud.Subtype, true) == 0)
                {
                    MessageBoxShowOKButton(strFileName + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                }
                else
                {
                    MessageBoxShowOKButton(strFileName + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }

            }
            );
            task.Start();

        }

        /// <summary>
        /// Shows a modal warning prompt with one OK button after clearing the status text.
        /// Dispatcher.Invoke blocks until the prompt closes, so a background caller waits for it
        /// and gets the dialog result back.
        /// </summary>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                //OK提示框
                tbk_Excel.Text = "";
                WinPrompt window = new WinPrompt(messageBoxText, "", ToolControls.PromptType.Warning,
                    ToolCore.LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = window.ShowDialog();

            }
               ));
            return result;
        }

        #endregion 导出

        #region  excel导入

        /// <summary>
        ///上传
        /// 进入导入Excel
        /// </summary>
        private void Bt_upload_Click(object sender, RoutedEventArgs e)
        {
            //选择文件
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "(.xlsx)|*.xlsx|(.xls)|*.xls";
            var result = dialog.ShowDialog();
            string strPath = null;
            // Only a confirmed dialog yields a path; a cancelled one leaves strPath null and
            // nothing is imported.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                strPath = dialog.FileName;
            }
            if (!string.IsNullOrEmpty(strPath))
            {
                GetExelDBImport(strPath);
            }
        }
        #endregion

        private void Bt_escupload_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling only clears the flag, and the buttons come back here at once. The upload
            // task finishes the row it is on, then breaks and restores the buttons again when it
            // ends.
            this.isReImportOPS = false;

            ReEnabled(true);
        }

        //获取execl表到数据库
        private void GetExelDBImport(string fileName)
        {
            // An upload needs a logged-in cloud storage user; without one the prompt is shown and
            // the file is not read.
            if (Locator.Main.storageUserCloud == null)
            {
                MessageBoxShowOKButton("未登录云存储账号,无法导入！");
                return;
            }

            List<TestResultModel> TestResultModeldata;

            // Reads the workbook into a list of models through the out parameter; a null or empty
            // list is reported below as a wrong document.
            BelnoLix.ClassExcel.Instance.GetInfo4GPassDataTableToExcelExDBFail(fileName, out TestResultModeldata);

            if (TestResultModeldata != null && TestResultModeldata.Count > 0)
            {
                int count = TestResultModeldata.Count;
                // The flag is set before the task starts, so the first stop check sees true unless
                // cancel is pressed.
                this.isReImportOPS = true;
                //开始导入时按钮不可用
                Application.Current.Dispatcher.Invoke(() =>
                {
                    ReEnabled(false);

                });
                Task task = new Task(() =>
                {
                   
                    // Rows go from last to first, and the status shows the index i, so the shown
                    // number counts down to 0; for 5 rows it shows 4, 3, 2, 1, 0.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            tbk_Excel.Text = string.Format("正在上传设备到平台,请稍后{0}...", i);
                        }));
                        try
                        {
                            var testResultModel = TestResultModeldata[i];
                            // Each uploaded row takes the current user, that user's factory and
                            // the current time, whatever the file held, and is a passed device as
                            // every row of the cloud page is (the file has no pass column).
                            testResultModel.IsPass = true;
                            testResultModel.User = Locator.Main.UserModel.Name;
                            testResultModel.FactoryID = Locator.Main.UserModel.FactoryID.ToString();
                            //重新写入上传时间
                            testResultModel.TestTime = DateTime.Now;

                            // A false return only posts a failure message, and the loop moves on
                            // to the next row.
                            if (!Locator.QueryDIDView.ReImportOPS(testResultModel, true))
                            {
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    tbk_Excel.Text = string.Format("正在上传设备到平台,请稍后{0}失败，历史数据没有类型无法上传...", i);
                                }));
                            }
                            //判断是否停止
                            if (!this.isReImportOPS)
                            {
                                // Checked after each row is sent, so a cancel takes effect once
                                // the current upload returns.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception in one row is logged and the loop continues with the
                            // next row; the stop check is skipped for that row.
                            Logger.Error(ex, "UCNoCloudDB--Bt_upload_Click--导出");
                        }
                    }
                    // Runs whether the loop ran to the end or broke on cancel, resetting the
                    // status text and flag and restoring the buttons.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        tbk_Excel.Text = "";

                        this.isReImportOPS = false;

                        ReEnabled(true);
                    });
                });
                task.Start();
            }
            else
            {
                MessageBoxShowOKButton("文档数据不对，请检查文档是否正确！");
            }
        }
        //界面可用
        private void ReEnabled(bool Enabled)
        {
            // The factory, query, export and paging buttons follow Enabled; while they are
            // disabled, the cancel button is shown in place of upload, and enabling swaps them
            // back.
            Bt_QFactory.IsEnabled = Enabled;
            Bt_Query.IsEnabled = Enabled;
            Bb_Excel.IsEnabled = Enabled;
            Bt_Next.IsEnabled = Enabled;
            Bt_Previous.IsEnabled = Enabled;
            if (Enabled == false)
            {
                Bt_upload.Visibility = Visibility.Collapsed;
                Bt_escupload.Visibility = Visibility.Visible;
            }
            else
            {
                Bt_upload.Visibility = Visibility.Visible;
                Bt_escupload.Visibility = Visibility.Collapsed;
            }
        }
    }
}
