/*
 * Starts the main window, with exceptions on the UI thread routed to a handler instead of the
 * default error dialog.
 */
using System;
using System.Windows.Forms;

namespace PhotoMarathon
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }

        /// <summary>
        /// Writes the exception to the error file and returns, so the message loop keeps running.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Shared.WriteErrorFile(e.Exception);

        }
    }

}
