/*
 * Starts the Windows Forms app on a single-threaded apartment and routes unhandled UI-thread
 * exceptions to a handler that offers a restart or an exit. It then opens MainForm, passing the
 * command-line arguments only when there are any.
 */
using System;
using System.Windows.Forms;

namespace EncryptingData
{
    static class Program
    {
        /// <summary>
        /// Thê ĐIểM chính cửa ứng dụng.
        /// </summary>
        [STAThread] //thiết lập hàm Single-Thread
        static void Main(string[] args)
        {
            //Mã thiết lập bảo trì lỗi
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            // Both style settings must run before the first form is created, which is why they
            // come ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length <= 0)
                Application.Run(new MainForm());
            else
                Application.Run(new MainForm(args));
        }

        // Xer lí lỗi ngoại lệ
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            WriteToLog(e.Exception.Message);

            DialogResult dr = MessageBox.Show(Properties.Resources.AppThreadException, Application.ProductName, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // Retry restarts the application; Cancel (the default button) or closing the box ends
            // it.
            if (dr == DialogResult.Retry)
            {
                Application.Restart();
                return;
            }

            Application.Exit();
        }

        private static void WriteToLog(string msg)
        {
            if (String.IsNullOrEmpty(msg))
                return;
        }
    }
}
