/*
 * Keeps three type lists, read through CMemIniFile from Syubetsu_RowSource.ini in the dat folder.
 * It loads one of them into the combo box given to the constructor, chosen by a TSyobunHimoku
 * value. Construction reads the file and shows the Tekkin list. Later calls switch lists from
 * memory without reading the file again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;

namespace zenvoVik.Source
{
    /// <summary>
    /// CSyubetsuComboBox
    /// ポイント詳細入力【処分経路図詳細】【SP情報】：【SP標準単価】：【種別】：内容
    /// </summary>
    class CSyubetsuComboBox
    {
        List<string> TekkinList_;
        List<string> MukinList_;
        List<string> AsconList_;
        ComboBox SyubetsuComboBox_;

        public CSyubetsuComboBox(ComboBox syubetsu_combobox)
        {
            TekkinList_ = new List<string>();
            MukinList_ = new List<string>();
            AsconList_ = new List<string>();
            SyubetsuComboBox_ = syubetsu_combobox;

            Init();
        }
        ~CSyubetsuComboBox()
        {
        }

        public void SetComboBoxItems(ComboBoxEnum.TSyobunHimoku syobun_himoku)
        {
            List<string> list = null;

            // shTekkin, shMukin and shAscon each select their own list. Any other value leaves
            // list null, so the box keeps its current items and selection.
            switch (syobun_himoku)
            {
            case ComboBoxEnum.TSyobunHimoku.shTekkin:
                list = TekkinList_;
                break;
            case ComboBoxEnum.TSyobunHimoku.shMukin:
                list = MukinList_;
                break;
            case ComboBoxEnum.TSyobunHimoku.shAscon:
                list = AsconList_;
                break;
            default:
                break;
            }

            if (list == null) return;

            SyubetsuComboBox_.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                SyubetsuComboBox_.Items.Add(list[i]);
            }

            // Always selects the first entry after a switch. The chosen section must hold at least
            // one entry, because WinForms rejects index 0 on an empty box.
            SyubetsuComboBox_.SelectedIndex = 0;
        }

        private void Init()
        {
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");

            CMemIniFile mem_ini_file = new CMemIniFile(Path.Combine(path, "Syubetsu_RowSource.ini"));

            // ReadSection takes the list as an out argument, so each field is replaced by the list
            // it assigns. That list is what SetComboBoxItems reads later.
            mem_ini_file.ReadSection(IniFileDef.SEC_TEKKINCON, out TekkinList_);
            mem_ini_file.ReadSection(IniFileDef.SEC_MUKINCON, out MukinList_);
            mem_ini_file.ReadSection(IniFileDef.SEC_ASCON, out AsconList_);

            SetComboBoxItems(ComboBoxEnum.TSyobunHimoku.shTekkin);
        }
    }// CSyubetsuComboBox
}
