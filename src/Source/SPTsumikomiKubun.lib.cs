/*
 * Fills the loading-category combo box from four lists in SPTsumikomiKubun_RowSource.ini. One list
 * is chosen by two values: the disposal item and the rubble source. Tekkin and Mukin share the
 * Concrete and Mortar lists, while Ascon uses the Hosouban and Densen lists. The constructor loads
 * all four sections, then shows the Concrete list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.CommonSource;

namespace zenvoVik.Source
{
    /// <summary>
    /// CSPTsumikomiComboBox
    /// SP情報画面【施工開始日】次の【積込区分】：リソース
    /// </summary>
    class CSPTsumikomiComboBox
    {
        List<string> ConcreteList_;
        List<string> MortarList_;
        List<string> HosoubanList_;
        List<string> DensenList_;
        ComboBox TsumikomiComboBox_;

        public CSPTsumikomiComboBox(ComboBox tsumikomi_combobox)
        {
            ConcreteList_ = new List<string>();
            MortarList_ = new List<string>();
            HosoubanList_ = new List<string>();
            DensenList_ = new List<string>();

            TsumikomiComboBox_ = tsumikomi_combobox;
            Init();
        }
        ~CSPTsumikomiComboBox()
        {
        }

        public void SetComboBoxItems(ComboBoxEnum.TSPSyobunHimoku sp_syobun_himoku, ComboBoxEnum.TSPGaraHassei sp_garahassei)
        {
            List<string> list = null;

            // Two-level choice. For example, (spshMukin, spghConcreteOrHosoban) gives
            // ConcreteList_, and (spshAscon, spghMortar) gives DensenList_.
            switch (sp_syobun_himoku)
            {
            case ComboBoxEnum.TSPSyobunHimoku.spshTekkin:
            case ComboBoxEnum.TSPSyobunHimoku.spshMukin:
                // The inner switches have no default case. Any other TSPGaraHassei value leaves
                // list null, and the method then returns without changing the box.
                switch (sp_garahassei)
                {
                case ComboBoxEnum.TSPGaraHassei.spghConcreteOrHosoban:
                    list = ConcreteList_;
                    break;
                case ComboBoxEnum.TSPGaraHassei.spghMortar:
                    list = MortarList_;
                    break;
                }
                break;
            case ComboBoxEnum.TSPSyobunHimoku.spshAscon:
                switch (sp_garahassei)
                {
                case ComboBoxEnum.TSPGaraHassei.spghConcreteOrHosoban:
                    list = HosoubanList_;
                    break;
                case ComboBoxEnum.TSPGaraHassei.spghMortar:
                    list = DensenList_;
                    break;
                }
                break;
            default:
                break;
            }

            if (list == null) return;

            TsumikomiComboBox_.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                TsumikomiComboBox_.Items.Add(list[i]);
            }

            // Resets the selection to the first entry whenever the list changes. The selected list
            // must not be empty.
            TsumikomiComboBox_.SelectedIndex = 0;
        }

        private void Init()
        {
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");

            CIni ini = new CIni(Path.Combine(path, "SPTsumikomiKubun_RowSource.ini"));

            // Each out argument replaces the list created in the constructor with the one load
            // assigns.
            ini.load(IniFileDef.SEC_SPCON, out ConcreteList_, '=');
            ini.load(IniFileDef.SEC_SPMORTAR, out MortarList_, '=');
            ini.load(IniFileDef.SEC_HOSOUBAN, out HosoubanList_, '=');
            ini.load(IniFileDef.SEC_DENSEN, out DensenList_, '=');

            // The starting state corresponds to Tekkin with the concrete-or-pavement source, so
            // the box shows ConcreteList_.
            SetComboBoxItems(ComboBoxEnum.TSPSyobunHimoku.spshTekkin, ComboBoxEnum.TSPGaraHassei.spghConcreteOrHosoban);
        }
    }// CSPTsumikomiComboBox
}
