/*
 * Copies the license file placed at install time into the status folder, and tests whether the
 * active copy is empty. Both paths are relative to the executable's folder.
 */
using System.IO;
using zenvoVik.Header;

namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    /// <summary>
    /// ライセンスファイル (status\license.ini) の取得
    /// </summary>
    internal class LGetLicenseFile
    {
        const string LICENSE_INI_PATH = @"status\license.ini";
        /// <summary>インストール時に置かれるライセンスファイル</summary>
        const string INSTALLED_LICENSE_INI_PATH = @"chk_verup\license.ini";

        /// <summary>
        /// インストール時に置かれたライセンスファイルがあれば status に取り込む
        /// </summary>
        public static void GetLicenseFile()
        {
            string source = Path.Combine(Common.CurrentDirectory, INSTALLED_LICENSE_INI_PATH);
            // With no installed file nothing changes, so an existing status copy is kept.
            if (!File.Exists(source)) return;

            Directory.CreateDirectory(Path.Combine(Common.CurrentDirectory, "status"));
            // Overwrite is on, so each call replaces the status copy with the installed file.
            File.Copy(source, Path.Combine(Common.CurrentDirectory, LICENSE_INI_PATH), true);
        }

        /// <summary>
        /// ライセンスファイルが空か
        /// </summary>
        public static bool isLicenseEmpty()
        {
            string path = Path.Combine(Common.CurrentDirectory, LICENSE_INI_PATH);
            // A file of only whitespace counts as empty. The file must exist, because ReadAllText
            // throws when it does not.
            return File.ReadAllText(path).Trim().Length == 0;
        }
    }
}
