/*
 * Keeps three type lists, read from SPSyubetsu_RowSource.ini in the dat folder, and loads one of
 * them into the combo box passed to the constructor. The list is chosen by a TSPSyobunHimoku
 * value. Construction reads the file and shows the Tekkin list. Each later SetComboBoxItems call
 * replaces the items from memory.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;
using zenvoVik.Library_Quasatia.CommonSource;

namespace zenvoVik.Source
{
    /// <summary>
    /// CSPSyubetsuComboBox
    /// SP集計表（基礎打設_集計表作成）、SPから排出：SP情報：種別：内容
    /// </summary>
    class CSPSyubetsuComboBox
    {
        List<string> TekkinList_;
        List<string> MukinList_;
        List<string> AsconList_;
        ComboBox SPSyubetsuComboBox_;

        public CSPSyubetsuComboBox(ComboBox sp_syubetsu_combobox)
        {
            TekkinList_ = new List<string>();
            MukinList_ = new List<string>();
            AsconList_ = new List<string>();
            SPSyubetsuComboBox_ = sp_syubetsu_combobox;

            Init();
        }
        ~CSPSyubetsuComboBox()
        {
        }

        public void SetComboBoxItems(ComboBoxEnum.TSPSyobunHimoku sp_syobun_himoku)
        {
            List<string> list = null;

            // Tekkin, Mukin and Ascon each map to their own list. Any other value leaves list
            // null, and the box keeps its items.
            switch (sp_syobun_himoku)
            {
            case ComboBoxEnum.TSPSyobunHimoku.spshTekkin:
                list = TekkinList_;
                break;
            case ComboBoxEnum.TSPSyobunHimoku.spshMukin:
                list = MukinList_;
                break;
            case ComboBoxEnum.TSPSyobunHimoku.spshAscon:
                list = AsconList_;
                break;
            default:
                break;
            }

            if (list == null) return;

            SPSyubetsuComboBox_.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                SPSyubetsuComboBox_.Items.Add(list[i]);
            }

            // Always moves the selection to the first entry, which raises the box's selection
            // events. The loaded section must hold at least one entry.
            SPSyubetsuComboBox_.SelectedIndex = 0;
        }

        private void Init()
        {
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");

            CIni ini = new CIni(Path.Combine(path, "SPSyubetsu_RowSource.ini"));

            // Each out call replaces the list field built in the constructor with whatever load
            // assigns. That result, not the empty list, is what SetComboBoxItems later reads.
            ini.load(IniFileDef.SEC_SPTEKKINCON, out TekkinList_, '=');
            ini.load(IniFileDef.SEC_SPMUKINCON, out MukinList_, '=');
            ini.load(IniFileDef.SEC_SPASCON, out AsconList_, '=');

            SetComboBoxItems(ComboBoxEnum.TSPSyobunHimoku.spshTekkin);
        }
    }// CSPSyubetsuComboBox
}
