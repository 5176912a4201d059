/*
 * Reads the disposal-item names from the HIMOKU section of SPHimoku_RowSource.ini once, at
 * construction. It copies them in file order into any combo box passed to SetComboBoxItems.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.IniFiles;


namespace zenvoVik.Source
{
    /// <summary>
    /// CSPHimokuRowSource
    /// 施工パッケージ詳細入力画面の【SP情報】：【処分費目】：リソース
    /// </summary>
    class CSPHimokuRowSource
    {
        List<string> SPHimokuList_;

        public CSPHimokuRowSource()
        {
            SPHimokuList_ = new List<string>();

            Init();
        }
        ~CSPHimokuRowSource()
        {
        }

        public void SetComboBoxItems(ComboBox combobox)
        {
            // Clearing the items also clears the selection, and nothing is selected afterwards, so
            // the caller picks the entry.
            combobox.Items.Clear();
            foreach (var item in SPHimokuList_)
            {
                combobox.Items.Add(item);
            }
        }

        private void Init()
        {
            string path = Path.Combine(Common.CurrentDirectory, "dat\\");
            CMemIniFile mem_ini_file = new CMemIniFile(Path.Combine(path, "SPHimoku_RowSource.ini"));

            mem_ini_file.ReadSection(IniFileDef.SEC_HIMOKU, out SPHimokuList_);
        }

        /// <summary>
        /// 引数で指定した処分費目を含む適切なインデックスを返す
        /// </summary>
        /// <param name="name">処分費目</param>
        /// <returns></returns>
        public int  GetIndexOf(string name) {
            // The combo box gets the names in the same order, so this is also the combo index for
            // name. It is -1 when the name is absent.
            return SPHimokuList_.IndexOf(name);
        }
    }// CSPHimokuRowSource
}
