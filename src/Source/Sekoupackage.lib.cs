/*
 * Computes a transport cost in whole units for a distance. It combines a construction-package data
 * file, caller-supplied condition rows and two price tables. Init, run by the constructor, reads
 * every line of a file in the dat folder whose name contains DSP2. The word-based SetParameter
 * overloads find a line containing the words and parse the block under it into ratio fields and
 * the distance and standard-price lists. The list overload instead stores the condition rows that
 * CalcUnpanhi searches by distance. Before GetUnpanhi, the caller must assign dataT2List and
 * dataT3List and set the driver and fuel prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.BCD;
using zenvoVik.Library_Quasatia.LMath;
using zenvoVik.Library_Quasatia.FileOperate;
using zenvoVik.Library_Quasatia.CommonSource;
using zenvoVik.Library_Quasatia.IniFiles;
using zenvoVik.Library_Quasatia.TelralixCommonSource;
using zenvoVik.Data;


namespace zenvoVik.Source
{
    /// <summary>
    /// 施工パッケージデータ
    /// </summary>
    class CSekouPackageData
    {
        /// <summary>
        /// Null until Init succeeds. The word-based SetParameter overloads index into it directly.
        /// </summary>
        private string[] ResourceFileList_; //PackageData.datファイルの中身

        // 以下、画面に表示するデータ
        List<string> DistanceList_;     // 距離
        List<string> StandardTankaList_;// 標準単価
        // 表示するデータ
        double DTTanka_;                                        // DT単価
        /// <summary>
        /// Set from column 2 of the parsed row. The constructor default is dt10t.
        /// </summary>
        DumpTruckEnum.TDumpTruck DTTankaIndex_;                 // DT単価index
        double DriverTanka_;                                    // DT運転手単価
        double KeiyuTanka_;                                     // 軽油単価

        // 割合ファイルの１行
        double Kr_;  // 機械経費の割合(%)
        /// <summary>
        /// ParameterParse fills these ratio and price fields first, and CalcUnpanhi then overwrites
        /// them. Any value CalcUnpanhi cannot find in the price tables keeps what the previous
        /// parse or call left.
        /// </summary>
        double K1r_; // 機械経費の機械等損料
        double Rr_;  // 労務費の割合(%)
        double R1r_; // 労務費の労務単価
        double Zr_;  // 材料費の割合(%)
        double Z1r_; // 材料費の材料費単価
        double K1t_; // 機械経費の機械等損料の単価
        double R1t_; // 労務費の労務単価の単価
        double Z1t_; // 材料費の材料費単価の単価

        /// <summary>
        /// Column indexes into the comma-split data row. For the sample row in ParameterParse,
        /// DISTANCE_POS gives "07", STANDARD_TANKA_POS gives " 892" and KR_POS gives "53.66".
        /// </summary>
        private const int DISTANCE_POS  =  1;    // 距離
        private const int K1_POS        =  2;    // 機械経費の機械等損料
        private const int STANDARD_TANKA_POS = 5;// 標準単価
        private const int KR_POS        =  6;    // 機械経費の割合(%)
        private const int K1R_POS       =  7;    // 機械経費の機械等損料
        private const int RR_POS        =  8;    // 労務費の割合(%)
        private const int R1R_POS       =  9;    // 労務費の労務単価
        private const int ZR_POS        = 10;    // 材料費の割合(%)
        private const int Z1R_POS       = 11;    // 材料費の材料費単価
        private const int K1T_POS       = 12;    // 機械経費の機械等損料の単価
        private const int R1T_POS       = 13;    // 労務費の労務単価の単価
        private const int Z1T_POS       = 14;    // 材料費の材料費単価の単価
        private const int DTTanka_POS   = 15;    // DT単価

        // 割合ファイルの１ページ
        List<T1> _jokenList;
        /// <summary>
        /// Condition row picked by the last CalcUnpanhi call. It is reset to null at the start of
        /// each call and stays null when no row reaches the distance.
        /// </summary>
        T1 _selectT1;

        /// <summary>
        /// Not created by the constructor, so the caller must assign both lists before GetUnpanhi.
        /// CalcUnpanhi uses the first entry whose SP_code matches.
        /// </summary>
        public List<T2> dataT2List;
        public List<T3> dataT3List;
        public CSekouPackageData()
        {
            DistanceList_ = new List<string>();
            StandardTankaList_ = new List<string>();

            DTTanka_ = 0.0;
            DTTankaIndex_ = DumpTruckEnum.TDumpTruck.dt10t;

            DriverTanka_ = 0.0;
            KeiyuTanka_ = 0.0;

            Kr_ = 0.0;
            K1r_  = 0.0;
            Rr_ = 0.0;
            R1r_ = 0.0;
            Zr_ = 0.0;
            Z1r_ = 0.0;
            K1t_ = 0.0;
            R1t_ = 0.0;
            Z1t_ = 0.0;

            _jokenList = new List<T1>();

            Init();
        }
        ~CSekouPackageData()
        {
        }

        /// <summary>
        /// (プライベート) ファイルを読み込みメモリに格納する。
        /// </summary>
        public bool Init()
        {
            string path;

            try
            {
                // If finding or reading the file throws, Init shows the message in a warning box
                // and returns false, leaving ResourceFileList_ as it was. The file is decoded as
                // UTF-16 (Encoding.Unicode).
                path = Path.Combine(Common.CurrentDirectory, "dat\\");
                string filepath = Path.Combine(path, LFileOperate.FindFileContain("DSP2", path));
                ResourceFileList_ = File.ReadAllLines(filepath, System.Text.Encoding.Unicode);
            }
            catch (Exception e) { MessageBox.Show(e.Message, Path.GetFileName(Application.ExecutablePath), MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }

            return true;
        }

        public bool SetParameter(List<T1> jokenList)
        {
            // Clears first, so each call replaces the earlier conditions instead of adding to
            // them. The order of the supplied list is kept, and lookups take the first row whose
            // distance reaches the request, so rows should run from short to long distances.
            _jokenList.Clear();
            foreach (T1 item in jokenList)
            {
                _jokenList.Add(item);
            }

            return true;
        }

        /// <summary>
        /// 施工パッケージデータファイルから情報を取得する
        /// </summary>
        /// <param name="condition1">単語１</param>
        /// <param name="condition2">単語２</param>
        /// <returns></returns>
        public bool SetParameter(string condition1, string condition2)
        {
            int i;

            // Linear scan for the first line that is_StringInc accepts for both words. If none
            // matches, the loop ends with i equal to Length.
            for (i = 0; i < ResourceFileList_.Length; i++)
            {
                if (CGenericFunction.is_StringInc(ResourceFileList_[i], condition1, condition2) == true) break;
            }
            if (i == ResourceFileList_.Length)
            {
                string message = "施工パッケージのデータから情報の取得に失敗しました。\r\n"
                          + "\r\n"
                          + "単語1: " + condition1 + "\r\n"
                          + "単語2: " + condition2 + "\r\n"
                          + "上記の単語を見つける事ができませんでした。";

                MessageBox.Show(message, "単語検索エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The matched line is a header, so parsing starts on the next line. Both lists are
            // cleared so results from an earlier search do not mix in.
            i++;
            DistanceList_.Clear();
            StandardTankaList_.Clear();

            ParameterParse(i);

            return true;

        }

        public bool SetParameter(string condition1, string condition2, string condition3)
        {
            int i;

            // Same search and parse as the two-word overload, with a third word passed to
            // is_StringInc.
            for(i = 0; i < ResourceFileList_.Length; i++ )
            {
                if( CGenericFunction.is_StringInc(ResourceFileList_[i], condition1, condition2, condition3) == true ) break;
            }
            if( i == ResourceFileList_.Length )
            {
                string message = "施工パッケージのデータから情報の取得に失敗しました。\r\n"
                          + "\r\n"
                          + "単語1: " + condition1 + "\r\n"
                          + "単語2: " + condition2 + "\r\n"
                          + "単語3: " + condition3 + "\r\n"
                          + "上記の単語を見つける事ができませんでした。";

                MessageBox.Show(message, "単語検索エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            i++;
            DistanceList_.Clear();
            StandardTankaList_.Clear();

            ParameterParse(i);

            return true;

        }
        public bool SetParameter(string condition1, string condition2, string condition3, string condition4)
        {
            int i;

            // Same search and parse again, with four words.
            for (i = 0; i < ResourceFileList_.Length; i++)
            {
                if (CGenericFunction.is_StringInc(ResourceFileList_[i], condition1, condition2, condition3, condition4) == true) break;
            }
            if (i == ResourceFileList_.Length)
            {
                string message = "施工パッケージのデータから情報の取得に失敗しました。\r\n"
                          + "\r\n"
                          + "単語1: " + condition1 + "\r\n"
                          + "単語2: " + condition2 + "\r\n"
                          + "単語3: " + condition3 + "\r\n"
                          + "単語4: " + condition4 + "\r\n"
                          + "上記の単語を見つける事ができませんでした。";

                MessageBox.Show(message, "単語検索エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            i++;
            DistanceList_.Clear();
            StandardTankaList_.Clear();

            ParameterParse(i);

            return true;

        }

        /// <summary>
        /// 施工パッケージから値を取得する (ポイント)
        /// </summary>
        /// <param name="distance">距離</param>
        /// <returns></returns>
        public int GetUnpanhi(double distance)
        {
            // Distances above 60 give 0 without any search. At exactly 60 the calculation still
            // runs.
            if (distance > 60) return 0;
            return CalcUnpanhi(distance);
        }
        public string GetUnpanhiChangeLine(double distance)
        {
            if (distance > 60) return "上限値を超えています";

            // Uses the same first-match rule as CalcUnpanhi to label the distance band. For
            // example, bands 10, 15 and 20 with distance 12.5 give "15km以下". A distance past the
            // last band gives the over-limit message.
            foreach (T1 item in _jokenList)
            {
                if (item.transportDistance >= distance )
                {
                    return item.transportDistance.ToString() + "km以下";
                }
            }

            return "上限値を超えています";
        }

        /// <summary>
        /// DT単価のindexを取得する
        /// </summary>
        /// <returns>DT単価index</returns>
        public DumpTruckEnum.TDumpTruck GetDTTankaIndex() { return DTTankaIndex_; }

        /// <summary>
        /// DT単価をセットする
        /// </summary>
        /// <param name="dt_tanka">DT単価</param>
        public void SetDTTanka(double dt_tanka)
        {
        }

        /// <summary>
        /// DT運転手単価をセットする
        /// </summary>
        /// <param name="driver_tanka">DT運転手単価</param>
        public void SetDriver(double driver_tanka) {
            DriverTanka_ = driver_tanka;
        }

        /// <summary>
        /// 軽油単価をセットする
        /// </summary>
        /// <param name="keiyu_tanka">軽油単価</param>
        public void SetKeiyu(double keiyu_tanka) {
            KeiyuTanka_ = keiyu_tanka;
        }

        /// <summary>
        /// (プライベート)１行を読込み属性に格納していく
        /// </summary>
        /// <param name="row"></param>
        private void ParameterParse(int row)
        {
            string[] splits;

            //(例)DE,07,5,3.01,6.02, 892,53.66,0.4,40.00,3500,40.00,1950,386.80,491.44,105.36,
            splits = ResourceFileList_[row++].Split(',');
            // Column 2 is cast straight to the enum, so its integer must be a defined DumpTruck
            // value.
            DTTankaIndex_ = (DumpTruckEnum.TDumpTruck)int.Parse(splits[2]); // dtプルダウンのインデックス。0なら１０ｔ

            Kr_ = double.Parse(splits[KR_POS]);
            K1r_ = double.Parse(splits[K1R_POS]);
            Rr_ = double.Parse(splits[RR_POS]);
            R1r_ = double.Parse(splits[R1R_POS]);
            Zr_ = double.Parse(splits[ZR_POS]);
            Z1r_ = double.Parse(splits[Z1R_POS]);
            K1t_ = double.Parse(splits[K1T_POS]);
            R1t_ = double.Parse(splits[R1T_POS]);
            Z1t_ = double.Parse(splits[Z1T_POS]);
            DTTanka_ = double.Parse(splits[DTTanka_POS]);

            CRound cround = new CRound();
            cround.setType(CRoundEnum.TRoundType.rtROUND_OUT);
            cround.setPosition(CRoundEnum.TRoundPosition.rpDecimal);
            cround.setDecimalLen(1);
            // Only Z1t_ is rounded here, to one decimal place, with the rounding type set just
            // above.
            Z1t_ = cround.round(Z1t_);

            // The first row fills every field. Following rows only add their distance and standard
            // price to the two lists.
            DistanceList_.Add(splits[DISTANCE_POS]);
            StandardTankaList_.Add(splits[STANDARD_TANKA_POS]);

            // A block ends at the first null or empty line or at the end of the file. A blank line
            // must therefore separate blocks in the data file.
            while (row < ResourceFileList_.Length && !string.IsNullOrEmpty(ResourceFileList_[row]))
            {
                splits = ResourceFileList_[row++].Split(',');

                DistanceList_.Add(splits[DISTANCE_POS]);
                StandardTankaList_.Add(splits[STANDARD_TANKA_POS]);

                if (row == ResourceFileList_.Length) break;
            }
            return;
        }

        /// <summary>
        /// Result is the standard price times x + y + z + u. x, y and z are the machine, labour and
        /// material shares, each scaled by current price over base price. u is the unadjusted
        /// remaining share.
        /// </summary>
        private int CalcUnpanhi(double distance)
        {
            double standardTanka = 0.0;
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;
            double w = 0.0;
            double result = 0.0;

            int unpanhi;

            _selectT1 = null;
            // Picks the first condition row whose transportDistance is at least the requested
            // distance. If none is, the method returns 0 without writing to the log.
            foreach (T1 item in _jokenList)
            {
                if (item.transportDistance >= distance)
                {
                    _selectT1 = item;
                    break;
                }
            }
            if (_selectT1 == null)
            {
                return 0;
            }

            standardTanka = Convert.ToDouble(_selectT1.Standard_price); // 標準単価

            // Only the first entry of each percentage list and SP code list is used. These strings
            // must parse as numbers, or Double.Parse throws.
            Kr_ = Double.Parse(_selectT1.kikai_Percentage); // 機械経費の割合(%)
            K1r_ = Double.Parse(_selectT1.k_PercentageList[0]); // 機械経費の機械等損料
            Rr_ = Double.Parse(_selectT1.Roumu_Percentage); // 労務費の割合(%)
            R1r_ = Double.Parse(_selectT1.R_PercentageList[0]); // 労務費の労務単価
            Zr_ = Double.Parse(_selectT1.Zairyou_Percentage); // 材料費の割合(%)
            Z1r_ = Double.Parse(_selectT1.Z_PercentageList[0]); // 材料費の材料費単価


            // Each lookup stops at the first match. With no match the field keeps its earlier
            // value. The DT price comes from dataT3List, matched on the machine-cost SP code.
            foreach (T2 item in dataT2List.Where(a => a.SP_code == _selectT1.K_SP_codeList[0]))
            {
                K1t_ = Convert.ToDouble(item.averageTanka); // 機械経費の機械等損料の単価
                break;
            }

            foreach (T2 item in dataT2List.Where(a => a.SP_code == _selectT1.R_SP_codeList[0]))
            {
                R1t_ = Convert.ToDouble(item.averageTanka); // 労務費の労務単価の単価
                break;
            }

            foreach (T2 item in dataT2List.Where(a => a.SP_code == _selectT1.Z_SP_codeList[0]))
            {
                Z1t_ = Convert.ToDouble(item.averageTanka); // 材料費の材料費単価の単価
                break;
            }

            foreach (T3 item in dataT3List.Where(a => a.SP_code == _selectT1.K_SP_codeList[0]))
            {
                DTTanka_ = Convert.ToDouble(item.tanka); // 用いるDT単価
                break;
            }

            // 1.1
            x = FMTBcd.FMTBcdCreate(((K1r_ / 100) * (DTTanka_ / K1t_) * (Kr_ / K1r_)), 7);

            // x reduces to Kr_/100 times DTTanka_/K1t_, because K1r_ cancels. For example, Kr_ 50
            // with the DT price equal to its base price gives x = 0.5. The value then goes through
            // LMath.Round with precision 5.
            x = LMath.Round(x, 5);

            // 1.2
            y = FMTBcd.FMTBcdCreate(((R1r_ / 100) * (DriverTanka_ / R1t_) * (Rr_ / R1r_)), 7);
            // y is Rr_/100 times DriverTanka_/R1t_, so SetDriver must be called first.
            // DriverTanka_ starts at 0, which would drop the labour share.
            y = LMath.Round(y, 5);

            // 1.3
            z = FMTBcd.FMTBcdCreate(((Z1r_ / 100) * (KeiyuTanka_ / Z1t_) * (Zr_ / Z1r_)), 7);
            // z is Zr_/100 times KeiyuTanka_/Z1t_, so SetKeiyu must be called first for the fuel
            // share to count.
            z = LMath.Round(z, 5);

            // 2
            w = FMTBcd.FMTBcdCreate((Kr_ + Rr_ + Zr_), 7);

            // w is the total percentage of the three adjusted items, and u is the remaining
            // fraction kept at the standard price. For example, Kr_ 50, Rr_ 30 and Zr_ 10 give w
            // 90 and u 0.1.
            double v = 100 - w;
            double u = v / 100;

            // When every current price equals its base price, the factor is 0.5 + 0.3 + 0.1 + 0.1
            // = 1, so a standard price of 892 gives 892.
            result = standardTanka * (x + y + z + u);

            // Results strictly between -1 and 1 go through RoundUpE with 1. All others go through
            // RoundUp with 0. Both are then truncated by the int cast.
            if(-1 < result && result < 1)
            {
                unpanhi = (int)LMath.RoundUpE(result, 1);
            }
            else
            {
                unpanhi = (int)LMath.RoundUp(result, 0);
            }

            // 計算過程の結果を、計算ログにセットしておく
            Service.Instance.cCalcUnpanhiLog.Add(unpanhi, standardTanka, 
                DTTanka_, K1t_, Kr_, K1r_, DriverTanka_, R1t_, Rr_, R1r_, 
                KeiyuTanka_, Z1t_, Zr_, Z1r_);

            return unpanhi;
        }
    }
}
