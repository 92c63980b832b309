/*
 * Sets up the WPF app's language from an INI setting at startup and routes unhandled exceptions
 * from the dispatcher, the app domain and unobserved tasks to the Logger. Dispatcher and task
 * faults are logged and suppressed so the app keeps running, while app-domain faults end the
 * process. On exit, it may relaunch itself when the main view model asks for a restart.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using ToolCore;
using ToolViewModels.ViewModel;

namespace WpfNVRSetApp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private ViewModelLocator Locator
        {
            get
            {
                // FindResource throws if no "Locator" resource exists; the `as` cast yields null
                // if the resource is some other type.
                return Current.FindResource("Locator") as ViewModelLocator;
            }
        }
        protected override void OnStartup(StartupEventArgs e)
        {
            // Takes the Lang key of the WinActivation section in the app's config file and passes
            // it to LangHelper.LangInit.
            LangHelper.LangInit(INI.ReadIni("WinActivation", "Lang", INI.WpfNVRSetAppConfig));
            INI.reFilePathS();

            //Trap all killed exceptions that are tricky to find!
            Current.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException +=
            new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            System.Threading.Tasks.TaskScheduler.UnobservedTaskException +=
            new EventHandler<System.Threading.Tasks.UnobservedTaskExceptionEventArgs>(
                TaskScheduler_UnobservedTaskException);
        }

        void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.Error(e.Exception, "App_DispatcherUnhandledException");
            // Setting Handled stops the dispatcher from ending the app after the error is logged.
            e.Handled = true;
        }

        void TaskScheduler_UnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            // The AggregateException can wrap several faults, so each inner exception is logged
            // separately.
            foreach (var ex in e.Exception.InnerExceptions)
            {
                Logger.Error(ex,"APP____TaskScheduler_UnobservedTaskException");
            }
            // Marking the exception as observed stops it from being escalated.
            e.SetObserved();
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var ex = e.ExceptionObject as Exception;
            if(ex!=null)
            {
                Logger.Fatal(ex, "APP()_CurrentDomain_UnhandledException");
            }
            // The process ends with code 0 whether or not the object was an Exception and got
            // logged.
            Environment.Exit(0);
        }
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                base.OnExit(e);
                // A relaunch happens only when the main view model has set AppRestart.
                if (Locator.Main.AppRestart)
                {
                    // Starts the same executable again in the current working directory.
                    ProcessStartInfo application = new ProcessStartInfo(Assembly.GetExecutingAssembly().Location)
                    {
                        UseShellExecute = true,
                        WorkingDirectory = Environment.CurrentDirectory
                    };
                    Process.Start(application);
                    App.Current.Shutdown();
                }
            }
            catch { }
        }
    }
}
