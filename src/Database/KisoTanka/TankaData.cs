/*
 * Maps rows of the Tanka table through Dapper; Find returns every row for a data code and is what
 * KisoTanka.Data.Find uses to fill TankaList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace zenvoVik.Database.KisoTanka
{
    internal class TankaData
    {
        public string GroupCodeL { get; set; } = string.Empty;

        public string GroupCodeM { get; set; } = string.Empty;

        public string GroupCodeS { get; set; } = string.Empty;

        public string DataCode { get; set; } = string.Empty;

        public string AGCode { get; set; } = string.Empty;

        public string AreaCode { get; set; } = string.Empty;

        public string RefMemo { get; set; } = string.Empty;

        public string OrgPriceCode { get; set; } = string.Empty;

        /// <summary>
        /// The only field that KisoTanka.Data averages; a row without this column leaves it at 0.
        /// </summary>
        public double Tanka { get; set; }

        public Int16 OrgYukouKeta { get; set; }

        public Int16 AveYukouKeta { get; set; }

        public string RefProductID { get; set; } = string.Empty;

        public string RefDataCode { get; set; } = string.Empty;

        public string OrgTankaHasDecimal { get; set; } = string.Empty;

        public string TankaExchCode { get; set; } = string.Empty;

        public string Yobi1 { get; set; } = string.Empty;

        /// <summary>
        /// Never returns null. It returns an empty list when nothing matches, and also when the
        /// query throws FbException after logging it and showing a modal message box, so an empty
        /// result can mean either case.
        /// </summary>
        public static List<TankaData> Find(FirebirdSql.Data.FirebirdClient.FbConnection connection, FirebirdSql.Data.FirebirdClient.FbTransaction transaction, in string dataCode)
        {
            var tankaList = new List<TankaData>();

            try
            {
                string query = "select * from Tanka where DataCode = @dataCode";

                tankaList = connection.Query<TankaData>(query, new { dataCode = dataCode }, transaction).ToList();
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Service.Instance.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "sqlエラー");
            }

            return tankaList;
        }
    }
}
