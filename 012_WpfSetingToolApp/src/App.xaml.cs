using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using ToolCore;

namespace WpfSetingToolApp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Runs before the StartupUri window is created, so the window opens with its texts.
            LangHelper.LangInit();
            INI.reFilePathS();

            Current.DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            base.OnStartup(e);
        }

        void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Logger.Error(e.Exception, "App_DispatcherUnhandledException");
            e.Handled = true;
        }

        void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            foreach (var ex in e.Exception.InnerExceptions)
            {
                Logger.Error(ex, "APP____TaskScheduler_UnobservedTaskException");
            }
            e.SetObserved();
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception ex)
            {
                Logger.Fatal(ex, "APP()_CurrentDomain_UnhandledException");
            }
            Environment.Exit(0);
        }
    }
}
