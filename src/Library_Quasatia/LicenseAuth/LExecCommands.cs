/*
 * Runs an external program without a window, waits for it to exit and returns what it wrote to
 * standard output.
 */
using System.ComponentModel;
using System.Diagnostics;
using zenvoVik.Utilities;

namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    /// <summary>
    /// 外部プログラムの実行
    /// </summary>
    internal class LExecCommands
    {
        /// <summary>
        /// プログラムを引数付きで実行し、標準出力 (最後の改行を除く) を返す。起動できなければ ""
        /// </summary>
        public static string ExecCommand2(string program, string arguments)
        {
            var info = new ProcessStartInfo(LocalPath.Convert(program), arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };

            try
            {
                using (var process = Process.Start(info))
                {
                    // The output is read to the end before WaitForExit, so the child cannot block
                    // on a full output pipe.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    // Only one trailing "\n" is removed, so output ending in "\r\n" keeps its
                    // "\r".
                    return output.EndsWith("\n") ? output.Substring(0, output.Length - 1) : output;
                }
            }
            catch (Win32Exception)
            {
                // A Win32Exception, which is what is thrown when the program cannot start, gives
                // "". Other exceptions reach the caller.
                return "";
            }
        }
    }
}
