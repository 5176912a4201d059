/*
 * Looks up a base unit price by data code. It uses a connection and transaction that the caller
 * supplies and keeps open.
 */
using FirebirdSql.Data.FirebirdClient;

namespace zenvoVik.Database
{
    /// <summary>
    /// 単価データベースの基礎単価を引く
    /// </summary>
    internal class ItemList
    {
        private readonly FbConnection Connection_;
        private readonly FbTransaction Transaction_;

        public ItemList(FbConnection connection, FbTransaction transaction)
        {
            Connection_ = connection;
            Transaction_ = transaction;
        }

        /// <summary>
        /// 基礎単価の単価 (無ければ0)
        /// </summary>
        public double GetTanka(string dataCode)
        {
            var data = KisoTanka.Data.Find(Connection_, Transaction_, in dataCode);
            // A code with no record gives 0, so callers cannot tell a missing price from a zero
            // one.
            return data == null ? 0 : data.GetTankaAverage();
        }
    }
}
