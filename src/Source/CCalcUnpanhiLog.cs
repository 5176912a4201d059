/*
 * Collects readable lines that spell out a haul-cost calculation and appends them to a text file.
 * Add formats one line from the result and factors passed in and keeps it in memory. Save sorts
 * the lines, drops duplicates and appends them, and clear empties the file. The file name is
 * relative, so it resolves against the process's current directory.
 */
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace zenvoVik.Source
{
    /// <summary>
    /// 運搬費計算ログ保持クラス
    /// </summary>
    internal class CCalcUnpanhiLog
    {
        string fileName = @"運搬費計算.txt";
        List<string> stringList = new List<string>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCalcUnpanhiLog()
        {
            ;
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CCalcUnpanhiLog()
        {
            ;
        }
        /// <summary>
        /// ログを削除する
        /// </summary>
        public void clear()
        {
            if(File.Exists(fileName)){ 
                File.WriteAllText(fileName, "");
            }
        }
        /// <summary>
        /// リストに追加する
        /// </summary>
        public void Add( 
             int i_result
            ,double standard_tanka // 標準単価
            ,double DTTanka        // ダンプ単価
            ,double K1t, double Kr, double K1r
            ,double DriverTanka     // オペ・一般手の新労務単価
            ,double R1t, double Rr, double R1r
            ,double KeiyuTanka      // 軽油の新単価
            ,double Z1t, double Zr, double Z1r
        ) 
        {

            string log=@"";

            log += i_result.ToString();
            // Only text is built here. The numbers are formatted with the current culture and
            // nothing is computed, so the value on the left is whatever the caller passed. With
            // i_result 5 and standard_tanka 100, the line starts "5 = (100x((((".
            log += @" = ("
                    + standard_tanka.ToString()
                    + @"x(((("
                    + K1r.ToString()
                    + @"÷100)×("
                    + DTTanka.ToString()
                    + @"÷"
                    + K1t.ToString()
                    + @"))×("
                    + Kr.ToString()
                    + @"÷("
                    + K1r.ToString()
                    + @"))+(("
                    //オペ・一般手
                    + R1r.ToString()
                    + @"÷100)×("
                    + DriverTanka.ToString()
                    + @"÷"
                    + R1t.ToString()
                    + @"))×("
                    + Rr.ToString()
                    + @"÷("
                    + R1r.ToString()
                    + @"))+(("
                    //軽油
                    + Z1r.ToString()
                    + @"÷100)×("
                    + KeiyuTanka.ToString()
                    + @"÷"
                    + Z1t.ToString()
                    + @"))×(("
                    + Zr.ToString()
                    + @"÷("
                    + Z1r.ToString()
                    + @")))+(100-("
                    + Kr.ToString()
                    + @"+"
                    + Rr.ToString()
                    + @"+"
                    + Zr.ToString()
                    + @"))÷100))"
                    ;

            stringList.Add(log);

            return ;
        }

        public void Save()
        {
            // Save writes nothing unless the file already exists, and clear also leaves a missing
            // file alone, so logging stays off until the file is present.
            if(!File.Exists(fileName))
            {
                return;
            }

            stringList.Sort();

            // Distinct keeps the first of each repeated line, so the sorted order survives.
            // stringList is not emptied afterwards, so a second Save appends the same lines again.
            stringList = stringList.Distinct().ToList();

            // The true argument opens the file for appending, so lines from earlier saves stay
            // until clear is called.
            using (var sw = new StreamWriter(fileName, true))
            {

                foreach(var aString in stringList)
                {
                    sw.WriteLine(aString);
                }
            }
        }
    }
}
