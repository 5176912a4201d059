/*
 * Finds a file in a folder by part of its name.
 */
using System.IO;

namespace zenvoVik.Library_Quasatia.FileOperate
{
    /// <summary>
    /// ファイル操作
    /// </summary>
    internal class LFileOperate
    {
        /// <summary>
        /// フォルダ内で名前に part を含むファイルの名前 (フォルダ無し) を返す。無ければ ""
        /// </summary>
        public static string FindFileContain(string part, string folder)
        {
            if (!Directory.Exists(folder)) return "";

            // The first name that contains part is returned, in Directory.GetFiles order, which is
            // not guaranteed to be sorted. Matching is case-sensitive, and a missing folder gives
            // the same "" as no match.
            foreach (string path in Directory.GetFiles(folder))
            {
                string name = Path.GetFileName(path);
                if (name.Contains(part)) return name;
            }
            return "";
        }
    }
}
