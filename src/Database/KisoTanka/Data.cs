/*
 * Maps a KisoTankaDatas row through Dapper, attaches the matching Tanka rows and derives a single
 * price from them. Find loads the row and its TankaList inside the caller's transaction.
 * GetTankaAverage averages that list, or for MC material takes the value from Script instead.
 */
using Dapper;

using System;
using System.Collections.Generic;
using System.Linq;

namespace zenvoVik.Database.KisoTanka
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
        public int MarkupFlag { get; set; }
        public short Confidence { get; set; }
        public string Script { get; set; } = string.Empty; 
        public int UsingCount { get; set; }   
        public string Notes { get; set; } = string.Empty;

        /// <summary>
        /// Filled only by Find from the Tanka table; while it is empty, the averaging path returns
        /// 0.
        /// </summary>
        public List<TankaData> TankaList = new();
        
        /// <summary>
        /// Returns null both when no row has dataCode and when the query fails, and a failure is
        /// logged and shown in a modal message box first. With several matching rows only the first
        /// is used.
        /// </summary>
        public static Data? Find(FirebirdSql.Data.FirebirdClient.FbConnection connection, FirebirdSql.Data.FirebirdClient.FbTransaction transaction, in string dataCode)
        {
            try
            {
                string query = "select * from KisoTankaDatas where DataCode = @dataCode";

                var result = connection.Query<Data>(query, new { dataCode = dataCode }, transaction).ToList();
                if(result.Count == 0) return null;

                result.First().TankaList = TankaData.Find(connection, transaction, in dataCode);
                return result.First();
            }
            catch (FirebirdSql.Data.FirebirdClient.FbException ex)
            {
                Service.Instance.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "sqlエラー");
            }
            return null;
        }

        public double GetTankaAverage()
        {
            // MC material takes its price from Script and ignores TankaList.
            if(Material == "MC")
            {
                return GetScriptByO();
            }

            if(TankaList.Count == 0) return 0;

            // Plain mean: Tanka values 100, 200 and 330 give 630 / 3 = 210.
            double sum = 0;
            foreach (var item in TankaList)
            {
                sum += item.Tanka;
            }
            return sum / TankaList.Count;
        }


        public double GetScriptByO()
        {
            // The local copy is needed because an in argument must be a variable, not a property.
            string tmpScript = Script;
            var script = new zenvoVik.Data.Script(in tmpScript);
            return script.GetTanka("O");
        }
    }


}
