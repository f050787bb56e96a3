/*
 * Starts the WinForms app with FPrincipal as its main form. Before that it hooks a handler for
 * UI-thread exceptions, which shows the message and stack trace and offers Abort, Retry or Ignore.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace UniaoSped
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Subscribed before Application.Run so that exceptions raised in the message loop
            // reach the handler.
            Application.ThreadException += new ThreadExceptionEventHandler(GlobalErrorHandler);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FPrincipal());
        }
        /// <summary>
        /// Abort exits, while Retry and Ignore both just return and let the message loop continue.
        /// If the detailed box fails, a fallback box is shown and the app exits whatever is chosen.
        /// </summary>
        private static void GlobalErrorHandler(object sender, ThreadExceptionEventArgs e)
        {
            var result = DialogResult.Cancel;
            var ex = e.Exception;
            try
            {
                var msg = string.Format("{0}{1}{1}{2}", ex.Message, "\n", ex.StackTrace);
                result = MessageBox.Show(msg, "Unhandled Exception", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
            }
            catch
            {
                try
                {
                    MessageBox.Show("Unhandled Thread Exception", "Fatal Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                }
                finally
                {
                    Application.Exit();
                }
            }

            if (result == DialogResult.Abort)
                Application.Exit();
        }
    }
}
