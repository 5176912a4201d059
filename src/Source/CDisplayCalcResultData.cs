/*
 * Holds one disposal site's row of a cost result, each value behind a Set/Get pair. Two values are
 * derived only by explicit calls: SetFixedDistance copies the straight distance, and
 * SetFixedSyobunhi picks the hand-entered disposal cost over the table one, so their source
 * setters must run first. The sum and rank are written from outside, and CDisplayCalcResultList
 * reads them to sort.
 */
namespace zenvoVik.Source
{
    /// <summary>
    /// 計算結果の表示データ (処分場1件分)
    /// </summary>
    internal class CDisplayCalcResultData
    {
        /// <summary>
        /// Stays 0 until a sort such as CDisplayCalcResultList.SortSum numbers the rows from 1.
        /// </summary>
        int    Rank_              = 0;
        string Kikaku_            = "";
        double StraightDistance_  = 0.0;
        /// <summary>
        /// A copy taken when SetFixedDistance runs; later changes to the straight distance don't
        /// reach it, and it stays 0.0 if that call never happens.
        /// </summary>
        double FixedDistance_     = 0.0;
        string Direction_         = "";
        int    Unpanhi_           = 0;
        int    Syobunhi_          = 0;
        /// <summary>
        /// 0 means no hand entry, so a hand entry of 0 can never override the table cost: with hand
        /// 0 and table 4800 the fixed cost is 4800, with hand 5000 it is 5000.
        /// </summary>
        int    HandSyobunhi_      = 0;
        int    FixedSyobunhi_     = 0;
        /// <summary>
        /// SortSum treats a sum of 0 as no cost and ranks it after every non-zero sum.
        /// </summary>
        int    Sum_               = 0;
        string Tani_              = "";
        string UnpanhiChangeLine_ = "";
        string RefMemo_           = "";
        double CoordX_            = 0.0;
        double CoordY_            = 0.0;

        /// <summary>順位</summary>
        public void SetRank(int rank) { Rank_ = rank; }
        public int GetRank() { return Rank_; }
        /// <summary>規格 (処分場)</summary>
        public void SetKikaku(string kikaku) { Kikaku_ = kikaku; }
        public string GetKikaku() { return Kikaku_; }
        /// <summary>直線距離 (km)</summary>
        public void SetStraightDistance(double distance) { StraightDistance_ = distance; }
        /// <summary>計算に使う距離を確定</summary>
        public void SetFixedDistance() { FixedDistance_ = StraightDistance_; }
        public double GetFixedDistance() { return FixedDistance_; }
        /// <summary>方角</summary>
        public void SetDirection(string direction) { Direction_ = direction; }
        public string GetDirection() { return Direction_; }
        /// <summary>運搬費</summary>
        public void SetUnpanhi(int unpanhi) { Unpanhi_ = unpanhi; }
        public int GetUnpanhi() { return Unpanhi_; }
        /// <summary>処分費 (資料の単価)</summary>
        public void SetSyobunhi(int syobunhi) { Syobunhi_ = syobunhi; }
        /// <summary>処分費 (手入力、0で未入力)</summary>
        public void SetHandSyobunhi(int syobunhi) { HandSyobunhi_ = syobunhi; }
        /// <summary>計算に使う処分費を確定 (手入力があればそれ)</summary>
        public void SetFixedSyobunhi() { FixedSyobunhi_ = HandSyobunhi_ != 0 ? HandSyobunhi_ : Syobunhi_; }
        public int GetFixedSyobunhi() { return FixedSyobunhi_; }
        /// <summary>合計</summary>
        public void SetSum(int sum) { Sum_ = sum; }
        public int GetSum() { return Sum_; }
        /// <summary>単位</summary>
        public void SetTani(string tani) { Tani_ = tani; }
        public string GetTani() { return Tani_; }
        /// <summary>運搬費の距離区分</summary>
        public void SetUnpanhiChangeLine(string line) { UnpanhiChangeLine_ = line; }
        public string GetUnpanhiChangeLine() { return UnpanhiChangeLine_; }
        /// <summary>備考</summary>
        public void SetRefMemo(string ref_memo) { RefMemo_ = ref_memo; }
        public string GetRefMemo() { return RefMemo_; }
        /// <summary>処分場の座標</summary>
        public void SetCoordX(double x) { CoordX_ = x; }
        public double GetCoordX() { return CoordX_; }
        public void SetCoordY(double y) { CoordY_ = y; }
        public double GetCoordY() { return CoordY_; }
    }
}
