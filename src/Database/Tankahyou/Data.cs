/*
 * Maps a TankahyouDatas row through Dapper and builds its price from the Sheets rows that share
 * its DataCode. Find loads the row and its sheets in the caller's transaction, with each sheet's
 * Tanka already taken from the ItemList. GetTanka then sums those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace zenvoVik.Database.Tankahyou
{
    internal class Data
    {
        public DateTime UpdateDate { get; set; }

        public string GroupCodeL { get; set; } = string.Empty;

        public string GroupCodeM { get; set; } = string.Empty;

        public string GroupCodeS { get; set; } = string.Empty;

        public string DataCode { get; set; } = string.Empty;

        public short RowIndex { get; set; }

        public string Meisyou { get; set; } = string.Empty;  

        public string Kikaku { get; set; } = string.Empty;

        public string Tani { get; set; } = string.Empty;

        public string Attribute { get; set; } = string.Empty;

        public string Material { get; set; } = string.Empty;

        public string RefMemo { get; set; } = string.Empty;

        public string Abstract { get; set; }  = string.Empty;

        public string Script { get; set; } = string.Empty;
        
        public string CellScript { get; set; } = string.Empty;

        public string GUIScript { get; set; } = string.Empty;

        public string GUIBinSource { get; set; } = string.Empty;

        public string GUIInitData { get; set; } = string.Empty;

        public int MarkupFlag { get; set; }

        public short Confidence { get; set; }

        public string VRound { get; set; } = string.Empty;

        public string MRound { get; set; } = string.Empty;

        /// <summary>
        /// Private and filled only by Find; without it, GetTanka returns 0.
        /// </summary>
        private List<Sheet> SheetList { get; set; } = new List<Sheet>();

        /// <summary>
        /// May be loaded from the row, but GetTanka overwrites it with the sum of the sheets.
        /// </summary>
        public double Tanka { get; set; }

        public double Kingaku { get; set; }

        public double TaniSuuryou { get; set; }

        public double SekouRyou { get; set; }

        public double Total { get; set; }

        public int UsingCount { get; set; }

        public string Notes { get; set; } = string.Empty;

        /// <summary>
        /// Returns null when no row matches or when the query fails, and a failure is logged and
        /// shown in a modal message box first; only the first matching row is kept and given
        /// sheets.
        /// </summary>
        public static Data? Find(FirebirdSql.Data.FirebirdClient.FbConnection connection, FirebirdSql.Data.FirebirdClient.FbTransaction transaction, in string dataCode, ItemList itemList)
        {
            try
            {
                string query = "select * from TankahyouDatas where DataCode = @dataCode";

                var result = connection.Query<Data>(query, new { dataCode = dataCode }, transaction).ToList();
                if(result.Count == 0) return null;

                result.First().SheetList = Sheet.Find(connection, transaction, in dataCode, itemList);
                return result.First();
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Service.Instance.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "sqlエラー");
            }

            return null;
        }

        /// <summary>
        /// Resets Tanka, adds every sheet's Tanka, then stores and returns the sum: sheets priced
        /// 120.5 and 79.5 give 200, and no sheets give 0.
        /// </summary>
        public double GetTanka()
        {
            Tanka = 0;
            foreach (var sheet in SheetList)
            {
                Tanka += sheet.Tanka;
            }

            return Tanka;
        }
    }
}
