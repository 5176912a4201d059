/*
 * Starts the tool as a single instance. A mutex named after the product is tried without waiting,
 * and only the process that gets it sets up visual styles and runs the main form; a later start
 * only shows a message asking the user to close the running copy.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace zenvoVik
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mutex = new Mutex(false, Application.ProductName);
            bool isMutexAcquired = mutex.WaitOne(0, false);

            if (!isMutexAcquired)
            {
                MessageBox.Show(
                    "現在起動している処分場判定ツールProを終了してください。",
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }
    }
}
