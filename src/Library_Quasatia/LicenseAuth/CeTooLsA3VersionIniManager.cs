/*
 * Reads the product and data version details from an ini file under the executable's folder. The
 * file is loaded once, at construction, so later changes on disk are not seen.
 */
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;

namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    /// <summary>
    /// バージョン情報 (chk_verup\version.ini)
    /// [version] ver の先頭2文字が製品ID、県コードのセクションの ver がデータの年月
    /// </summary>
    internal class CeTooLsA3VersionIniManager
    {
        private CMemIniFile Ini_;

        public CeTooLsA3VersionIniManager()
        {
            Ini_ = new CMemIniFile(Path.Combine(Common.CurrentDirectory, @"chk_verup\version.ini"));
        }

        /// <summary>製品ID (2文字)</summary>
        public string GetProductID()
        {
            string ver = Ini_.ReadString(IniFileDef.SEC_VERSION, IniFileDef.KEY_VER, "");
            // A ver shorter than two characters is returned whole, so "" stays "".
            return ver.Length < 2 ? ver : ver.Substring(0, 2);
        }

        /// <summary>県コード (2文字)</summary>
        public string GetPrefCode()
        {
            // Returns the section-name constant itself rather than a value read from the file.
            return IniFileDef.SEC_AREACODE;
        }

        /// <summary>年月 (YYYYMM)</summary>
        public string GetYearMonth()
        {
            return Ini_.ReadString(IniFileDef.SEC_AREACODE, IniFileDef.KEY_VER, "");
        }
    }
}
