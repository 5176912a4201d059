/*
 * Runs both cost calculations end to end through COutputDataManager and checks the numbers against
 * the data files and the unit-price database. Each test builds a manager, prepares it either for
 * the 歩掛 path (Preparation) or the 施工パッケージ path (row selection, SPPreparation, SetSPTanka,
 * SetUseSyobunjoList), then sets the job site and reads the result list through its cursor. The
 * one test that changes the database puts the row back before it ends.
 */
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Xunit;
using zenvoVik.Library_Quasatia.LMath;
using zenvoVik.Library_Quasatia.TelralixCommonSource;
using zenvoVik.Source;
using static zenvoVik.Header.ComboBoxEnum;

namespace zenvoVik.Tests
{
    /// <summary>
    /// Both calculations through COutputDataManager, against the shipped data files and the
    /// stand-in unit-price database. Sample job site X -120000, Y 30000; the sites lie at 4.1 km
    /// (中央), 16.6 km (東部), 36.6 km (西部), 46.6 km (北部) and 65 km (遠隔地).
    /// </summary>
    public class CalculationTests
    {
        private static List<CDisplayCalcResultData> Result(COutputDataManager manager, double x = -120000, double y = 30000)
        {
            // Setting the job site is what produces the result; the first two arguments are passed
            // as 0, and X and Y give the site.
            manager.SetJobSiteCoordinates(0, 0, x, y);
            var result = new List<CDisplayCalcResultData>();
            CDisplayCalcResultList list = manager.GetCalcResultList();
            // The cursor is walked from its start, so the rows come out in the order of the
            // current sort mode.
            for (list.SetBegin(); !list.IsEnd(); list.Next())
            {
                result.Add(list.GetItem());
            }
            return result;
        }

        private static List<CDisplayCalcResultData> Bugakari(TSyobunHimoku himoku, TUnpanSyubetsu syubetsu, bool did, double x = -120000, double y = 30000)
        {
            var manager = new COutputDataManager();
            // Sum order and area index 0 are fixed here; only the item, transport type and DID
            // flag vary between callers.
            manager.SetSortMode(COutputDataManager.TSortMode.smSum);
            manager.Preparation(0, did, himoku, syubetsu);
            return Result(manager, x, y);
        }

        private static COutputDataManager SekouPackage(string kind, string joken1, string joken2)
        {
            var manager = new COutputDataManager();
            manager.SetSortMode(COutputDataManager.TSortMode.smSum);
            // Rows are matched on the kind and the first two condition values; if none match,
            // rows[0] below throws.
            var rows = manager.getT1DataList().Where(a => a.C_Name == kind && a.J_dataList[0] == joken1 && a.J_dataList[1] == joken2).ToList();
            manager.SPPreparation(rows);
            manager.SetSPTanka(0);
            // The disposal item that picks the sites comes from the first matched row.
            manager.SetUseSyobunjoList((TSyobunHimoku)rows[0].SyobunhiTypeID);
            return manager;
        }

        private static CDisplayCalcResultData Site(List<CDisplayCalcResultData> result, string kikaku)
        {
            // Single fails when the site is absent or listed twice, so each lookup also checks
            // that the site appears once.
            return result.Single(a => a.GetKikaku() == kikaku);
        }

        [Fact]
        public void BugakariCostIsTheBandTimeTimesRevisionTimesDumpTruckPriceWithinSixtyKm()
        {
            List<CDisplayCalcResultData> result = Bugakari(TSyobunHimoku.shTekkin, TUnpanSyubetsu.us10tDT, false);

            // The 65 km site is missing from the result, beyond the sixty km the test name gives,
            // and the four shown follow the sum order.
            Assert.Equal(new[] { "東部再生工場", "北部再資源化施設", "中央リサイクルセンター", "西部処理センター" }, result.Select(a => a.GetKikaku()));
            CDisplayCalcResultData site = Site(result, "中央リサイクルセンター");
            Assert.Equal(4.1, site.GetFixedDistance(), 6);
            Assert.Equal("北東", site.GetDirection());
            // 10t DID無, 3.001-7 km: 2.60; 鉄筋 revision 1.37: 3.562 -> 3.56
            // 10t price in 尾張地区: 21300 + 55 x 128 + 1.14 x 7610 + 1.14 x 1140 = 38315
            // 3.56 x 38315 = 136401.4 -> 136401, up to 100 yen: 136500, per 100 m3 -> 1365
            Assert.Equal(1365, site.GetUnpanhi());
            Assert.Equal("7km以下", site.GetUnpanhiChangeLine());
            Assert.Equal(1365 + 4800, site.GetSum());
        }

        [Fact]
        public void DidTruckSizeAndSyobunHimokuChooseTheTableRoundingAndSites()
        {
            // 10t DID有, 3.001-7 km: 2.90 x 1.37 = 3.973 -> 3.97; 3.97 x 38315 = 152110.55 -> 152200 -> 1522
            Assert.Equal(1522, Site(Bugakari(TSyobunHimoku.shTekkin, TUnpanSyubetsu.us10tDT, true), "中央リサイクルセンター").GetUnpanhi());

            // 4t DID無: 0.71 x 1.3 = 0.923 -> 0.92; 4t price 21300 + 30 x 128 + 1.14 x 4180 + 1.14 x 520 = 30498
            // 0.92 x 30498 = 28058.16 -> 28058, up to 10 yen: 28060, per 10 m3 -> 2806
            List<CDisplayCalcResultData> mukin = Bugakari(TSyobunHimoku.shMukin, TUnpanSyubetsu.us4tDT, false);
            Assert.Equal(2806, Site(mukin, "中央リサイクルセンター").GetUnpanhi());
            // The site set depends on the disposal item: 南部砕石工場 appears for 無筋 but 東部再生工場 does
            // not.
            Assert.Contains(mukin, a => a.GetKikaku() == "南部砕石工場");
            Assert.DoesNotContain(mukin, a => a.GetKikaku() == "東部再生工場");

            // 2t 機械 DID無 at 1.4 km: 0.95 x 1.3 = 1.235 kept as a decimal -> 1.24
            // 2t price 21300 + 17 x 128 + 1.14 x 2950 + 1.14 x 330 = 27215.2 -> 27215
            // 1.24 x 27215 = 33746.6 -> 33746 -> 33750 -> 3375
            Assert.Equal(3375, Site(Bugakari(TSyobunHimoku.shMukin, TUnpanSyubetsu.us2tDTKikai, false, -118000, 31800), "中央リサイクルセンター").GetUnpanhi());

            // ｱｽｺﾝ塊 路面切削: 切削10t DID無 at 10.0 km: 3.35 x 1.0; price 21300 + 60 x 128 + 1.14 x 7610 + 1.14 x 1140 = 38955
            // 3.35 x 38955 = 130499.25 -> 130499 -> 130500 -> 1305
            List<CDisplayCalcResultData> ascon = Bugakari(TSyobunHimoku.shAscon, TUnpanSyubetsu.usRomenSessaku, false);
            Assert.Equal(1305, Site(ascon, "東部アスコン再生").GetUnpanhi());
            Assert.DoesNotContain(ascon, a => a.GetKikaku() == "東部再生工場");
        }

        [Fact]
        public void HandSyobunhiStaysWhenTheSameSyobunHimokuIsCalculatedAgain()
        {
            var manager = new COutputDataManager();
            manager.Preparation(0, false, TSyobunHimoku.shTekkin, TUnpanSyubetsu.us10tDT);
            // The hand cost is set on the row object the manager returned; the next Preparation
            // changes only the DID flag.
            Site(Result(manager), "中央リサイクルセンター").SetHandSyobunhi(5000);

            manager.Preparation(0, true, TSyobunHimoku.shTekkin, TUnpanSyubetsu.us10tDT);
            CDisplayCalcResultData site = Site(Result(manager), "中央リサイクルセンター");
            // 5000 survives the recalculation, and the sum uses the DID transport cost 1522 worked
            // out in the previous test.
            Assert.Equal(5000, site.GetFixedSyobunhi());
            Assert.Equal(1522 + 5000, site.GetSum());
        }

        [Fact]
        public void RoundingKeepsTheSignOfNegativesAndTheSignificantDigitsOfRoundDownE()
        {
            // Both rounding paths give -1 for -0.6, keeping the sign.
            Assert.Equal(-1, LMath.Round(-0.6, 0));
            var custom = new CRound();
            custom.setType(CRoundEnum.TRoundType.rtCUSTOM);
            custom.setDigit(1);
            Assert.Equal(-1, custom.round(-0.6));

            // RoundDownE keeps four significant digits and rounds downward, so a negative moves
            // away from zero: -123.456 becomes -123.5.
            Assert.Equal(123.4, LMath.RoundDownE(123.456, 4), 6);
            Assert.Equal(-123.5, LMath.RoundDownE(-123.456, 4), 6);
        }

        [Fact]
        public void SekouPackageCostFollowsTheRatesPricesAndTheDatabaseDumpTruckPrice()
        {
            CDisplayCalcResultData site = Site(Result(SekouPackage("ｺﾝｸﾘｰﾄ殻運搬", "鉄筋ｺﾝｸﾘｰﾄ殻", "無し")), "東部再生工場");

            // 16.6 km: the 20 km row, standard price 3120
            // DT price from the database: 単価表 TH0001 = KT0001 (15000 + 15400) / 2 + KT0002 1800 = 17000
            // machine  0.385 x (17000 / 16500) x (42 / 38.5) = 0.4327273 -> 0.43273
            // labour   0.298 x (21300 / 20500) x (31 / 29.8) = 0.3220976 -> 0.32210
            // material 0.087 x (128 / 118) x (9 / 8.7)       = 0.0976271 -> 0.09763
            // rest     (100 - 82) / 100 = 0.18
            // 3120 x 1.03246 = 3221.2752 -> 3222
            Assert.Equal(3222, site.GetUnpanhi());
            Assert.Equal("20km以下", site.GetUnpanhiChangeLine());
            Assert.Equal(3222 + 1500, site.GetSum());
        }

        [Fact]
        public void SekouPackageRowIsChosenByDistanceAndSumsRankWithNoCostLast()
        {
            COutputDataManager manager = SekouPackage("ｺﾝｸﾘｰﾄ殻運搬", "鉄筋ｺﾝｸﾘｰﾄ殻", "無し");
            List<CDisplayCalcResultData> result = Result(manager);

            // 4.1 km: 10 km row, 2480 x 1.03246 = 2560.5 -> 2561; 36.6 km: 40 km row, 4650 x 1.03246 -> 4801
            Assert.Equal(new[] { "1 東部再生工場 3222 20km以下", "2 西部処理センター 4801 40km以下", "3 中央リサイクルセンター 2561 10km以下", "4 北部再資源化施設 0 上限値を超えています" },
                result.Select(a => $"{a.GetRank()} {a.GetKikaku()} {a.GetUnpanhi()} {a.GetUnpanhiChangeLine()}"));
            // The site beyond the table's last distance row gets transport cost 0 and sum 0, so
            // SortSum ranks it last.
            Assert.Equal(0, Site(result, "北部再資源化施設").GetSum());

            // Changing the sort mode and reading again reorders the same rows by distance 4.1,
            // 16.6, 36.6, 46.6 while the sum ranks stay.
            manager.SetSortMode(COutputDataManager.TSortMode.smDistance);
            Assert.Equal(new[] { 3, 1, 2, 4 }, Result(manager).Select(a => a.GetRank()));
        }

        [Fact]
        public void SekouPackageDumpTruckPriceOfAnMcItemComesFromItsScriptAndFollowsTheDatabase()
        {
            // KT0003 (MC): O=12600. 4.1 km, 10 km row, 2210:
            // 0.36 x (12600 / 11900) x (40 / 36) = 0.42353; 0.315 x (21300 / 20500) x (33 / 31.5) = 0.34288;
            // 0.076 x (128 / 118) x (8 / 7.6) = 0.08678; (100 - 81) / 100 = 0.19; 2210 x 1.04319 = 2305.45 -> 2306
            Assert.Equal(2306, Site(Result(SekouPackage("ｱｽﾌｧﾙﾄ殻運搬", "機械積込", "無し")), "中央リサイクルセンター").GetUnpanhi());

            // The row is changed through the connection string in the settings, and the finally
            // block puts back 15000, the value the other expected costs rely on.
            using (var connection = new FbConnection(Properties.Settings.Default.TankaDatabase))
            {
                connection.Open();
                var update = new FbCommand("update Tanka set Tanka = @tanka where DataCode = 'KT0001' and AreaCode = '01'", connection);
                update.Parameters.Add("@tanka", 16000.0);
                update.ExecuteNonQuery();
                // From here the changed price must be undone even if the assert fails, hence the
                // try.
                try
                {
                    // (16000 + 15400) / 2 + 1800 = 17500: 0.385 x (17500 / 16500) x (42 / 38.5) = 0.44545
                    // 3120 x (0.44545 + 0.32210 + 0.09763 + 0.18) = 3260.96 -> 3261
                    Assert.Equal(3261, Site(Result(SekouPackage("ｺﾝｸﾘｰﾄ殻運搬", "鉄筋ｺﾝｸﾘｰﾄ殻", "無し")), "東部再生工場").GetUnpanhi());
                }
                finally
                {
                    // The same command is reused with only the parameter value changed.
                    update.Parameters["@tanka"].Value = 15000.0;
                    update.ExecuteNonQuery();
                }
            }
        }
    }
}
