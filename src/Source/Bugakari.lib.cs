/*
 * Loads dump truck running time tables, one INI section per transport type and DID case, and
 * answers two queries on them for a haul distance: the running time and the upper distance limit
 * of the matching band. Each CBugakariData turns the "lower limit,time" lines of its section into
 * parallel lists of lower limits, derived upper limits and times. CBugakariList builds twelve of
 * these in a fixed order and keeps a cursor into them. SetPos moves the cursor to the section
 * chosen by DID, disposal item and transport type, and the two query methods then read the entry
 * under the cursor.
 */
using zenvoVik.Library_Quasatia.IniFiles;
using System;
using System.Collections.Generic;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.FileOperate;

namespace zenvoVik.Source
{
    /// <summary>
    /// 運搬費計算情報の歩掛情報保持データ
    /// </summary>
    internal class CBugakariData
    {
        /// <summary>
        /// The three lists run in parallel: index i is one distance band with its lower limit, its
        /// upper limit and its running time, all kept as text and parsed on each query.
        /// </summary>
        string Identifier_               = "";
        List<string> UpperLimitDistance_ = null;
        List<string> UnderLimitDistance_ = null;
        List<string> RunningTime_        = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CBugakariData(string sec_name)
        {
            UpperLimitDistance_ = new List<string>();
            UnderLimitDistance_ = new List<string>();
            RunningTime_        = new List<string>();

            Init(sec_name);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CBugakariData()
        {
            ;
        }
        /// <summary>
        /// 識別名を取得
        /// </summary>
        public string GetIdentifier() { return Identifier_; }
        /// <summary>
        /// ダンプトラック走行時間を取得
        /// </summary>
        public double GetDTRunningTime(double distance)
        {
            // 60kmを超える場合はNGとする
            if (distance > 60) {
                // 99999 is returned as a sentinel for distances beyond the 60 km limit.
                return 99999;
            }

            // Returns the time of the first band whose limits enclose the distance. With lower
            // limits 0, 5 and 10, the upper limits are 4.999, 9.999 and 60, so a distance of 7
            // returns the second band's time.
            int n = RunningTime_.Count;
            double ret = 0;
            for (int i = 0; i < n; i++)
            {
                double upper;
                double under;
                double time;
                if (double.TryParse(UnderLimitDistance_[i], out under)
                    && double.TryParse(UpperLimitDistance_[i], out upper)
                    && under <= distance
                    && distance <= upper
                    && double.TryParse(RunningTime_[i], out time))
                {
                    ret = time;
                    break;
                }
            }

            // A distance below the first lower limit, or one between a band's upper limit and the
            // next lower limit (such as 4.9995), matches no band and returns 0.
            return ret;
        }

        /// <summary>
        /// Gives the upper limit of the band that holds the distance, followed by "km以下", or a
        /// fixed message above 60 km.
        /// </summary>
        public string GetUnpanhiChangeLine(double distance)
        {
            double val = 0;

            // 60kmを超える場合はNGとする
            if (distance > 60)
            {
                return "上限値を超えています";
            }

            int n = RunningTime_.Count;
            for (int i = 0; i < n; i++)
            {
                double upper;
                double under;
                if (double.TryParse(UnderLimitDistance_[i], out under)
                    && double.TryParse(UpperLimitDistance_[i], out upper)
                    && under <= distance
                    && distance <= upper)
                {
                    val = upper;
                    break;
                }
            }

            // With the bands above, a distance of 7 gives "9.999km以下" and 12 gives "60km以下". A
            // distance that matches no band gives "0km以下".
            return val.ToString() + "km以下";
        }

        /// <summary>
        /// 識別名をセット
        /// </summary>
        private void SetIdentifier(string name) {  Identifier_ = name; }
        /// <summary>
        /// 初期化
        /// </summary>
        private void Init(string sec_name)
        {
            SetIdentifier(sec_name);

            // Every instance reads the file that LFileOperate.FindFileContain finds for "DB01" in
            // the dat folder under the current directory.
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");
            string no_path_dbpath = LFileOperate.FindFileContain("DB01", path);
            var ini = new CMemIniFile(Path.Combine(path, no_path_dbpath));

            ini.ReadSection(sec_name, out List<string> strList);

            for (int i = 0; i < strList.Count; i++)
            {
                // Only lines that split into exactly two fields are kept, as a lower limit and a
                // running time. Other lines are skipped.
                string[] cols = strList[i].Split(',');
                if (cols.Length == 2) //項目名,項目値
                {
                    UnderLimitDistance_.Add(cols[0]);
                    RunningTime_.Add(cols[1]);
                }
            }

            // +001 を足せば次の項目の下限値になるため
            for (int i = 1; i < UnderLimitDistance_.Count; i++)
            {
                double d;
                if (double.TryParse(UnderLimitDistance_[i], out d))
                {
                    // Each band's upper limit is 0.001 below the next band's lower limit. A next
                    // lower limit of 5 gives an upper limit of 4.999, so neighbouring bands do not
                    // overlap at three decimals.
                    double val = d - 0.001;
                    UpperLimitDistance_.Add(val.ToString());
                }
            }

            /* ******************************** *
              最後の項目の上限値は60でよいはず…
             * ******************************** */
            UpperLimitDistance_.Add("60.000");
        }
    }

    /// <summary>
    /// 運搬費計算情報の歩掛情報保持クラス
    /// </summary>
    internal class CBugakariList
    {
        /// <summary>
        /// vPos is a cursor from 0 to vList.Count, where vList.Count means past the end. The query
        /// methods need it on a real entry, as a successful SetPos leaves it.
        /// </summary>
        List<CBugakariData> vList = null;
        int vPos = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CBugakariList()
        {
            vList = new List<CBugakariData>();
            vPos = 0;

            Init();
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CBugakariList()
        {
            // The finalizer only clears the list of data entries.
            DeleteList();
        }
        /// <summary>
        /// ダンプトラック走行時間を取得
        /// </summary>
        public double GetDTRunningTime(double distance)
        {
            return vList[vPos].GetDTRunningTime(distance);
        }

        public string GetUnpanhiChangeLine(double distance)
        {
            return vList[vPos].GetUnpanhiChangeLine(distance);
        }

        /// <summary>
        /// 先頭設定
        /// </summary>
        public void SetBegin() { vPos = 0; }

        /// <summary>
        /// 終端設定
        /// </summary>
        public void SetEnd() { vPos = vList.Count; }

        /// <summary>
        /// 先頭判定
        /// </summary>
        public bool IsBegin() { if (vPos != 0) { return false; } return true; }

        /// <summary>
        /// 終端判定
        /// </summary>
        public bool IsEnd() { if (vPos != vList.Count) { return false; } return true; }

        /// <summary>
        /// 次設定
        /// </summary>
        public bool Next() { if (!IsEnd()) { vPos++; return true; } return false; }

        /// <summary>
        /// 前設定
        /// </summary>
        public bool Prev() { if (!IsBegin()) { vPos--; return true; } return false; }

        /// <summary>
        /// DIDと処分費目と運搬種別で現在の位置を決める
        /// </summary>
        public bool SetPos(bool did, ComboBoxEnum.TSyobunHimoku syobun_himoku, ComboBoxEnum.TUnpanSyubetsu unpan_syubetsu)
        {
            // SetPos scans from the start for the entry whose identifier equals the section name.
            // It returns true with the cursor on that entry. When no entry matches, the cursor is
            // left at the end, and when the name is empty the cursor is not moved.
            string identifier = GetSectionName(did, syobun_himoku, unpan_syubetsu);
            if (!string.IsNullOrEmpty(identifier))
            {
                SetBegin();
                while (!IsEnd())
                {
                    if (vList[vPos].GetIdentifier() == identifier)
                    {
                        return true;
                    }
                    Next();
                }
            }
            return false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            // Each entry reads its own section from the data file, so construction reads the file
            // twelve times, once per section.
            vList.Add(new CBugakariData(IniFileDef.SEC_KUSSAKUNONDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_KUSSAKUDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_10TNONDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_10TDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_4TNONDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_4TDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_2TKIKAINONDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_2TKIKAIDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_2TJINRIKINONDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_2TJINRIKIDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_SESSAKUNONDID));
            vList.Add(new CBugakariData(IniFileDef.SEC_SESSAKUDID));
        }

        /// <summary>
        /// リスト削除
        /// </summary>
        private void DeleteList()
        {
            vList.Clear();
        }

        /// <summary>
        /// 該当するこのクラスのセクション名を取得
        /// </summary>
        private string GetSectionName(bool did, ComboBoxEnum.TSyobunHimoku syobun_himoku, ComboBoxEnum.TUnpanSyubetsu unpan_syubetsu)
        {
            // DID selects the DID section names and its absence the non-DID ones. For disposal
            // items Nothing, Tekkin and Mukin, the 10t, 4t, 2t machine and 2t manual types map to
            // their own sections, and any other type maps to an empty name.
            if (did)
            {
                if (syobun_himoku == ComboBoxEnum.TSyobunHimoku.shNothing ||
                    syobun_himoku == ComboBoxEnum.TSyobunHimoku.shTekkin ||
                    syobun_himoku == ComboBoxEnum.TSyobunHimoku.shMukin)
                {
                    switch (unpan_syubetsu)
                    {
                        case ComboBoxEnum.TUnpanSyubetsu.us10tDT:
                            return IniFileDef.SEC_10TDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us4tDT:
                            return IniFileDef.SEC_4TDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTKikai:
                            return IniFileDef.SEC_2TKIKAIDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku:
                            return IniFileDef.SEC_2TJINRIKIDID;
                        default:
                            return "";
                    }
                }

                // Ascon differs in two cases: the 2t manual or direct excavation type maps to the
                // excavation section, and road surface cutting maps to the cutting section. These
                // two sections are reached only this way.
                if (syobun_himoku == ComboBoxEnum.TSyobunHimoku.shAscon)
                {
                    switch (unpan_syubetsu)
                    {
                        case ComboBoxEnum.TUnpanSyubetsu.us10tDT:
                            return IniFileDef.SEC_10TDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us4tDT:
                            return IniFileDef.SEC_4TDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTKikai:
                            return IniFileDef.SEC_2TKIKAIDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku:
                            return IniFileDef.SEC_KUSSAKUDID;
                        case ComboBoxEnum.TUnpanSyubetsu.usRomenSessaku:
                            return IniFileDef.SEC_SESSAKUDID;
                        default:
                            return "";
                    }
                }
            }
            else
            {
                if (syobun_himoku == ComboBoxEnum.TSyobunHimoku.shNothing ||
                    syobun_himoku == ComboBoxEnum.TSyobunHimoku.shTekkin ||
                    syobun_himoku == ComboBoxEnum.TSyobunHimoku.shMukin)
                {
                    switch (unpan_syubetsu)
                    {
                        case ComboBoxEnum.TUnpanSyubetsu.us10tDT:
                            return IniFileDef.SEC_10TNONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us4tDT:
                            return IniFileDef.SEC_4TNONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTKikai:
                            return IniFileDef.SEC_2TKIKAINONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku:
                            return IniFileDef.SEC_2TJINRIKINONDID;
                        default:
                            return "";
                    }
                }

                if (syobun_himoku == ComboBoxEnum.TSyobunHimoku.shAscon)
                {
                    switch (unpan_syubetsu)
                    {
                        case ComboBoxEnum.TUnpanSyubetsu.us10tDT:
                            return IniFileDef.SEC_10TNONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us4tDT:
                            return IniFileDef.SEC_4TNONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTKikai:
                            return IniFileDef.SEC_2TKIKAINONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku:
                            return IniFileDef.SEC_KUSSAKUNONDID;
                        case ComboBoxEnum.TUnpanSyubetsu.usRomenSessaku:
                            return IniFileDef.SEC_SESSAKUNONDID;
                        default:
                            return "";
                    }
                }

            }
            // Any other disposal item gives an empty name, and SetPos then returns false.
            return "";
        }
    }
}
