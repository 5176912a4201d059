/*
 * Loads a Shift_JIS CSV file with one header line into zenvoVik.Data.T2 records, copying five of
 * the ten columns of each row, and can write the loaded list out as JSON. T2 does not derive from
 * Base and repeats the quoted-cell merge of getColList inline.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace zenvoVik.Csv
{
    internal class T2
    {
        /// <summary>
        /// Cell indexes in a row; only SP_code and columns 4 to 7 are read.
        /// </summary>
        private enum Col
        { 
            SP_code = 0,                    //0
            Meisyou = 1,                    //1
            Kikaku = 2,                     //2
            Tani = 3,                       //3
            ButtyouTanka = 4,               //4
            KeityouTanka = 5,               //5
            AverageTanka = 6,               //6
            Yuukouketa = 7,                 //7
            GousetuFlag = 8,                //8
            JoukenNameChangeTarget = 9,     //9
        }

        public List<zenvoVik.Data.T2> dataList { get; set; }

        public T2()
        {
            dataList = new List<zenvoVik.Data.T2>();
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

                    // The first physical line is dropped as a header; index is 1 afterwards, so
                    // this branch runs only once.
                    if(index == 0)
                    {
                        index++;
                        continue;
                    }


                    // 改行を含むセルは次の行と続けて読む
                    while (text.Split('\"').Length % 2 == 0 && !sr.EndOfStream) text += "\n" + sr.ReadLine();
                    var values = text.Split(',');

                    var lists = new List<string>();
                    lists.AddRange(values);

                    // Same merge as Base.getColList: a cell that starts with a quote absorbs the
                    // following cells, joined with commas, until it ends with a quote, and then
                    // its outer quotes are trimmed.
                    for (int i = 0; i < lists.Count; i++)
                    {
                        if (lists[i].Trim() != string.Empty && lists[i].TrimStart()[0] == '\"')
                        {
                            while (lists[i].TrimEnd()[lists[i].TrimEnd().Length - 1] != '\"')
                            {
                                lists[i] += "," + lists[i + 1];
                                lists.RemoveAt(i + 1);
                            }

                        }

                        lists[i] = lists[i].Trim('\"');
                    }

                    // 空行や列の足りない行は読まない
                    if (lists.Count <= (int)Col.Yuukouketa) continue;

                    // Rows that reach this point have at least 8 cells, so every index up to
                    // Yuukouketa (7) exists; Meisyou, Kikaku, Tani and the two flag columns are
                    // not copied.
                    var t2 = new Data.T2();
                    
                    t2.SP_code = lists[(int)Col.SP_code];
                    t2.buttyouTanka = lists[(int)Col.ButtyouTanka];
                    t2.keityouTanka = lists[(int)Col.KeityouTanka];
                    t2.averageTanka = lists[(int)Col.AverageTanka];
                    t2.yuukouketa = lists[(int)Col.Yuukouketa];

                    dataList.Add(t2);
                   
                    index++;
                }
            }
        }

        /// <summary>
        /// Serializes this reader with System.Text.Json, so the file holds an object whose dataList
        /// property carries the records; an existing file at saveFileName is overwritten.
        /// </summary>
        public void Save(string saveFileName)
        {
            // Only InvalidCastException is swallowed, which leaves the file unwritten; IO and
            // other serialization errors reach the caller.
            try
            {
                var jsonString = System.Text.Json.JsonSerializer.Serialize(this);

                System.IO.File.WriteAllText(saveFileName, jsonString);
            }
            catch (InvalidCastException)
            {

            }
        }
    }
}
