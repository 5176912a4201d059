/*
 * Reports whether a process with the given name is running: the directory and extension are
 * stripped from process_name, then each running process's name is compared with culture-sensitive,
 * case-sensitive CompareTo until the first match.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace zenvoVik.Library_Quasatia.ProcessModule
{
    internal class LProcessModule
    {
        public static bool CheckStartingProcess(string process_name)
        {
            string name = Path.GetFileNameWithoutExtension(process_name);
            Process[] ary = Process.GetProcesses();
            bool boRet = false;
            foreach (Process p in ary)
            {
                if (p.ProcessName.CompareTo(name) == 0)
                {
                    boRet = true;
                    break;
                }
            }
            return boRet;
        }
    }
}
