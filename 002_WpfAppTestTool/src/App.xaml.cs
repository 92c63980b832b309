/*
 * Keeps the program to one running copy, shows the main window and installs process-wide exception
 * logging. A mutex named after the process decides startup: a second copy finds it already owned,
 * shows a localized message and kills itself before any window appears. On exit the main view
 * model's automatic test and video client are stopped, and its AppRestart flag can launch a new
 * copy.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Threading;
using ToolViewModels.ViewModel;
using ToolCore;
using System.Windows.Threading;
using System.Threading.Tasks;

namespace WpfAppTestTool
{
    ///<summary>
    ///App.xaml 的交互逻辑
    ///</summary>
    public partial class App : Application
    {
        private bool _createdNew;
        /// <summary>
        /// Held in a field for the app's lifetime; _createdNew comes back false when another
        /// process already owns a mutex of the same name.
        /// </summary>
        private Mutex _mutex;
        /// <summary>
        /// Looks up the "Locator" application resource on every access; a resource of another type
        /// gives null.
        /// </summary>
        private ViewModelLocator Locator => Current.FindResource("Locator") as ViewModelLocator;

        private App()//构造函数
        {
        }
        protected override void OnStartup(StartupEventArgs e)
        {

            Logger.Info("OnStartup__001");
            LangHelper.LangInit("");

            INI.reFilePathS();

            Process process = Process.GetCurrentProcess();
            // The name is only the process name, so copies started from executables with different
            // names do not block each other.
            _mutex = new Mutex(true, process.ProcessName, out _createdNew);
            if (!_createdNew)
            {
                MessageBox.Show(LangHelper.GetResource("WpfAppTestTool_WorkitemControl_cs_1"), "", MessageBoxButton.OK);
                process.Kill();
            }
            base.OnStartup(e);

            var main = new MainWindow();
            main.Show();

            // These handlers are attached only after the main window is shown, so an exception
            // thrown while building it does not reach them.
            Current.DispatcherUnhandledException += App_DispatcherUnhandledException;//UI线程抛出异常时触发
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;//任务线程抛出异常时触发
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;//异常未被捕获时触发
        }


        protected override void OnExit(ExitEventArgs e)
        {
            // Any exception from these steps is swallowed so shutdown is not interrupted;
            // base.OnExit has already run first.
            try
            {
                base.OnExit(e);
                Locator.Main.IsAutomaticTest = false;
                Locator.Main.VideoNetClient_Stop();
                if (Locator.Main.AppRestart)
                {
                    System.Windows.Forms.Application.Restart();
                }
            }
            catch {; }
        }

        /// <summary>
        /// UI线程异常处理
        /// </summary>
        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.Error(e.Exception, "App_DispatcherUnhandledException");
            e.Handled = true;//把 Handled 属性设为true，表示此异常已处理，这样就不会导致程序崩溃
        }
        /// <summary>
        /// Task线程内未捕获异常处理事件
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            foreach (Exception ex in e.Exception.InnerExceptions)
            {
                Logger.Error(ex, "APP____TaskScheduler_UnobservedTaskException");
            }
            e.SetObserved();//设置该异常已察觉（这样处理后就不会引起程序崩溃）
        }
        /// <summary>
        ///  非UI线程未捕获异常处理事件(例如自己创建的一个子线程)
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                Logger.Fatal(ex, "APP()_CurrentDomain_UnhandledException");
            }
            // Exits with code 0 whether or not the exception object was an Exception.
            System.Environment.Exit(0);//使程序结束
        }
    }
}
