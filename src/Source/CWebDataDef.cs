/*
 * Reads a settings file into memory and answers two questions about it: a single value, and
 * whether a URL contains every value of a section. The factory binds it to webdat.ini in the dat
 * folder.
 */
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;

namespace zenvoVik.Source
{
    /// <summary>
    /// Web 設定 (dat\webdat.ini)
    /// </summary>
    internal class CWebDataDef
    {
        private CMemIniFile Ini_;

        public CWebDataDef(string file_name)
        {
            Ini_ = new CMemIniFile(file_name);
        }

        /// <summary>
        /// 設定値を取得 (無ければ "")
        /// </summary>
        public string get_param(string section, string key)
        {
            return Ini_.ReadString(section, key, "");
        }

        /// <summary>
        /// URL がセクションのすべての値を含むか
        /// </summary>
        public bool is_include_section_all_param(string section, string url)
        {
            Ini_.ReadSection(section, out var keys);
            // An empty or missing section returns false rather than matching any URL.
            if (keys.Count == 0) return false;

            foreach (string key in keys)
            {
                // Matching is a plain substring test, so an empty value matches any URL.
                if (!url.Contains(get_param(section, key))) return false;
            }
            return true;
        }
    }

    /// <summary>
    /// CWebDataDef の生成
    /// </summary>
    internal class CWebDataDefFactory
    {
        public static CWebDataDef create()
        {
            return new CWebDataDef(Path.Combine(Common.CurrentDirectory, @"dat\webdat.ini"));
        }
    }
}
