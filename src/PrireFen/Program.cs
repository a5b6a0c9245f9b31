/*
 * Starts the main form only if a named mutex can be acquired immediately; a second copy shows a
 * notice and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;


namespace PrireFen
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Mutex runOnly = new Mutex(false, "ThisShouldOnlyRunOnce");
            // A zero timeout makes WaitOne return false at once when another process already holds
            // the mutex.
            bool alreadyRunning = !runOnly.WaitOne(0, false);
            if (!alreadyRunning)
            {
                Application.Run(new MainForm());
                // Keeps the mutex referenced until Run returns, so garbage collection cannot
                // release it while the form is open.
                GC.KeepAlive(runOnly);
            }
            else
            {
                MessageBox.Show("此程序已经运行!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }




    }
}
