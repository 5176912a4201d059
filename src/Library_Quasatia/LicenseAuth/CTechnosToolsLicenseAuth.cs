/*
 * Gates start-up on the licence. Auth first confirms through the pchecker.exe helper that the
 * protector answers, then makes sure status\license.ini is there, calling
 * LGetLicenseFile.GetLicenseFile when it is missing or isLicenseEmpty is true. It then decodes the
 * key stored for technos_prefcode and yearmonth and asks pchecker to confirm it. When no file
 * exists, or the stored key fails, the user is asked for a key once and it is checked again; every
 * helper reply is compared as text, with a message box for each known failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using zenvoVik.Library_Quasatia.LicenseAuth;
using zenvoVik.Library_Quasatia.IniFiles;
using zenvoVik.Library_Quasatia.LString;
using zenvoVik.Library_Quasatia.ProcessModule;

namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    internal class CTechnosToolsLicenseAuth
    {
        /// <summary>
        /// Relative to Header.Common.CurrentDirectory; the key sits in a section named by
        /// technos_prefcode under a key named by yearmonth.
        /// </summary>
        const string LICENSE_INI_PATH = @"status\license.ini";
        const string VERSION_INI_PATH = @"chk_verup\version.ini";
        //==============================================================================
        //【メソッド名】 CTechnosToolsLicenseAuth
        //
        //【処理概要】 
        // [コンストラクタ]
        //==============================================================================
        public CTechnosToolsLicenseAuth()
        {

        }

        //==============================================================================
        //【メソッド名】 ~CTechnosToolsLicenseAuth
        //
        //【処理概要】 
        // [デストラクタ]
        //==============================================================================
        ~CTechnosToolsLicenseAuth()
        {
        }

        //==============================================================================
        //【メソッド名】 ConnectedProtect
        //
        //【処理概要】 
        //プロテクタの通信チェック
        //  pchecker.exeで{TOOL_ID_LENGTH} {TECHNOSPREFCODE_LENGTH} {YEARMONTH_LENGTH}
        // の返り値が"NO_PROTECTER"だったら繋がってないとする
        //==============================================================================
        public bool ConnectedProtect()
        {
            // Only pchecker's answer about the protector matters here: only the exact reply
            // "NO_PROTECTER" counts as missing, and any other output, empty included, lets
            // start-up go on.
            string param = "23 210010 aaaaaaaa";
            string ret = ExecPchecker(param);
            if (ret == "NO_PROTECTER")
            {
                MessageBox.Show("『テクノスV2』プロテクタが接続されていません。\r\n本ツールを終了してから接続してください。", "プロテクタ関連", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        //==============================================================================
        //【メソッド名】 Auth
        //
        //【処理概要】 
        // ツールID, テクノス県コード, 年月を引数に
        // ライセンス認証を行う。
        //
        // status\license.iniが存在しない場合
        // license.iniからライセンスを読み取り照合を試みる
        // 
        //==============================================================================
        public bool Auth(string product_id, string technos_prefcode, string yearmonth)
        {
            // Returns false at once when the protector is missing; ConnectedProtect has already
            // shown the message.
            if (!ConnectedProtect())
            {
                return false;
            }

            string path = Path.Combine(Header.Common.CurrentDirectory, LICENSE_INI_PATH);
            // A missing file is fetched; a present one for which isLicenseEmpty is true is deleted
            // first, so the fetch starts from no file.
            if (!File.Exists(path))
            {
                LGetLicenseFile.GetLicenseFile();
            }
            else if (LGetLicenseFile.isLicenseEmpty())
            {
                File.Delete(path);
                LGetLicenseFile.GetLicenseFile();
            }

            // Still no file after fetching: ask for a key before the first check, since there is
            // nothing to read.
            if (!File.Exists(path))
            {
                if (!InputLicense(technos_prefcode, yearmonth))
                {
                    return false;
                }
                return CheckLicense(product_id, technos_prefcode, yearmonth);
            }
            else
            {
                if (CheckLicense(product_id, technos_prefcode, yearmonth))
                {
                    return true;
                }

                // CheckLicense may already have explained the failure; this notice leads into one
                // prompt and one more check, and a second failure returns false without another
                // prompt.
                MessageBox.Show("ライセンスが登録されていないか、一致しません。\r\nライセンスを登録してください。", "ライセンス関連", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                if (!InputLicense(technos_prefcode, yearmonth))
                {
                    return false;
                }
                return CheckLicense(product_id, technos_prefcode, yearmonth);                            
            }
        }

        //==============================================================================
        //【メソッド名】 ExecPchecker
        //
        //【処理概要】 
        // chk_verup\pchecker.exe pram1 pram2 pram3 のようにexeを実行した時のリターンを返す
        //==============================================================================
        private string ExecPchecker(string param)
        {
            // Runs chk_verup\pchecker.exe with the given argument line and returns its output as
            // ExecCommand2 gives it.
            return LExecCommands.ExecCommand2(Path.Combine(Header.Common.CurrentDirectory, @"chk_verup\pchecker.exe "), param);
        }

        //==============================================================================
        //【メソッド名】 CheckLicense
        //
        //【処理概要】 
        //  CTechnosToolsLicense::CheckLicense()
        //==============================================================================
        private bool CheckLicense(string product_id, string technos_prefcode, string yearmonth)
        {
            // A missing entry reads as empty; myDecoder returns empty for it, and pchecker is
            // asked all the same.
            string license = ReadLicenseIniFile(technos_prefcode, yearmonth);
            CProtect4Tools2 Protect = new CProtect4Tools2();
            string result = Protect.myDecoder(product_id, license, yearmonth);
            // The arguments are technos_prefcode, yearmonth and the decoded password, separated by
            // single spaces; pchecker's reply, not the local decode, decides validity.
            string param = technos_prefcode;
            param += " ";
            param += yearmonth;
            param += " ";
            param += result;

            string ret = ExecPchecker(param);
            // One trailing carriage return is cut, so the comparisons below also match output that
            // ends in one.
            if(ret.Length > 0 && ret.Substring(ret.Length - 1, 1) == "\r")
            {
                ret = ret.Substring(0, ret.Length - 1);
            }
            if (ret == "VALID")
            {
                return true;
            }
            else
            {
                // Empty output, "NO_PROTECTER" and "INVALID" each get their own message; any other
                // reply fails without one.
                if (String.IsNullOrEmpty(ret))
                {
                    MessageBox.Show("ライセンスを確認できませんでした。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (ret == "NO_PROTECTER")
                {
                    MessageBox.Show("『テクノスV2』プロテクタが接続されていません。本ツールを終了してから接続してください。", "プロテクタ関連", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (ret == "INVALID")
                {
                    MessageBox.Show("ライセンスが無効です。", "ライセンス関連", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return false;
        }
        //==============================================================================
        //【メソッド名】 InputLicense
        //
        //【処理概要】 
        // ライセンス入力フォーム呼び出し
        //==============================================================================
        private bool InputLicense(string technos_prefcode, string yearmonth)
        {
            // The prompt starts with the tool name from the [version] section of
            // chk_verup\version.ini, empty when it is absent.
            string prompt = ReadToolNameFromVersionIniFile();
            
            prompt += "の\r\n\r\nライセンスを登録してください。";

            LicenseInputForm form = new LicenseInputForm();
            form.SetPrompt(prompt);
            // On OK the entered key is saved and true is returned without checking it, since Auth
            // checks it right after; Cancel leaves the file untouched.
            if(form.ShowDialog() == DialogResult.OK)
            {
                WriteLicenseIniFile(technos_prefcode, yearmonth, form.GetLicense());
                return true;
            }

            return false;
        }

        //==============================================================================
        //【メソッド名】 WriteLicenseIniFile
        //
        //【処理概要】 
        // ライセンスをexeが置かれたディレクトリのstatus/license.iniに書き込み
        //==============================================================================
        private void WriteLicenseIniFile(string technos_prefcode, string yearmonth, string license)
        {
            string currentdir = Header.Common.CurrentDirectory;
            // The status folder is created first so the ini file can be placed in it;
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.Combine(currentdir, "status"));
            CMemIniFile inifile = new CMemIniFile(Path.Combine(currentdir, LICENSE_INI_PATH));

            inifile.WriteString(technos_prefcode, yearmonth, license);
        }

        //==============================================================================
        //【メソッド名】 ReadLicenseIniFile
        //
        //【処理概要】 
        // ライセンスをexeが置かれたディレクトリのstatus/license.iniから読み込み
        //==============================================================================
        private string ReadLicenseIniFile(string technos_prefcode, string yearmonth)
        {
            CMemIniFile inifile = new CMemIniFile(Path.Combine(Header.Common.CurrentDirectory, LICENSE_INI_PATH));

            return inifile.ReadString(technos_prefcode, yearmonth, "");
        }

        //==============================================================================
        //【メソッド名】 ReadToolNameFromVersionIniFile
        //
        //【処理概要】 
        // chk_verup/version.iniからツール名を読みだす
        //==============================================================================
        private string ReadToolNameFromVersionIniFile()
        {
            CMemIniFile inifile = new CMemIniFile(Path.Combine(Header.Common.CurrentDirectory, VERSION_INI_PATH));

            return inifile.ReadString("version", "name", "");
        }
    }
}
