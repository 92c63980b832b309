/*
 * Sets up language resources at startup and installs three process-wide exception handlers that
 * log through ToolCore.Logger. Exceptions on the UI thread are logged and then marked handled, so
 * the application keeps running. Unobserved task exceptions are logged once for each inner
 * exception. Exceptions at the AppDomain level are logged as fatal, and then the process exits.
 */
namespace WPFEasySearch
{
    using NLog;
    using System;
    using System.Threading.Tasks;
    using System.Windows;

    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            ToolCore.LangHelper.LangInit();
            Application.Current.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += new EventHandler<UnobservedTaskExceptionEventArgs>(TaskScheduler_UnobservedTaskException);
        }

        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            ToolCore.Logger.Error(e.Exception, "App_DispatcherUnhandledException");
            // Marking the exception handled stops WPF from ending the application after a
            // UI-thread error.
            e.Handled = true;
        }

        private void TaskScheduler_UnobservedTaskException(
            object sender, UnobservedTaskExceptionEventArgs e)
        {
            foreach (var ex in e.Exception.InnerExceptions)
            {
                ToolCore.Logger.Error(ex, "APP____TaskScheduler_UnobservedTaskException");
            }
            // Marking the exception observed stops the runtime from escalating it any further.
            e.SetObserved();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                ToolCore.Logger.Fatal(ex, "APP()_CurrentDomain_UnhandledException");
            }
            // The process exits with code 0 whether or not ExceptionObject was an Exception.
            System.Environment.Exit(0);
        }
    }
}
