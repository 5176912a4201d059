/*
 * Loads the data section of a Shift_JIS CSV file into zenvoVik.Data.Tanka records. Lines are
 * ignored until one equals <Data>; the next two lines are then dropped as headings. Every later
 * line is parsed with Base.getColList, and each record keeps only the DataCode and Tanka columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace zenvoVik.Csv
{
    internal class Tanka : Base
    {
        private enum Col
        {
            ProductID,          //0
            GroupCodeL,         //1
            GroupCodeM,         //2
            GroupCodeS,         //3
            DataCode,           //4
            RowIndex,           //5
            DataType,           //6
            Attribute,          //7
            Meisyou,            //8
            Kikaku,             //9
            Tani,               //10
            Tanka               //11
        }           

        public List<zenvoVik.Data.Tanka> dataList { get; set; }

        public Tanka()
        {
            dataList = new List<zenvoVik.Data.Tanka>();
        }


        public void Read(string fileName)
        {
            fileName = System.IO.Path.ChangeExtension(fileName, ".csv");

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
            {
                int index = 0;
                // Stays false until the marker line is met; a file with no <Data> line adds
                // nothing to dataList.
                bool dataStart = false;

                while (!sr.EndOfStream)
                {
                    var text = sr.ReadLine();

                    if (!dataStart)
                    {
                        // The marker must match the whole line exactly, with the same case and no
                        // surrounding spaces.
                        if(text == "<Data>")
                        {
                            dataStart = true;
                            //次の2行は見出しなので飛ばす
                            sr.ReadLine();
                            sr.ReadLine();
                            index+= 2;
                        }
                        else
                            index++;

                        continue;
                    }


                    // 改行を含むセルは次の行と続けて読む
                    while (text.Split('\"').Length % 2 == 0 && !sr.EndOfStream) text += "\n" + sr.ReadLine();
                    var values = text.Split(',');

                    // Rows need at least 12 cells so that column 11 exists; shorter rows and blank
                    // lines are skipped.
                    var lists = new List<string>();
                    getColList(values, lists);
                    // 空行や列の足りない行は読まない
                    if (lists.Count <= (int)Col.Tanka) continue;

                    var tanka = new Data.Tanka();
                    setData(lists, tanka);
                    dataList.Add(tanka);

                    index++;
                }
            }
        }

        /// <summary>
        /// DataCode (column 4) goes to technoeDataCode and Tanka (column 11) goes to tanka, both
        /// copied as read.
        /// </summary>
        private void setData(List<string> lists, zenvoVik.Data.Tanka tanka)
        {
            tanka.technoeDataCode = lists[(int)Col.DataCode];
            tanka.tanka = lists[(int)Col.Tanka];
        }
    }
}
