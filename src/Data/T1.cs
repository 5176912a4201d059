/*
 * Holds one package record as read from JSON: a kind, its condition names and values as string
 * lists, a transport distance, a disposal item id, and a price with three percentage strings, each
 * with its own percentage list and SP code list.
 */
using System.Collections.Generic;

namespace zenvoVik.Data
{
    /// <summary>
    /// 施工パッケージ (T1: 条件ごとの標準単価と構成比)
    /// </summary>
    internal class T1
    {
        /// <summary>
        /// Every string and list here starts empty rather than null, so a record whose JSON lacks a
        /// field still gives non-null values.
        /// </summary>
        public string C_code { get; set; } = string.Empty;
        public string C_code_branch { get; set; } = string.Empty;
        /// <summary>種類</summary>
        public string C_Name { get; set; } = string.Empty;
        /// <summary>条件名 (階層順)</summary>
        public List<string> J_nameList { get; set; } = new List<string>();
        /// <summary>条件 (階層順)</summary>
        public List<string> J_dataList { get; set; } = new List<string>();
        /// <summary>運搬距離 (km以下)</summary>
        public double transportDistance { get; set; }
        /// <summary>処分費目 (TSyobunHimoku)</summary>
        public int SyobunhiTypeID { get; set; }
        /// <summary>
        /// The price and percentages are kept as text, so any arithmetic must parse them first.
        /// Nothing here makes the condition lists equal in length.
        /// </summary>
        public string Standard_price { get; set; } = string.Empty;
        public string kikai_Percentage { get; set; } = string.Empty;
        public List<string> k_PercentageList { get; set; } = new List<string>();
        public string Roumu_Percentage { get; set; } = string.Empty;
        public List<string> R_PercentageList { get; set; } = new List<string>();
        public string Zairyou_Percentage { get; set; } = string.Empty;
        public List<string> Z_PercentageList { get; set; } = new List<string>();
        public List<string> K_SP_codeList { get; set; } = new List<string>();
        public List<string> R_SP_codeList { get; set; } = new List<string>();
        public List<string> Z_SP_codeList { get; set; } = new List<string>();
    }
}
