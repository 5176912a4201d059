/*
 * Turns a map link into a map URL built from configured text fragments, and builds a coordinate
 * lookup API URL. GetMapURL asks the configuration object from CWebDataDefFactory whether the link
 * matches one of two known sections. If it does, two decimal numbers are pulled out of the link
 * and passed to CreateURL. CreateURL wraps them in the left, center and right fragments chosen by
 * CreateMode_. That mode is not set on the matching paths, so callers must set it with
 * SetCreateMode before calling GetMapURL.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using zenvoVik.Header;

namespace zenvoVik.Source
{
	/// <summary>
	/// 地図用URL生成クラス
	/// </summary>
	class CMapURLCreate
	{
		/// <summary>
		/// Selects which fragment set CreateURL uses; with cmOther no fragment set applies and the
		/// built URL stays empty.
		/// </summary>
		public enum TCreateMode
		{
			cmCyberJapan,
			cmMieClickMaps,
			cmOther
		}

		/// <summary>
		/// Shared by GetMapURL, CreateURL and set_MieClickMapsXY. Until it is set it holds the enum
		/// default, cmCyberJapan.
		/// </summary>
		private TCreateMode CreateMode_;
		// 上 N46 00'00" 分秒
		private const double LAT_UPPER_LIMIT = 46.0;
		// 下 N20 24'56" 分秒
		private const double LAT_UNDER_LIMIT = 20.0;
		//上 E154 00'00" 分秒
		private const double LON_UPPER_LIMIT = 154.0;
		// 下 E122 56'01" 分秒
		private const double LON_UNDER_LIMIT = 122.0;

		#region "デストラクタ/コンストラクタ"
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CMapURLCreate()
		{

		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CMapURLCreate()
		{

		}
		#endregion

		#region "アクセッサ"
		// 地図URLを取得するメソッド
		public string GetMapURL(string source_url)
         {
			// The first section whose check passes decides the branch, so a link that matches both
			// sections takes the first branch.
			CWebDataDef web_def = CWebDataDefFactory.create();

			// 国土地理院指定URLは、webdat.ini セクション[GIS_tiliin]のアクセス文字列を含む
			// CyberJapanのURLを作成

			if (web_def.is_include_section_all_param(WebDataDef_Section.GIS_TILIIN, source_url))
			{
				return CreateCyberJapanURL(source_url);
			}
			// Mie Click Mapsを表示、作成する
			else if (web_def.is_include_section_all_param(WebDataDef_Section.GIS_MIECLICKMAPS, source_url))
				{
				// This branch ends in the same extraction as the first one; the output format
				// comes from CreateMode_, not from which branch matched.
				return CreateMieClickMapsURL(source_url);
			}
			else
			{
				// Recording cmOther lets a caller tell an unrecognised link apart from a
				// recognised one through GetCreateMode.
				CreateMode_ = TCreateMode.cmOther;
				return "";
			}
		}

		/// <summary>
		/// 契約時のurl解析モード取得
		/// </summary>
		/// <returns></returns>
		public TCreateMode GetCreateMode()
		{
			return CreateMode_;
		}

        public void SetCreateMode(TCreateMode Mode)
        {
            CreateMode_ = Mode;
        }
        #endregion

        #region "パブリックメソッド"
        /// <summary>
        /// 引数の緯度と経度からAPIのURLを作成
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        /// <returns>APIのURL</returns>
        public string GetAPI_URL(string lat, string lng)
		{
			CWebDataDef web_def = CWebDataDefFactory.create();
			// The result is left + lat + center + lng + right, so lat and lng must already be text
			// in the form the API expects.
			return web_def.get_param(WebDataDef_Section.CYBERJAPANLAT_SET_API_LAT_LON, "left") + lat +
					web_def.get_param(WebDataDef_Section.CYBERJAPANLAT_SET_API_LAT_LON, "center") + lng + web_def.get_param(WebDataDef_Section.CYBERJAPANLAT_SET_API_LAT_LON, "right");
		}
		#endregion

		#region "プライベイトメソッド"
		/// <summary>
		/// CyberJapanの地図URLを作成する
		/// </summary>
		/// <param name="source_url"></param>
		/// <returns></returns>
		private string CreateCyberJapanURL(string source_url)
		{
			string lat = "";
			string lon = "";
			string url = "";
			// 正規表現で地図URLのlat、lonの数値を探す
			MatchCollection lat_lon = Regex.Matches(source_url, @"\d+\.\d+");
			// The pattern needs digits, a dot and digits, so integers are ignored;
			// "lat=34.73&lon=136.50" yields exactly two matches, read as lat then lon. Any other
			// count, such as a third decimal anywhere in the link, returns the configured default
			// map URL instead.
			if (lat_lon.Count == 2)
			{
				lat = lat_lon[0].ToString();
				lon = lat_lon[1].ToString();
				CreateURL(out url, lat, lon);
				return url;
			}
			else
			{
				// デフォルトのURLにする
				return CWebDataDefFactory.create().get_param(WebDataDef_Section.URL, WebDataDef_Param.URL_MIECLICKMAPS);
			}
		}

		/// <summary>
		/// Mie Click Mapsの地図URLを作成する
		/// </summary>
		/// <param name="source_url"></param>
		/// <returns></returns>
		private string CreateMieClickMapsURL(string source_url)
        {
			// Mie Click Maps links are parsed in the same way as CyberJapan links; CreateURL then
			// picks the output format from CreateMode_.
			return CreateCyberJapanURL(source_url);
		}

        //URL内のlat ?の数を取得
        private int GetLatParamCount(string url)
		{
			int count = 0;
			string work = url;
			// Each pass cuts the text two characters past the found "lat", so every occurrence is
			// counted once: "lat=1&lat=2" gives 2.
			while (work.IndexOf("lat") >= 0)
			{
				work = work.Substring(work.IndexOf("lat") + 2);
				count++;
			}
			
			return count;
		}

		//URL内のlon ?の数を取得
		private int GetLonParamCount(string url)
		{
			int count = 0;
			string work = url;
			// Counts occurrences of "lon" in the same way, for example 2 for "lon=1&lon=2".
			while (work.IndexOf("lon") >= 0)
			{
				work = work.Substring(work.IndexOf("lon") + 2);
				count++;
			}

			return count;
		}

		// CyberJapanのURL作成の為の定型文
		private void set_CyberJapanLat(out string wurl, string lat, string lon)
		{
			wurl = "";
			CWebDataDef web_def = CWebDataDefFactory.create();
			// Builds left + lat + center + lon + right from the CyberJapan latitude/longitude
			// section.
			wurl = web_def.get_param(WebDataDef_Section.CYBERJAPANLAT_SET_LAT_LON, "left");
			wurl += lat;
			wurl += web_def.get_param(WebDataDef_Section.CYBERJAPANLAT_SET_LAT_LON, "center");
			wurl += lon;
			wurl += web_def.get_param(WebDataDef_Section.CYBERJAPANLAT_SET_LAT_LON, "right");
		}

		// Mie Click MapsのURL作成の為の定型文(Lat,Lon)
		private void set_MieClickMapsLat(out string wurl, string lat, string lon)
		{
			wurl = "";
			CWebDataDef web_def = CWebDataDefFactory.create();
			// Same pattern as set_CyberJapanLat, but from the Mie Click Maps section with named
			// parameter keys.
			wurl = web_def.get_param(WebDataDef_Section.MIECLICKMAPS_SET_LAT_LON, WebDataDef_Param.MIECLICKMAPS_SET_LAT_LON_LEFT);
			wurl += lat;
			wurl += web_def.get_param(WebDataDef_Section.MIECLICKMAPS_SET_LAT_LON, WebDataDef_Param.MIECLICKMAPS_SET_LAT_LON_CENTER);
			wurl += lon;
			wurl += web_def.get_param(WebDataDef_Section.MIECLICKMAPS_SET_LAT_LON, WebDataDef_Param.MIECLICKMAPS_SET_LAT_LON_RIGHT);
		}

		// Mie Click MapsのURL作成の為の定型文
		private void set_MieClickMapsXY(out string wurl, string x, string y)
		{
			wurl = "";
			// The warning is shown only in CyberJapan mode. The X/Y URL is still built afterwards,
			// so the result is always a Mie Click Maps X/Y address.
			if (CreateMode_ == TCreateMode.cmCyberJapan)
			{
				MessageBox.Show("GISのURLがXY座標の値です。\r\n\r\n" +
								"地理院のＨＰは対応できない為\r\n" +
								 "Mie Click Mapsで表示します。"
				, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			CWebDataDef web_def = CWebDataDefFactory.create();
			wurl = web_def.get_param(WebDataDef_Section.MIECLICKMAPS_SET_X_Y, WebDataDef_Param.MIECLICKMAPS_SET_X_Y_LEFT);
			wurl += x;
			wurl += web_def.get_param(WebDataDef_Section.MIECLICKMAPS_SET_X_Y, WebDataDef_Param.MIECLICKMAPS_SET_X_Y_CENTER);
			wurl += y;
			wurl += web_def.get_param(WebDataDef_Section.MIECLICKMAPS_SET_X_Y, WebDataDef_Param.MIECLICKMAPS_SET_X_Y_RIGHT);
		}

		// 作成モードに応じてCyberJapanまたはMie Click MapsのURL作成を実施する
		private void CreateURL(out string wurl, string lat, string lon)
		{
			wurl = "";
			// The two checks are separate ifs, but neither assignment changes the mode, so at most
			// one builder runs; with cmOther, wurl stays "".
			if (CreateMode_ == TCreateMode.cmCyberJapan)
			{
				set_CyberJapanLat(out wurl, lat, lon);
				CreateMode_ = TCreateMode.cmCyberJapan;
			}

			if(CreateMode_ == TCreateMode.cmMieClickMaps)
			{
				set_MieClickMapsLat(out wurl, lat, lon);
				CreateMode_ = TCreateMode.cmMieClickMaps;
			}
		}
        #endregion
    }
}
