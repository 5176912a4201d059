/*
 * Keeps an ini file's lines in memory and answers section and key lookups by scanning them in
 * order. The constructor reads every line once and detects the encoding from a BOM. WriteString
 * edits the list and then rewrites the whole file in that encoding. Section and key names match
 * case-insensitively, and a section runs until the next bracketed line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace zenvoVik.Library_Quasatia.IniFiles
{
    /// <summary>
    /// iniファイルをメモリに読み込んで扱うクラス
    /// 文字コードはBOMで判定し (無ければUTF-8)、最初のセクションより前の行は読み飛ばす
    /// </summary>
    internal class CMemIniFile
    {
        private string FileName_;
        /// <summary>
        /// Starts as UTF-8 without a BOM. After reading, it is replaced by the encoding the reader
        /// detected, so saving writes the file back in that encoding.
        /// </summary>
        private Encoding Encoding_;
        private List<string> Lines_;

        public CMemIniFile(string file_name)
        {
            FileName_ = file_name;
            Encoding_ = new UTF8Encoding(false);
            Lines_ = new List<string>();

            // A missing file leaves the list empty. Reads then return their defaults, and the
            // first WriteString creates the file.
            if (File.Exists(file_name))
            {
                using (var reader = new StreamReader(file_name, Encoding_, true))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Lines_.Add(line);
                    }
                    // The reader settles its encoding only once reading has begun, so the encoding
                    // is taken after the loop.
                    Encoding_ = reader.CurrentEncoding;
                }
            }
        }

        /// <summary>
        /// セクションの各行のキーを取得 ('=' の無い行は行全体)
        /// </summary>
        public void ReadSection(string section, out List<string> keys)
        {
            keys = new List<string>();
            int i = FindSection(section);
            if (i < 0) return;

            // The scan starts just after the section header and stops at the next section.
            for (i++; i < Lines_.Count && !IsSection(Lines_[i]); i++)
            {
                string line = Lines_[i].Trim();
                if (line.Length == 0 || line.StartsWith(";")) continue;

                int pos = line.IndexOf('=');
                // A line such as "Price = 100" gives the key "Price".
                keys.Add(pos < 0 ? line : line.Substring(0, pos).Trim());
            }
        }

        /// <summary>
        /// 値を取得
        /// </summary>
        public string ReadString(string section, string key, string default_value)
        {
            int i = FindKey(section, key);
            if (i < 0) return default_value;

            string line = Lines_[i];
            // Everything after the first '=' is returned trimmed, so "a = b=c" gives "b=c".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 値を書き込み、ファイルに保存
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            string line = key + "=" + value;
            int i = FindKey(section, key);
            // An existing key is replaced in place. A new key is inserted directly after its
            // section header, so it becomes the section's first entry. A missing section is
            // appended at the end.
            if (i >= 0)
            {
                Lines_[i] = line;
            }
            else
            {
                i = FindSection(section);
                if (i < 0)
                {
                    Lines_.Add("[" + section + "]");
                    Lines_.Add(line);
                }
                else
                {
                    Lines_.Insert(i + 1, line);
                }
            }
            // Each call rewrites the whole file, so a series of writes costs one full save apiece.
            File.WriteAllLines(FileName_, Lines_, Encoding_);
        }

        private static bool IsSection(string line)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private int FindSection(string section)
        {
            for (int i = 0; i < Lines_.Count; i++)
            {
                // Trim('[', ']') strips every leading and trailing bracket, so "[[A]]" also
                // matches "A".
                if (IsSection(Lines_[i]) && string.Equals(Lines_[i].Trim().Trim('[', ']'), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private int FindKey(string section, string key)
        {
            int i = FindSection(section);
            if (i < 0) return -1;

            // Unlike ReadSection, this scan does not skip comment lines; a line such as ";k=v" has
            // the key ";k". The first matching key wins, so later duplicates are never read.
            for (i++; i < Lines_.Count && !IsSection(Lines_[i]); i++)
            {
                int pos = Lines_[i].IndexOf('=');
                if (pos >= 0 && string.Equals(Lines_[i].Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
