using System;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApp
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // This will allow the application to continue running after an exception has been thrown
                // but not handled.
                e.Handled = true;
                // Reporting is queued on the dispatcher so it runs after this handler returns.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {

            // Any failure while reporting is swallowed so it cannot raise another unhandled
            // exception.
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes and line breaks would break the JavaScript string literal built
                // below. They are turned into single quotes and \n escapes.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n").Replace("\n", "\\n");

                // Throwing inside the page hands the message to the browser's own error reporting.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }

        }
    }
}
