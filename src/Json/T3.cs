/*
 * Loads T3 records from JSON, then sets each record's tanka inside one database connection and
 * transaction. A code that has a Tankahyou entry takes that entry's price. Any other code takes
 * the base price through ItemList, or 0. A Firebird error is logged and shown, and records not yet
 * reached keep whatever tanka the JSON gave them.
 */
using FirebirdSql.Data.FirebirdClient;
using zenvoVik.Database;

namespace zenvoVik.Json
{
    /// <summary>
    /// 施工パッケージ T3 データ (dat\DSPT3.json)
    /// </summary>
    internal class T3 : Base<zenvoVik.Data.T3>
    {
        /// <summary>
        /// 指定した名前の .json を読み込み、単価データベースから単価を取得する
        /// </summary>
        public override void Load(string fileName)
        {
            // The records must be loaded first, because the pricing loop walks the newly set
            // dataList.
            base.Load(fileName);

            // Only FbException is caught. A failure partway through the loop keeps the prices
            // already set on earlier records.
            try
            {
                using (var connection = new FbConnection(Properties.Settings.Default.TankaDatabase))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    {
                        var itemList = new ItemList(connection, transaction);
                        foreach (var t3 in dataList)
                        {
                            string dataCode = t3.TechnoTankaCode;
                            var tankahyou = Database.Tankahyou.Data.Find(connection, transaction, in dataCode, itemList);
                            t3.tanka = tankahyou != null ? tankahyou.GetTanka() : itemList.GetTanka(dataCode);
                        }
                    }
                }
            }
            catch (FbException ex)
            {
                Service.Instance.Logger.Error(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "sqlエラー");
            }
        }
    }
}
