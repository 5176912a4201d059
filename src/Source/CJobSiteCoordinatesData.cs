namespace zenvoVik.Source
{
    /// <summary>
    /// 現場座標データ保持クラス
    /// </summary>
    internal class CJobSiteCoordinatesData
    {
        string WorldLatitude_  = "0.0";
        string WorldLongtude_  = "0.0";
        string WorldX_         = "0.0";
        string WorldY_         = "0.0";

        /// <summary>
        /// 緯度設定
        /// </summary>
        public void SetWorldLatitude(string latitude) { WorldLatitude_ = latitude; }
        /// <summary>
        /// 経度設定
        /// </summary>
        public void SetWorldLongtude(string longtude) { WorldLongtude_ = longtude; }
        /// <summary>
        /// X座標設定
        /// </summary>
        public void SetWorldX(string x) { WorldX_ = x; }
        /// <summary>
        /// Y座標設定
        /// </summary>
        public void SetWorldY(string y) { WorldY_ = y; }
        /// <summary>
        /// X座標を取得
        /// </summary>
        public string GetWorldX() { return WorldX_; }
        /// <summary>
        /// Y座標を取得
        /// </summary>
        public string GetWorldY() { return WorldY_; }
    }
}
