/*
 * Starts the Windows Forms app as a single instance: a named mutex keyed on the product name
 * decides whether to open the startup form or just report that another copy is running. Unhandled
 * UI-thread exceptions go through one handler that logs the stack trace, shows it in an error box
 * and then kills the process.
 */
using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Global;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Runtime.InteropServices; //For DllImport Function
using System.Security.Cryptography; //For Encoding
using System.Text.RegularExpressions; //For Regular Expression

namespace Q6000
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Both settings must be applied before the first form is created, which is why they
            // come ahead of Run.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            /*20130621 - İşlenmemiş exceptionları yakalama */
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;

            //Create mutex
            bool myNewMutexCreated;
            // Asking for initial ownership under the product name makes the out flag true only for
            // the process that creates the mutex; later launches open the existing one and get
            // false.
            System.Threading.Mutex mRunOnce = new System.Threading.Mutex(true, System.Windows.Forms.Application.ProductName, out myNewMutexCreated);

            if (myNewMutexCreated)
            {
                Functions.LOG(DateTime.Now, System.Windows.Forms.Application.ProductName + " (" + System.Windows.Forms.Application.ProductVersion + ") started!");

                // Run blocks until the startup form closes, so the owned mutex stays held for the
                // whole session and is released only afterwards.
                System.Windows.Forms.Application.Run(new frmStartup());

                mRunOnce.ReleaseMutex();
            }
            else
            {
                string message = string.Format("The Program \"{0}\" is already running",
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
                Global.Functions.LOG("App", message);
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Rewraps the exception with a null sender, so the handler's log text starts with an
            // empty sender string before the stack trace.
            MainUIThreadExceptionHandler(null, new System.Threading.ThreadExceptionEventArgs(e.Exception));
        }


        /// <summary>
        /// İşlenmemiş Hatalar
        /// 20130621
        /// </summary>
        public static void MainUIThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string message = Convert.ToString(sender);
            message += "\r\n" + e.Exception.StackTrace;
            Functions.LOG("Err-Kill", message);
            message = "An unexpected error has occurred";
            message += ": \r";
            message += "\r\t" + Global.Variables.nameCurrentClass + " ---- ";
            message += Global.Variables.nameCurrentMethod + "\r";
            message += "\rPlease contact your service representative for assistance.";
            message = e.Exception.StackTrace;
            Functions.LOG("Err", message);
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Functions.LOG("Process", "Killed");
            // Kill ends the process at once, so nothing after the error box resumes the failed
            // operation.
            System.Diagnostics.Process.GetCurrentProcess().Kill(); //Hatada işlemi öldür
        }
    }
}
