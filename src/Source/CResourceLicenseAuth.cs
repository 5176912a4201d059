/*
 * Checks whether each of eight resource data files in the dat folder belongs to the licence
 * recorded in local settings. Init reads the prefecture code, product ID and year-month from the
 * version settings and the licence string from status\license.ini. Auth then finds each file by a
 * name fragment, and CryptAuth compares fields from the file's first line against those settings.
 * The name of every file that fails is logged and returned; an empty list means every file passed.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.FileOperate;
using zenvoVik.Library_Quasatia.IniFiles;
using zenvoVik.Library_Quasatia.LicenseAuth;

namespace zenvoVik.Source
{
	/// <summary>
	/// リソースファイル認証クラス
	/// </summary>
	class CResourceLicenseAuth
	{
		private string ResourcePath_;
		private string PrefCode_;
		private string ProductID_;
		private string YearMonth_;
		private string License_;

        #region "デストラクタ/コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CResourceLicenseAuth()
		{
			Init();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CResourceLicenseAuth()
		{

		}
		#endregion

		#region "公開メソッド"
		/// <summary>
		/// 認証処理
		/// </summary>
		public List<string> Auth()
		{
			//リソースがあるフォルダ
			string folder_path = Path.Combine(Common.CurrentDirectory, @"dat\");

			//認証失敗したリソースを入れる
			List<string> auth_failed_list = new List<string>();

			//リソースファイル認証
			string file_name;
            #region "地区ファイル"
            // The pattern below repeats eight times: find the file whose name contains the
            // fragment and test it. A failure adds the name that was found, which may be empty
            // when no file matched.
            file_name = LFileOperate.FindFileContain("DA01", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の地区ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "歩掛ファイル"
            file_name = LFileOperate.FindFileContain("DB01", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の歩掛ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "処分場座標ファイル"
            file_name = LFileOperate.FindFileContain("DC01", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の処分場座標ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "労務ファイル"
            file_name = LFileOperate.FindFileContain("DR01", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の労務ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "損料ファイル"
            file_name = LFileOperate.FindFileContain("DS22", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の損料ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "機械損料ファイル"
            file_name = LFileOperate.FindFileContain("DS24", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の機械損料ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "軽油ファイル"
            file_name = LFileOperate.FindFileContain("DT02", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の軽油ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion

            #region "処分場料金ファイル"
            file_name = LFileOperate.FindFileContain("DT19", ResourcePath_);
			if (!CryptAuth(file_name))
			{
				Service.Instance.Logger.Warn("デコード後の処分場料金ファイルのパスワードが一致しません");
				auth_failed_list.Add(file_name);
			}
            #endregion
            // The result holds one entry per failed file, in the same fixed order as the checks.
            return auth_failed_list;
		}
		#endregion

		#region "プライベイトメソッド"
		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Init()
		{
			//リソースがあるフォルダ
			ResourcePath_ = Path.Combine(Common.CurrentDirectory, @"dat\");

			CeTooLsA3VersionIniManager a3_ini_manager = new CeTooLsA3VersionIniManager();

			CMemIniFile license_ini = new CMemIniFile
			(
				Path.Combine(Path.Combine(Common.CurrentDirectory, @"status\"), "license.ini")
			);

			PrefCode_ = a3_ini_manager.GetPrefCode();
			ProductID_ = a3_ini_manager.GetProductID();
			YearMonth_ = a3_ini_manager.GetYearMonth();
			// The licence is looked up under the prefecture-code section with the year-month as
			// key; a missing entry gives "".
			License_ = license_ini.ReadString(PrefCode_, a3_ini_manager.GetYearMonth(), "");
		}

		//認証処理
		private bool CryptAuth(string resource_filename)
		{
			// A missing name or file, or an empty file, counts as a failed check rather than an
			// error.
			if (string.IsNullOrEmpty(resource_filename))
            {
				return false;
            }
			if (!File.Exists(ResourcePath_ + resource_filename))
            {
				return false;
            }

			//全行読み込み
			string[] array_str = File.ReadAllLines(ResourcePath_ + resource_filename, Encoding.Unicode);
			if (array_str.Length == 0)
			{
				return false;
			}
			string str = array_str[0];

			string pref_code = "";
			string year_month = "";

			// The first line must be at least 8 characters long, or Substring throws. Characters 2
			// to 7 go into pref_code and characters 0 and 1 go into year_month.
			pref_code = str.Substring(2, 6);
			year_month = str.Substring(0, 2);

			//年月と県コード復号化
			CProtect4Tools2 protect = new CProtect4Tools2();

			string dec1 = protect.myDecoder(ProductID_, License_, YearMonth_);
			string dec2 = protect.myDecoder(ProductID_, License_, pref_code);
			// Passes only when decoding with the stored year-month equals decoding with characters
			// 2 to 7 of the file, and the stored prefecture code equals the file's first two
			// characters.
			if (dec1 != dec2 || PrefCode_ != year_month)
			{
				return false;
			}
			return true;
		}

		//年月県コードを抽出
		private void ExtractAuthKey(char[] auth_str, out string prefcode, out string yearmonth)
		{
			// 認証キーの文字位置オフセット
			int[] key_str_offset =
			{
				3, 6, 2, 8, 3, 7, 5, 4, 1
			};

			int wcnt;
			int wpos = 0;
			string wstr = "";

			for (int i = 0; i < 9; i++)
			{
				// Each offset skips that many characters and then takes the next one, so the picks
				// are at indices 3, 10, 13, 22, 26, 34, 40, 45 and 47. Positions past the end are
				// skipped, and the Substring calls below throw if fewer than 8 characters were
				// collected.
				wcnt = key_str_offset[i];
				for (int j = 0; j < wcnt; j++)
				{
					wpos++;
				}
				if (wpos < auth_str.Length)
				{
					wstr += auth_str[wpos];
				}
				wpos++;
			}
			// Of the nine characters picked, the first two become prefcode and the next six become
			// yearmonth; the ninth is not used.
			prefcode = wstr.Substring(0, 2);
			yearmonth = wstr.Substring(2, 6);
		}

		#endregion
	}
}
