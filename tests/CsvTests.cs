/*
 * Writes small Shift JIS CSV files, reads them with the two data readers, checks which columns
 * become fields, then deletes the files.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace zenvoVik.Tests
{
    /// <summary>
    /// The CSV readers from which the 施工パッケージ data files are made.
    /// </summary>
    public class CsvTests
    {
        [Fact]
        public void CsvReadersTakeBlankCellsCellsWithLineBreaksAndTrailingBlankLines()
        {
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            // K1 has a quoted cell holding a line break, a cell of spaces and a trailing comma,
            // and the file ends in blank lines that must not become rows; the seventh and eighth
            // cells become the average price and digit count.
            File.WriteAllText("T2.csv", "見出し\r\nK1,\"名\r\n称\",   ,m3,100,200,150,3,0,\r\nK2,名称,,m3,1,2,3,4\r\n\r\n", sjis);
            // After <Data> come two header lines, then the rows
            File.WriteAllText("Tanka.csv", "情報\r\n<Data>\r\n見出し1\r\n見出し2\r\nP,L,M,S,D1,0,t,a,\"名\r\n称\",   ,m3,500\r\n\r\n", sjis);
            try
            {
                var t2 = new Csv.T2();
                t2.Read("T2");
                Assert.Equal(new[] { "K1|150|3", "K2|3|4" }, t2.dataList.Select(a => a.SP_code + "|" + a.averageTanka + "|" + a.yuukouketa));

                var tanka = new Csv.Tanka();
                tanka.Read("Tanka");
                Assert.Equal(new[] { "D1|500" }, tanka.dataList.Select(a => a.technoeDataCode + "|" + a.tanka));
            }
            finally
            {
                File.Delete("T2.csv");
                File.Delete("Tanka.csv");
            }
        }
    }
}
