/*
 * Builds a list of disposal-site records for one disposal item from two data files in the dat
 * folder, and lets callers walk it with a cursor or search it. CSyobunjoData is a plain record
 * whose numeric setters parse strings. The list's constructor maps the enum to an item name
 * through SyobunjoKikakuSource.ini. It keeps the rows of the DT19-named file whose name column
 * contains that name, then fills coordinates from the DC01-named file by matching unit-price
 * codes. The cursor vPos_ runs from 0 to Count, and Count means past the last record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;
using zenvoVik.Library_Quasatia.FileOperate;


namespace zenvoVik.Source
{
    /// <summary>
    /// 処分場規格データ
    /// </summary>
    class CSyobunjoData
    {
        private string TankaCode_; // 単価コード
        private string Meisyo_;    // 名称
        private string Kikaku_;    // 規格
        private int Tanka_;   // 代価
        private string Tani_;      // 単位
        private string RefMemo_;   // 備考
        private double CoordX_;    // Ｘ座標
        private double CoordY_;    // Ｙ座標

        public CSyobunjoData()
        {
            TankaCode_ = "";
            Meisyo_    = "";
            Kikaku_    = "";
            Tanka_     = 0;
            Tani_      = "";
            RefMemo_   = "";
            CoordX_    = 0.0;
            CoordY_    = 0.0;
        }
        ~CSyobunjoData()
        {
        }

        // SET
        public void SetCode(string tankacode)
        {
            TankaCode_ = tankacode;
        }
        public void SetMeisyo(string meisyo)
        {
            Meisyo_ = meisyo;
        }
        public void SetKikaku(string kikaku)
        {
            Kikaku_ = kikaku;
        }
        public void SetTanka(string tanka)
        {
            // Null or empty gives 0. Anything else must be an integer string, or int.Parse throws,
            // so a decimal price is rejected.
            Tanka_ = string.IsNullOrEmpty(tanka) ? 0 : int.Parse(tanka);
        }
        public void SetTani(string tani)
        {
            Tani_ = tani;
        }
        public void SetRefMemo(string ref_memo)
        {
            RefMemo_ = ref_memo;
        }
        public void SetCoordX(string x)
        {
            // Same rule as SetTanka but parsed as a double. Records that get no coordinate row
            // keep 0.0.
            CoordX_ = string.IsNullOrEmpty(x) ? 0.0 : double.Parse(x);
        }
        public void SetCoordY(string y)
        {
            CoordY_ = string.IsNullOrEmpty(y) ? 0.0 : double.Parse(y);
        }

        // GET
        public string GetTankaCode()
        {
            return TankaCode_;
        }
        public string GetMeisyo()
        {
            return Meisyo_;
        }
        public string GetKikaku()
        {
            return Kikaku_;
        }
        public int GetTanka()
        {
            return Tanka_;
        }
        public string GetTani()
        {
            return Tani_;
        }
        public string GetRefMemo()
        {
            return RefMemo_;
        }
        public double GetCoordX()
        {
            return CoordX_;
        }
        public double GetCoordY()
        {
            return CoordY_;
        }
    }// CSyobunjoData


    /// <summary>
    /// 処分場規格リスト
    /// </summary>
    class CSyobunjoList
    {
        /// <summary>
        /// Add appends at the end, and reads go by index through vPos_.
        /// </summary>
        List<CSyobunjoData> vList_; // スタック構造を使用
        /// <summary>
        /// Ranges from 0 to vList_.Count inclusive. Count is the end position and holds no record.
        /// </summary>
        int vPos_;                      // ポジション
        string SyobunHimoku_;           // 処分費目

        /// <summary>
        /// (パブリック)コンストラクタ
        /// </summary>
        /// <param name="syobun_himoku">処分費目</param>
        public CSyobunjoList(ComboBoxEnum.TSPSyobunHimoku syobun_himoku)
        {
            vList_ = new List<CSyobunjoData>();
            vPos_ = 0;
            // The enum value becomes an index into the HIMOKU section, so the enum order must
            // match the section order.
            CreateList((int)syobun_himoku);
        }

        ~CSyobunjoList()
        {
        }

        ///<summary>
        /// (パブリック)登録されているデータを全て削除
        ///</summary>
        public void DeleteList()
        {
            vList_.Clear();
            // Resetting keeps the cursor from pointing past the cleared list.
            SetBegin();
        }

        /// <summary>
        /// (パブリック)(スタックの末尾に)データを追加
        /// </summary>
        /// <param name="item">追加するデータ</param>
        public void Add(CSyobunjoData item)
        {
            // Does not move the cursor.
            vList_.Add(item);
        }

        // ポジションを制御
        ///<summary>
        /// (パブリック)ポジションを先頭へ移動
        ///</summary>
        public void SetBegin()
        {
            vPos_ = 0;
        }

        ///<summary>
        /// (パブリック)ポジションを最後尾へ移動
        ///</summary>
        public void SetEnd()
        {
            vPos_ = vList_.Count;
        }

        ///<summary>
        /// (パブリック)ポジションが先頭か
        ///</summary>
        public bool IsBegin()
        {
            if (vPos_ != 0) return false;
            return true;
        }
        ///<summary>
        /// (パブリック)ポジションが最後尾か
        ///</summary>
        public bool IsEnd()
        {
            if (vPos_ != vList_.Count) return false;
            return true;
        }

        ///<summary>
        /// (パブリック)次へ移動
        ///</summary>
        public bool Next()
        {
            // With 3 records, Next moves 0→1→2→3 and returns true each time. At 3 it returns
            // false.
            if (!IsEnd())
            {
                vPos_++;
                return true;
            }
            return false;
        }

        ///<summary>
        /// (パブリック)前へ移動
        ///</summary>
        public bool Prev()
        {
            if (!IsBegin())
            {
                vPos_--;
                return true;
            }
            return false;
        }

        /// <summary>
        /// (パブリック)現在のポジションのデータを取得
        /// </summary>
        /// <returns>データ</returns>
        public CSyobunjoData GetItem()
        {
            // No bounds check. Call only while IsEnd() is false, because at position Count the
            // list indexer throws.
            return vList_[vPos_];
        }

        /// <summary>
        /// (パブリック)規格で検索し、マッチする最初のデータを取得する
        /// </summary>
        /// <param name="kikaku">FindThisKikaku</param>
        /// <returns></returns>
        public CSyobunjoData GetItem(string kikaku)
        {
            foreach (var item in vList_)
            {
                if (item.GetKikaku() == kikaku)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// (パブリック)指定したインデックスのポジションのデータを取得する
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public CSyobunjoData GetItem(int pos)
        {
            // An out-of-range position returns null and leaves the cursor alone. A valid one moves
            // the cursor there as a side effect.
            if (pos >= 0 && pos < vList_.Count)
            { // データがあるかどうか
                vPos_ = pos;
                return GetItem();	// 指定したポジションのデータを取得
            }
            return null;
        }

        /// <summary>
        /// (パブリック)指定された座標を検索し、マッチする最初のデータを取得する
        /// </summary>
        /// <param name="CoordX">X座標</param>
        /// <param name="CoordY">Y座標</param>
        /// <returns></returns>
        public CSyobunjoData GetItem(double CoordX, double CoordY)
        {
            foreach (var item in vList_)
            {
                // Exact double equality, so only the very values parsed into the record, for
                // example those read back with GetCoordX and GetCoordY, will match.
                if (item.GetCoordX() == CoordX && item.GetCoordY() == CoordY)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// (パブリック)引数で指定した処分費目を返す
        /// </summary>
        /// <returns></returns>
        public string GetSyobunHimoku() { return SyobunHimoku_; }

        /// <summary>
        /// (プライベート)処分場規格リスト用のiniファイルから指定した処分費目から処分費目を設定する
        /// </summary>
        /// <param name="syobun_himoku_index"></param>
        private void SetHimoku(int syobun_himoku_index) {
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");
            CMemIniFile mem_ini_file = new CMemIniFile(Path.Combine(path, "SyobunjoKikakuSource.ini"));
            
            mem_ini_file.ReadSection(IniFileDef.SEC_HIMOKU, out List<string> list);

            // An index past the end of the section throws. CreateList catches that exception.
            SyobunHimoku_ = list[syobun_himoku_index];
        }

        /// <summary>
        /// (プライベート)リストを作成
        /// </summary>
        /// <returns></returns>
        private bool CreateList(int syobun_himoku_index)
        {
            // Any exception returns false. Records added before it stay in the list, and SetBegin
            // and SetCoord are skipped.
            try
            {
                SetHimoku(syobun_himoku_index);
                
                // ファイル操作
                string[] buf;
                string path = Path.Combine(Common.CurrentDirectory, "dat\\");
                // Lines with fewer than 22 columns are skipped. Column 6 is checked against the
                // item name with is_StringInc. Columns 5, 6, 7, 10, 11 and 21 become the code,
                // name, spec, price, unit and memo.
                buf = File.ReadAllLines(Path.Combine(path, LFileOperate.FindFileContain("DT19", path)), System.Text.Encoding.Unicode);

                foreach (string item in buf)
                {
                    // CSV文字列を分割して配列にする
                    string[] buffer = item.Split(',');

                    // 分割数が不確かなCSVファイルのため、備考の列まであるか確認する
                    // 処分費目を検索します
                    if (buffer.Length >= 22 && CGenericFunction.is_StringInc(buffer[6], SyobunHimoku_))
                    {
                        CSyobunjoData data = new CSyobunjoData();

                        data.SetCode(buffer[5]);
                        data.SetMeisyo(buffer[6]);
                        data.SetKikaku(buffer[7]);
                        data.SetTanka(buffer[10]);
                        data.SetTani(buffer[11]);
                        data.SetRefMemo(buffer[21]);

                        Add(data);
                    }//if
                }//foreach
            }
            catch (Exception) 
            {
                return false;
            }

            SetBegin();
            // SetCoord walks the cursor to the end, so after a successful build IsEnd() is true.
            // Callers must call SetBegin before iterating with GetItem().
            SetCoord();

            return true;
        }// CreateList_

        /// <summary>
        /// (プライベート)
        /// XY座標をセットする
        /// ヘッダ：DC01
        /// </summary>
        /// <returns></returns>
        private bool SetCoord()
        {
            string[] buf, buffer;

            // 単価コードの順番
            List<string> tankacodelist = new List<string>();


            // ファイル操作
            try 
            {
                string path = Path.Combine(Common.CurrentDirectory, "dat\\");
                // Returns false, leaving every coordinate at 0.0, when the file cannot be found or
                // read.
                buf = File.ReadAllLines(Path.Combine(path, LFileOperate.FindFileContain("DC01", path)), System.Text.Encoding.Unicode);
            }
            catch (Exception) { return false; }

            for (int i = 1; i < buf.Length; i++)
            {
                // CSV文字列を分割して配列にする
                buffer = buf[i].Split(',');

                // 単価コードをリストにセットしていく
                tankacodelist.Add(buffer[1]);
            }

            SetBegin();

            while (!IsEnd())
            {
                CSyobunjoData data = GetItem();

                int index = tankacodelist.IndexOf(data.GetTankaCode());

                // A record whose code is absent keeps 0.0 coordinates. Advancing here keeps the
                // loop moving toward the end.
                if (index < 0)
                {
                    Next();
                    continue;
                }

                // CSV文字列を分割して配列にする
                buffer = buf[index + 1].Split(',');

                // Ｘ座標、Ｙ座標をセットしていく
                data.SetCoordX(buffer[2]);
                data.SetCoordY(buffer[3]);

                Next();
            }

            return true;
        }// SetCoord
    }// CSyobunjoList
}
