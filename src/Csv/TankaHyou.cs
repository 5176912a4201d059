/*
 * Loads a Shift_JIS unit-price CSV into Tanka records keyed by data code. Read ignores every line
 * up to a "<Data>" line and the two lines after it, rejoins quoted cells that span lines, and
 * picks columns by their Col enum position. It then keeps one entry per non-empty code, with the
 * first price seen, and appends these to dataList, which the constructor creates empty.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text;

namespace zenvoVik.Csv
{
    /// <summary>
    /// 単価表
    /// </summary>
    class TankaHyou : Base
    {
        public List<zenvoVik.Data.Tanka> dataList { get; set; }

        public TankaHyou()
        {
            dataList = new List<zenvoVik.Data.Tanka>();
        }

        public void Read(string fileName)
        {
            // Whatever extension the caller passes is replaced, so "a.xlsx" opens "a.csv".
            fileName = System.IO.Path.ChangeExtension(fileName, ".csv");

            //単価表の読み込み
            List<zenvoVik.Data.Tanka> temp = new List<Data.Tanka>();


            using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding("shift_jis")))
            {
                int rowIndex = 0;
                bool isRead = false;

                while (!reader.EndOfStream)
                {
                    var items = reader.ReadLine();
                    if (isRead == false)
                    {
                        if (items == "<Data>")
                        {
                            // The two lines right after the marker are discarded before any data
                            // row is parsed.
                            isRead = true;
                            //次はReadするので飛ばしておき（固定）
                            reader.ReadLine();
                            reader.ReadLine();
                            rowIndex += 2;
                        }
                        else
                        {
                            rowIndex += 1;
                        }


                    }
                    else
                    {
                        // 改行を含むセルは次の行と続けて読む
                        while (items.Split('\"').Length % 2 == 0 && !reader.EndOfStream) items += "\n" + reader.ReadLine();
                        // Splitting on '"' gives an even number of pieces only when a quote is
                        // still open, e.g. 'a,"x' gives 2, so lines were appended until quotes
                        // balanced; the joined row is then split on every comma.
                        var txtList = items.Split(',');
                        List<string> lists = new List<string>();

                        getColList(txtList, lists);
                        // 空行や列の足りない行は読まない
                        if (lists.Count <= (int)Col.Tanka) continue;
                        // Rows need at least 13 columns because Tanka is index 12, while DataCode
                        // is index 4.
                        var data = new Data.Tanka();
                        setData(lists, data);
                        temp.Add(data);


                        rowIndex += 1;
                    }
                }
            }

            //同じコードをまとめて1つにする
            var keys = temp.GroupBy(x => x.technoeDataCode);

            foreach (var item in keys)
            {
                // Rows with an empty code are dropped, and for duplicate codes only the first
                // row's price in file order survives.
                if (item.Key != "")
                {
                    var data = new Data.Tanka()
                    {
                        technoeDataCode = item.Key,
                        tanka = item.First().tanka,
                    };
                    dataList.Add(data);
                }
            }
        }

        private void setData(List<string> lists, Data.Tanka tanka)
        {
            // Both values are stored as the raw strings from the column list, with no conversion.
            tanka.technoeDataCode = lists[(int)Col.DataCode];
            tanka.tanka = lists[(int)Col.Tanka];
        }

        /// <summary>
        /// インデックス
        /// </summary>
        enum Col : int
        {

            /// <summary>
            /// Each member's value is its zero-based column position, so inserting or reordering
            /// members changes which columns setData reads.
            /// </summary>
            ProductID, GroupCodeL, GroupCodeM, GroupCodeS,
            DataCode, Hash, RowIndex, DataType,
            Attribute, Meisyou, Kikaku, Tani,
            Tanka, Kingaku, Suuryou, TaniSuuryou,
            Rate, RefMemo, Abstract, GUIInitData,
            GUIScript, GUIBinSource, RefProductID, RefGroupCodeL,
            RefGroupCodeM, RefGroupCodeS, RefDataCode, Script,
            RefScript, CellScript, Name, UpdateDate,
            Material, MarkupFlag, ExtFlag, TreeLevel,
            VRound, MRound, Idx, ETB,
            GroupName, Confidence, CurrentRow, Caption,
            Total, Notes, UsingCount, SekouRyou,
            PRound, WBCode, TableName
        }
    }
}
