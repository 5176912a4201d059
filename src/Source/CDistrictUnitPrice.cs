/*
 * Loads the area names and five data files from the dat folder once, then prices dump truck work
 * from them. GetDTTanka picks a truck size and quantity section from the transport type. It then
 * multiplies the section's quantities by the driver wage, the area's light oil price, and the
 * truck's per-day rental and tyre costs. The area index used for the oil price is a position in
 * the area list, the same position SetComboBoxItems gives each name in the combo box.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.FileOperate;
using zenvoVik.Library_Quasatia.IniFiles;
using static zenvoVik.Header.ComboBoxEnum;
using static zenvoVik.Header.DumpTruckEnum;

namespace zenvoVik.Source
{
    /// <summary>
    /// 地区別の単価 (労務・軽油・損料) と DT単価
    /// </summary>
    internal class CDistrictUnitPrice
    {
        // ダンプトラックの規格ごとの損料のキー (TDumpTruck の順)
        private static readonly string[] DumpTruckKey_ = { "10t", "4t", "2t" };

        /// <summary>
        /// Filled from one comma-separated value; if that value is missing, the split gives a
        /// single empty name.
        /// </summary>
        private List<string> AreaList_ = new List<string>();
        private CMemIniFile Bugakari_;   // 歩掛 (DB01)
        private CMemIniFile Roumu_;      // 労務 (DR01)
        private CMemIniFile Tire_;       // 損料 (DS22)
        private CMemIniFile DumpTruck_;  // 機械損料 (DS24)
        private CMemIniFile Keiyu_;      // 軽油 (DT02)

        public CDistrictUnitPrice()
        {
            CMemIniFile area = Open("DA01");
            AreaList_.AddRange(area.ReadString(IniFileDef.SEC_FCHIKU, IniFileDef.KEY_FCHIKU, "").Split(','));

            Bugakari_ = Open("DB01");
            Roumu_ = Open("DR01");
            Tire_ = Open("DS22");
            DumpTruck_ = Open("DS24");
            Keiyu_ = Open("DT02");
        }

        /// <summary>
        /// 地区をコンボボックスに設定 (インデックスが地区番号)
        /// </summary>
        public void SetComboBoxItems(ComboBox combobox)
        {
            combobox.Items.Clear();
            foreach (var item in AreaList_)
            {
                combobox.Items.Add(item);
            }
        }

        /// <summary>
        /// 歩掛の DT単価 (運搬種別が使うダンプトラックの数量 × 単価 の合計)
        /// </summary>
        public int GetDTTanka(int area_index, TSyobunHimoku syobun_himoku, TUnpanSyubetsu unpan_syubetsu)
        {
            string section;
            TDumpTruck dt;
            // Only 10t and 4t trucks, the Ascon case of the combined 2t type, and road cutting
            // leave the 2t section; every other type, including the combined type for other items,
            // falls to default.
            switch (unpan_syubetsu)
            {
                case TUnpanSyubetsu.us10tDT:
                    section = IniFileDef.SEC_DT10T_SURYO; dt = TDumpTruck.dt10t;
                    break;
                case TUnpanSyubetsu.us4tDT:
                    section = IniFileDef.SEC_DT4T_SURYO; dt = TDumpTruck.dt4t;
                    break;
                case TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku when syobun_himoku == TSyobunHimoku.shAscon:
                    // ｱｽｺﾝ塊は直接掘削積込み (10t)
                    section = IniFileDef.SEC_DT10T_SURYO; dt = TDumpTruck.dt10t;
                    break;
                case TUnpanSyubetsu.usRomenSessaku:
                    section = IniFileDef.SEC_DTROMENSESSAKU; dt = TDumpTruck.dt10t;
                    break;
                default:
                    section = IniFileDef.SEC_DT2T_SURYO; dt = TDumpTruck.dt2t;
                    break;
            }

            // Each term is a 歩掛 quantity times a unit price, with the per-day rental and tyre
            // quantities read under keys named by their section constants; with quantities 1, 17,
            // 1.14, 1.14 and prices 21300, 128, 2950, 330 the total is 27215.2.
            double tanka = Quantity(section, IniFileDef.KEY_DRIVER) * GetDriver()
                         + Quantity(section, IniFileDef.KEY_KEIYU) * GetKeiyu(area_index)
                         + Quantity(section, IniFileDef.SEC_DTKYOYOBI) * GetDTKyoyobi(dt)
                         + Quantity(section, IniFileDef.SEC_TIREKYOYOBI) * GetTire(dt);
            // The cast drops the fraction toward zero, so 27215.2 becomes 27215.
            return (int)tanka;
        }

        /// <summary>
        /// ﾀﾞﾝﾌﾟﾄﾗｯｸ供用日当たりの損料
        /// </summary>
        public double GetDTKyoyobi(TDumpTruck dt)
        {
            // The enum value indexes DumpTruckKey_ directly, so a value outside 0 to 2 throws
            // IndexOutOfRangeException.
            return ToDouble(DumpTruck_.ReadString(IniFileDef.SEC_DTKYOYOBI, DumpTruckKey_[(int)dt], ""));
        }

        /// <summary>
        /// ﾀｲﾔ損耗費 (供用日当たり)
        /// </summary>
        public double GetTire(TDumpTruck dt)
        {
            return ToDouble(Tire_.ReadString(IniFileDef.SEC_TIREKYOYOBI, DumpTruckKey_[(int)dt], ""));
        }

        /// <summary>
        /// 一般運転手の労務単価
        /// </summary>
        public double GetDriver()
        {
            return ToDouble(Roumu_.ReadString(IniFileDef.SEC_DRIVER, IniFileDef.KEY_DRIVER, ""));
        }

        /// <summary>
        /// 地区の軽油単価
        /// </summary>
        public double GetKeiyu(int area_index)
        {
            // An index outside the area list throws ArgumentOutOfRangeException; the area name
            // itself is the key in the oil price section.
            return ToDouble(Keiyu_.ReadString(IniFileDef.SEC_KEIYU, AreaList_[area_index], ""));
        }

        private double Quantity(string section, string key)
        {
            return ToDouble(Bugakari_.ReadString(section, key, ""));
        }

        private static double ToDouble(string value)
        {
            // 0 is passed as the default to the library conversion.
            return Library_Quasatia.LString.LString.ToDoubleDef(value, 0);
        }

        private static CMemIniFile Open(string part)
        {
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");
            // Opens the file that LFileOperate.FindFileContain returns for the code within the dat
            // folder under the current directory.
            return new CMemIniFile(Path.Combine(path, LFileOperate.FindFileContain(part, path)));
        }
    }
}
