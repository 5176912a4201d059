/*
 * Maps rows of the Sheets table through Dapper for Tankahyou.Data. Find loads every sheet with the
 * given DataCode. It then replaces each sheet's Tanka with the price that the ItemList gives for
 * the sheet's RefDataCode, so the stored Tanka column never reaches callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace zenvoVik.Database.Tankahyou
{
    internal class Sheet
    {
        public short RowIndex { get; set; }
        public string GroupCodeL { get; set; } = string.Empty;
        public string GroupCodeM { get; set; } = string.Empty;
        public string GroupCodeS { get; set; } = string.Empty;
        public string DataCode { get; set; } = string.Empty;
        public string Hash { get; set; } = string.Empty;
        public string Attribute { get; set; } = string.Empty;
        public string Material { get; set; } = string.Empty;
        public string Meisyou { get; set; } = string.Empty;
        public string Kikaku { get; set; } = string.Empty;
        public string Tani { get; set; } = string.Empty;
        public string RefMemo { get; set; } = string.Empty;
        /// <summary>
        /// Overwritten by Find with the value from itemList for RefDataCode.
        /// </summary>
        public double Tanka { get; set; }
        public double Kingaku { get; set; }
        public double TaniSuuryou { get; set; }
        public double Suuryou { get; set; }
        public string Abstract { get; set; }  = string.Empty;
        public int MarkupFlag { get; set; }
        public string VRound { get; set; } = string.Empty;
        public string MRound { get; set; } = string.Empty;
        public int ExtFlag { get; set; }
        public string Script { get; set; } = string.Empty;
        public string CellScript { get; set; } = string.Empty;
        public string DataType { get; set; } = string.Empty;
        public string RefProductID { get; set; } = string.Empty;
        public string RefGroupCodeL { get; set; } = string.Empty;
        public string RefGroupCodeM { get; set; } = string.Empty;
        public string RefGroupCodeS { get; set; } = string.Empty;
        /// <summary>
        /// The key passed to itemList.GetTanka for this sheet's price.
        /// </summary>
        public string RefDataCode { get; set; } = string.Empty;
        public string Notes { get; set; } = string.Empty;
        /// <summary>
        /// On FbException the error is logged and shown in a modal message box, and the list is
        /// returned as it stands, empty if the query itself failed; exceptions of other types,
        /// including any from itemList, reach the caller.
        /// </summary>
        public static List<Sheet> Find(FirebirdSql.Data.FirebirdClient.FbConnection connection, FirebirdSql.Data.FirebirdClient.FbTransaction transaction, in string dataCode, ItemList itemList)
        {
            var sheetList = new List<Sheet>();
            try
            {
                string query = "select * from Sheets where DataCode = @dataCode";
                                        
                sheetList = connection.Query<Sheet>(query, new {  dataCode = dataCode}, transaction).ToList();
                // Runs after the query, so each Tanka that Dapper loaded is replaced;
                // Tankahyou.Data.GetTanka sums these replaced values.
                foreach (var sheet in sheetList)
                    sheet.Tanka = itemList.GetTanka(sheet.RefDataCode);
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Service.Instance.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "sqlエラー");
            }    

            return sheetList;
        }
    }
}
