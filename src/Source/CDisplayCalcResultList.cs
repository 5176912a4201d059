/*
 * Keeps the result rows in a list walked by a cursor: SetBegin, then GetItem and Next until IsEnd.
 * Each sort builds a new ordered list and moves the cursor back to the start.
 */
using System.Collections.Generic;
using System.Linq;

namespace zenvoVik.Source
{
    /// <summary>
    /// 計算結果の表示リスト
    /// </summary>
    internal class CDisplayCalcResultList
    {
        List<CDisplayCalcResultData> vList_ = new List<CDisplayCalcResultData>();
        int vPos_ = 0;

        /// <summary>リスト削除</summary>
        public void DeleteList() { vList_.Clear(); SetBegin(); }
        /// <summary>追加</summary>
        public void Add(CDisplayCalcResultData item) { vList_.Add(item); }
        /// <summary>先頭設定</summary>
        public void SetBegin() { vPos_ = 0; }
        /// <summary>終端判定</summary>
        public bool IsEnd() { return vPos_ == vList_.Count; }
        /// <summary>次設定</summary>
        public bool Next() { if (!IsEnd()) { vPos_++; return true; } return false; }
        /// <summary>現在のデータを取得</summary>
        public CDisplayCalcResultData GetItem() { return vList_[vPos_]; }

        /// <summary>
        /// 合計額順に並べて順位を付ける (合計0は費用が求まらないため最後)
        /// </summary>
        public void SortSum()
        {
            // false orders before true, so non-zero sums come first, and OrderBy is stable, so
            // ties keep their order; sums 6165, 0, 4547 become 4547, 6165, 0 with ranks 1, 2, 3.
            vList_ = vList_.OrderBy(a => a.GetSum() == 0).ThenBy(a => a.GetSum()).ToList();
            for (int i = 0; i < vList_.Count; i++)
            {
                vList_[i].SetRank(i + 1);
            }
            SetBegin();
        }

        /// <summary>
        /// 距離順に並べる (順位はそのまま)
        /// </summary>
        public void SortDistance()
        {
            // Ranks set by SortSum are left as they were, so in distance order they can read 3, 1,
            // 2, 4.
            vList_ = vList_.OrderBy(a => a.GetFixedDistance()).ToList();
            SetBegin();
        }
    }
}
