/*
 * Loads a Shift_JIS CSV file into a list of zenvoVik.Data.T1 records, one per row. Read first
 * joins lines whose quoted cells contain line breaks. It then splits the text on commas, rebuilds
 * quoted cells through Base.getColList, and drops rows too short to reach the Z10_SP_code column.
 * setData maps each cell to a record field by its position in T1_Col, and packs each numbered
 * group of columns into a list with empty cells left out. Unlike the other readers, this one skips
 * no header line, so a header with enough columns becomes a record too.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace zenvoVik.Csv
{
    /// <summary>
    /// Each call to Read appends to dataList and nothing clears it, so reading two files keeps the
    /// rows of both.
    /// </summary>
    internal class T1 : Base
    {
        /// <summary>
        /// Holds the records in file order; the constructor creates it empty and Read fills it.
        /// </summary>
        public List<zenvoVik.Data.T1> dataList { get; set; }

        /// <summary>
        /// Column positions in a row: each member's value is its zero-based cell index, so
        /// inserting or removing a member shifts every later index and changes what setData reads.
        /// </summary>
        private enum T1_Col
        {
            C_code = 0, //0
            C_code_branch,
            C_Name,
            C_Tani,
            J1_name, //4
            J2_name,
            J3_name,
            J4_name,
            J5_name,
            J6_name,
            J7_name,
            J8_name,
            J9_name,
            J10_name,
            J11_name,
            J12_name,
            J13_name,
            J14_name,
            J15_name,
            /// <summary>
            /// J1_data starts at 19, right after the fifteen J*_name columns at 4 to 18.
            /// </summary>
            J1_data, //19
            J2_data,
            J3_data,
            J4_data,
            J5_data,
            J6_data,
            J7_data,
            J8_data,
            J9_data,
            J10_data,
            J11_data,
            J12_data,
            J13_data,
            J14_data,
            J15_data,
            /// <summary>
            /// Standard_price is column 34; the kikai, Roumu, Zairyou and Shijou percentages (35,
            /// 46, 57, 68) each lead their own run of numbered percentage columns.
            /// </summary>
            Standard_price,
            kikai_Percentage,
            k1_Percentage,
            k2_Percentage,
            k3_Percentage,
            k4_Percentage,
            k5_Percentage,
            k6_Percentage,
            k7_Percentage,//42
            k8_Percentage,//43     
            k9_Percentage,
            k10_Percentage,
            Roumu_Percentage,
            R1_Percentage,//47
            R2_Percentage,
            R3_Percentage,
            R4_Percentage,
            R5_Percentage,
            R6_Percentage,
            R7_Percentage,
            R8_Percentage,
            R9_Percentage,//55
            R10_Percentage,//56
            Zairyou_Percentage,
            Z1_Percentage, //58
            Z2_Percentage,
            Z3_Percentage,
            Z4_Percentage,
            Z5_Percentage,
            Z6_Percentage,
            Z7_Percentage,
            Z8_Percentage,
            Z9_Percentage,
            Z10_Percentage,
            /// <summary>
            /// Shijou_Percentage and S1 to S3 (68 to 71) are not read by setData.
            /// </summary>
            Shijou_Percentage,
            S1_Percentage,
            S2_Percentage,
            S3_Percentage,//71
            K1_SP_code,
            K2_SP_code,
            K3_SP_code,
            K4_SP_code,
            K5_SP_code,
            K6_SP_code,
            K7_SP_code,
            K8_SP_code,
            K9_SP_code,
            K10_SP_code,
            R1_SP_code,
            R2_SP_code,
            R3_SP_code,
            R4_SP_code,
            R5_SP_code,
            R6_SP_code,
            R7_SP_code,
            R8_SP_code,
            R9_SP_code,
            R10_SP_code,
            Z1_SP_code,
            Z2_SP_code,
            Z3_SP_code,
            Z4_SP_code,
            Z5_SP_code,
            Z6_SP_code,
            Z7_SP_code,
            Z8_SP_code,
            Z9_SP_code,
            /// <summary>
            /// Z10_SP_code (101) is the last column setData reads, and Read uses it as the minimum
            /// row width, so a row needs at least 102 cells.
            /// </summary>
            Z10_SP_code,
            /// <summary>
            /// Columns from here to 143, including all *_name columns and the flags, lie beyond
            /// what setData copies.
            /// </summary>
            S1_SP_code,
            S2_SP_code,
            S3_SP_code, //104
            K1_name,//105
            K2_name,//106
            K3_name,//107
            K4_name,//108
            K5_name,//109
            K6_name,//110
            K7_name,//111
            K8_name,//112
            K9_name,//113
            K10_name,//114
            R1_name,//115
            R2_name,//116
            R3_name,//117
            R4_name,//118
            R5_name,//119
            R6_name,//120
            R7_name,//121
            R8_name,//122
            R9_name,//123
            R10_name,//124
            Z1_name,//125
            Z2_name,//126
            Z3_name,//127
            Z4_name,//128
            Z5_name,//129
            Z6_name,//130
            Z7_name,//131
            Z8_name,//132
            Z9_name,//133
            Z10_name,//134
            S1_name,//135
            S2_name,//136
            S3_name,//137
            Flag,//138
            Rem,//139
            Winter_Flag,//140
            S_Tropical_Flag,//141
            Nichi_Sekoryo1,//142
            Nichi_Sekoryo2,//143

            /// <summary>
            /// Max equals the cell count of a full row, 144, because the members run without gaps
            /// from 0.
            /// </summary>
            Max//144

        }

        /// <summary>
        /// Creates the empty dataList that Read appends to.
        /// </summary>
        public T1()
        {
            dataList = new List<zenvoVik.Data.T1>();
        }

        /// <summary>
        /// Parses the CSV sibling of fileName and appends one record for each row that has enough
        /// columns; a missing file throws from the StreamReader constructor.
        /// </summary>
        public void Read(string fileName)
        {
            fileName = System.IO.Path.ChangeExtension(fileName, ".csv");

            // The file is decoded as Shift_JIS, and the using block closes it even if parsing
            // throws.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
            {
                int index = 0;

                while (!sr.EndOfStream)
                {
                    // An odd number of double quotes means a quoted cell is still open, which
                    // shows up as an even piece count when splitting on quotes; such a line is
                    // joined to the next with a newline until the quotes balance or the file ends.
                    // E.g. a,"b splits into 2 pieces, so the next line c",d is appended, and the
                    // joined text splits into 3 pieces and stops the loop.
                    var text = sr.ReadLine();

                    // 改行を含むセルは次の行と続けて読む
                    while (text.Split('\"').Length % 2 == 0 && !sr.EndOfStream) text += "\n" + sr.ReadLine();
                    // Splitting on every comma also cuts quoted cells that contain commas;
                    // getColList rejoins them.
                    var values = text.Split(',');

                    var groups = new List<string>();

                    // After rebuilding, rows with 101 or fewer cells are skipped before setData
                    // could index past their end; this includes blank lines, which yield one empty
                    // cell.
                    getColList(values, groups);
                    // 空行や列の足りない行は読まない
                    if (groups.Count <= (int)T1_Col.Z10_SP_code) continue;

                    // A fresh record for each row, because setData only adds to its lists and
                    // reusing an instance would mix rows.
                    var sekouPackage = new zenvoVik.Data.T1();

                    setData(groups, sekouPackage);

                    dataList.Add(sekouPackage);

                    index++;
                }
            }
        }

        /// <summary>
        /// Appends value unless it is exactly empty, so the lists hold only filled cells in column
        /// order; a cell holding only spaces is kept.
        /// </summary>
        private void AddList(List<string> list, string value)
        {
            if (value == "") return;
            list.Add(value);
        }

        /// <summary>
        /// Copies cells into the record from a row that Read has checked reaches Z10_SP_code.
        /// Single columns are copied as read, without parsing. The record's list properties must
        /// already exist, because AddList only appends to them.
        /// </summary>
        private void setData(List<string> lists, zenvoVik.Data.T1 sekouPackage)
        {
            // C_Tani (column 3) sits between these and the J names but is not copied.
            sekouPackage.C_code = lists[(int)T1_Col.C_code];
            sekouPackage.C_code_branch = lists[(int)T1_Col.C_code_branch];
            sekouPackage.C_Name = lists[(int)T1_Col.C_Name];

            // Empty cells are skipped rather than stored, so list positions do not keep column
            // numbers: with J1_name "a", J2_name empty and J3_name "c", J_nameList is [a, c].
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J1_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J2_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J3_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J4_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J5_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J6_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J7_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J8_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J9_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J10_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J11_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J12_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J13_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J14_name]);
            AddList(sekouPackage.J_nameList, lists[(int)T1_Col.J15_name]);

            // J_dataList is packed on its own, so when a cell is empty on only one side it can
            // differ in length from J_nameList, and an entry may not line up with the name at the
            // same position.
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J1_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J2_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J3_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J4_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J5_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J6_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J7_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J8_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J9_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J10_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J11_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J12_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J13_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J14_data]);
            AddList(sekouPackage.J_dataList, lists[(int)T1_Col.J15_data]);

            // Standard_price and kikai_Percentage are stored as single values even when empty.
            sekouPackage.Standard_price = lists[(int)T1_Col.Standard_price];
            sekouPackage.kikai_Percentage = lists[(int)T1_Col.kikai_Percentage];

            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k1_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k2_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k3_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k4_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k5_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k6_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k7_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k8_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k9_Percentage]);
            AddList(sekouPackage.k_PercentageList, lists[(int)T1_Col.k10_Percentage]);

            // Each group's lead percentage is a single field and its numbered percentages go into
            // a list; Zairyou below follows the same pattern.
            sekouPackage.Roumu_Percentage = lists[(int)T1_Col.Roumu_Percentage];

            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R1_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R2_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R3_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R4_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R5_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R6_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R7_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R8_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R9_Percentage]);
            AddList(sekouPackage.R_PercentageList, lists[(int)T1_Col.R10_Percentage]);

            sekouPackage.Zairyou_Percentage = lists[(int)T1_Col.Zairyou_Percentage];

            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z1_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z2_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z3_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z4_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z5_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z6_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z7_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z8_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z9_Percentage]);
            AddList(sekouPackage.Z_PercentageList, lists[(int)T1_Col.Z10_Percentage]);

            // The K, R and Z SP_code groups (columns 72 to 101) are packed into three separate
            // lists in the same way; the S1 to S3 SP_code columns that follow are not read.
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K1_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K2_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K3_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K4_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K5_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K6_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K7_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K8_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K9_SP_code]);
            AddList(sekouPackage.K_SP_codeList, lists[(int)T1_Col.K10_SP_code]);

            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R1_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R2_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R3_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R4_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R5_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R6_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R7_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R8_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R9_SP_code]);
            AddList(sekouPackage.R_SP_codeList, lists[(int)T1_Col.R10_SP_code]);

            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z1_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z2_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z3_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z4_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z5_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z6_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z7_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z8_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z9_SP_code]);
            AddList(sekouPackage.Z_SP_codeList, lists[(int)T1_Col.Z10_SP_code]);

        }

    }


}
