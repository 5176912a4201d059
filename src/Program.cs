/*
 * Starts the tool as a single instance. A mutex named after the product is tried without waiting,
 * and only the process that gets it sets up visual styles and runs the main form; a later start
 * only shows a message asking the user to close the running copy. The main form runs only after
 * the licence check passes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using zenvoVik.Library_Quasatia.LicenseAuth;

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

                // ライセンス認証に通ったときだけメイン画面を開く
                CeTooLsA3VersionIniManager version_ini = new CeTooLsA3VersionIniManager();
                if (!new CTechnosToolsLicenseAuth().Auth(version_ini.GetProductID(), version_ini.GetPrefCode(), version_ini.GetYearMonth()))
                {
                    return;
                }
                Application.Run(new MainForm());
                GC.KeepAlive(mutex);
            }
        }
    }
}
