/*
 * Loads a Shift_JIS CSV file with one header line into zenvoVik.Data.T3 records, each pairing the
 * SP_code in column 0 with the DataCode in column 5. Lines spanning quoted breaks are joined and
 * cells rebuilt through Base.getColList, as in T1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace zenvoVik.Csv
{
    internal class T3 : Base
    {
        private enum Col
        {
            SP_code,        //0
            Attribute   ,   //1
            GroupL      ,   //2
            GroupM      ,   //3
            GroupS      ,   //4
            DataCode    ,   //5
        }

        public List<zenvoVik.Data.T3> dataList { get; set; }

        public T3()
        {
            dataList = new List<zenvoVik.Data.T3>();
        }

        public void Read(string fileName)
        {
            fileName = System.IO.Path.ChangeExtension(fileName, ".csv");

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
            {
                int index = 0;

                while (!sr.EndOfStream)
                {
                    var text = sr.ReadLine();

                    if (index == 0)
                    {
                        index++;
                        continue;
                    }


                    // 改行を含むセルは次の行と続けて読む
                    while (text.Split('\"').Length % 2 == 0 && !sr.EndOfStream) text += "\n" + sr.ReadLine();
                    var values = text.Split(',');

                    var lists = new List<string>();
                    // Rows with 5 or fewer cells after the quote merge, blank lines included, are
                    // skipped so that column 5 exists.
                    getColList(values, lists);
                    // 空行や列の足りない行は読まない
                    if (lists.Count <= (int)Col.DataCode) continue;

                    var t3 = new zenvoVik.Data.T3();
                    setData(lists, t3);
                    dataList.Add(t3);

                    index++;
                }
            }
        }

        /// <summary>
        /// The Attribute and three Group columns are not copied; DataCode is stored under the name
        /// TechnoTankaCode.
        /// </summary>
        private void setData(List<string> lists, zenvoVik.Data.T3 t3 )
        {
            t3.SP_code = lists[(int)Col.SP_code];
            t3.TechnoTankaCode = lists[(int)Col.DataCode];
        }

    }
}
