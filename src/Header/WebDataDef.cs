/*
 * Holds fixed names for web-related settings. WebDataDef_Section lists section names, and
 * WebDataDef_Param holds names for URLs, a JavaScript function, link-click actions and
 * left/center/right positions. The sections cover page URLs, JavaScript, click actions, a
 * hide-homepage switch, and getting or setting latitude/longitude and x/y on the GSI, Mie Click
 * Maps and CyberJapan maps. Changing any value changes the name that code asks for.
 */
namespace zenvoVik.Header
{
    /// <summary>
    /// The left, center and right values repeat between the latitude/longitude group and the x/y
    /// group, so the two groups can't be told apart by value, only by which constant a caller
    /// names.
    /// </summary>
    internal class WebDataDef_Param
    {
        /// <summary>URL</summary>
        public const string URL_HOME = "home";
        /// <summary>URL</summary>
        public const string URL_GOOGLEMAPS = "GoogleMaps";
        /// <summary>URL</summary>
        public const string URL_MIECLICKMAPS = "MieClickMaps";
        /// <summary>URL</summary>
        public const string URL_CYBERJAPANLAT = "CyberJapan";

        /// <summary>JavaScript</summary>
        public const string JAVA_SCRIPT_CALCROUTE = "calcRoute";

        /// <summary>URLクリック</summary>
        public const string URL_CLICK_MIE_CLICK_MAPS = "mie_click_maps";
        /// <summary>
        /// These continue the URL_CLICK_ list of link-click action names. All are lowercase with
        /// underscores except kindList, whose mixed case is part of the value.
        /// </summary>
        public const string URL_CLICK_GIS = "gis";
        public const string URL_CLICK_KOUKOKU = "koukoku";
        public const string URL_CLICK_TENPU = "tenpu";
        public const string URL_CLICK_NYUSATU_KOUKOKU = "nyusatu_koukoku";
        public const string URL_CLICK_CLEAR = "clear";
        public const string URL_CLICK_JAVASCRIPT_VOID = "javascript_void";
        public const string URL_CLICK_CALENDAR = "calendar";
        public const string URL_CLICK_DETAILS = "details";
        public const string URL_CLICK_DENSHI_NYUUSATU = "denshi_nyuusatu";
        public const string URL_CLICK_KIND_LIST = "kindList";

        /// <summary>みえ何でもクリックマップス経緯度移動デフォルト設定</summary>
        public const string MIECLICKMAPS_SET_LAT_LON_LEFT = "left";

        /// <summary>みえ何でもクリックマップス経緯度移動デフォルト設定</summary>
        public const string MIECLICKMAPS_SET_LAT_LON_CENTER = "center";

        /// <summary>みえ何でもクリックマップス経緯度移動デフォルト設定</summary>
        public const string MIECLICKMAPS_SET_LAT_LON_RIGHT = "right";

        /// <summary>みえ何でもクリックマップス座標移動デフォルト設定</summary>
        public const string MIECLICKMAPS_SET_X_Y_LEFT = "left";

        /// <summary>みえ何でもクリックマップス座標移動デフォルト設定</summary>
        public const string MIECLICKMAPS_SET_X_Y_CENTER = "center";

        /// <summary>みえ何でもクリックマップス座標移動デフォルト設定</summary>
        public const string MIECLICKMAPS_SET_X_Y_RIGHT = "right";
    }

    /// <summary>
    /// Values here mix styles: URL is in capitals, javascript is lowercase, and the MieClickMaps
    /// entries keep that spelling. The last member's identifier is written the same as its value
    /// rather than in upper case.
    /// </summary>
    internal class WebDataDef_Section
    {
        /// <summary>URL</summary>
        public const string URL = "URL";
        /// <summary>JavaScript</summary>
        public const string JAVA_SCRIPT = "javascript";

        /// <summary>URLクリック時の動作</summary>
        public const string URL_CLICK = "URL_click";

        /// <summary>ﾎｰﾑﾍﾟｰｼﾞ非表示</summary>
        public const string NOT_SHOW_HP = "not_show_HP";
        /// <summary>GIS国土地理院</summary>
        public const string GIS_TILIIN = "GIS_tiliin";
        /// <summary>GIS三重県クリックマップス</summary>
        public const string GIS_MIECLICKMAPS = "GIS_MieClickMaps";

        /// <summary>国土地理院経緯度取得</summary>
        public const string TILIIN_GET_LAT_LON = "tiliin_get_lat_lon";
        /// <summary>国土地理院座標取得</summary>
        public const string TILIIN_GET_X_Y = "tiliin_get_x_y";

        /// <summary>みえ何でもクリックマップス経緯度取得</summary>
        public const string MIECLICKMAPS_GET_LAT_LON = "MieClickMaps_get_lat_lon";
        /// <summary>みえ何でもクリックマップス座標取得</summary>
        public const string MIECLICKMAPS_GET_X_Y = "MieClickMaps_get_x_y";
        /// <summary>みえ何でもクリックマップス経緯度移動</summary>
        public const string MIECLICKMAPS_SET_LAT_LON = "MieClickMaps_set_lat_lon";
        /// <summary>みえ何でもクリックマップス座標移動</summary>
        public const string MIECLICKMAPS_SET_X_Y = "MieClickMaps_set_x_y";

        /// <summary>サイバージャパン経緯度移動</summary>
        public const string CYBERJAPANLAT_SET_LAT_LON = "CyberJapanLat_set_lat_lon";
        /// <summary>サイバージャパン経緯度移動[api]</summary>
        public const string CYBERJAPANLAT_SET_API_LAT_LON = "CyberJapanLat_set_api_lat_lon";
        /// <summary>サイバージャパン取得</summary>
        public const string CyberJapanLat_get_lat_lon = "CyberJapanLat_get_lat_lon";

    }
}
