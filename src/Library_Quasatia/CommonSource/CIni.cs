/*
 * Wraps an in-memory ini file and turns one section into a list of values.
 */
using System.Collections.Generic;
using zenvoVik.Library_Quasatia.IniFiles;

namespace zenvoVik.Library_Quasatia.CommonSource
{
    /// <summary>
    /// iniファイル読み込みクラス
    /// </summary>
    internal class CIni
    {
        private CMemIniFile Ini_;

        public CIni(string file_name)
        {
            Ini_ = new CMemIniFile(file_name);
        }

        /// <summary>
        /// セクションの各行の値を取得 (区切り文字の無い行は行全体)
        /// </summary>
        public void load(string section, out List<string> list, char separator)
        {
            Ini_.ReadSection(section, out List<string> keys);
            list = new List<string>();
            foreach (string key in keys)
            {
                // For a key that contains the separator, the text after its first occurrence is
                // used. For example, with ',' the key "1,ABC" gives "ABC". Otherwise the key's
                // value is read, and a line with no '=' comes back whole.
                list.Add(key.IndexOf(separator) < 0 ? Ini_.ReadString(section, key, key) : key.Substring(key.IndexOf(separator) + 1));
            }
        }
    }
}
