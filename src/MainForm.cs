/*
 * Runs the main window: it checks the resource files, builds the calculation condition controls,
 * runs the transport cost calculation, lists the results, and hosts the map browser. Combo box and
 * radio button handlers copy each choice into CalcConditionData_ or JokenPanel_. buttonCalc_Click
 * passes those choices, the site coordinates and the chosen area to OutputDataManager_, then
 * ShowResult reads the ranked list back into the grid. Every page opened in the browser goes
 * through OpenURL, which rewrites map links, records the page in Breadcrumb_ and marks it so the
 * Navigating handler lets it through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zenvoVik.Header;
using zenvoVik.Source;
using static zenvoVik.Header.ComboBoxEnum;

namespace zenvoVik
{
    /// <summary>
    /// メイン画面: 計算条件、計算結果一覧、地図
    /// </summary>
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Created in MainForm_Load only after every resource file passes authentication. It then
        /// holds the prepared calculation, the sort mode and the result list that ShowResult reads.
        /// </summary>
        private COutputDataManager OutputDataManager_;
        private CCalcConditionData CalcConditionData_ = new CCalcConditionData();
        private CSyubetsuComboBox SyubetsuComboBox_;
        private JokenPanel JokenPanel_;
        private CMapURLCreate MapURLCreate_ = new CMapURLCreate();
        private Breadcrumb Breadcrumb_ = new Breadcrumb();
        // 計算済みか (並び順の変更で再表示する)
        private bool Calculated_ = false;
        // 自分で開いているURL (Navigating で再び処理しない)
        private string NavigatingURL_ = "";

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When authentication fails the form shows the failed names and closes before any control
        /// is set up.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // リソースファイルの認証
            List<string> failed_list = new CResourceLicenseAuth().Auth();
            if (failed_list.Count > 0)
            {
                MessageBox.Show("次のリソースファイルを認証できませんでした。\r\n\r\n" + string.Join("\r\n", failed_list),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            OutputDataManager_ = new COutputDataManager();

            new CDistrictUnitPrice().SetComboBoxItems(comboBoxArea);
            comboBoxArea.SelectedIndex = 0;
            // SyubetsuComboBox_ is built before comboBoxHimoku gets an index, because
            // comboBoxHimoku_SelectedIndexChanged calls SyubetsuComboBox_.SetComboBoxItems.
            SyubetsuComboBox_ = new CSyubetsuComboBox(comboBoxSyubetsu);
            comboBoxHimoku.SelectedIndex = 0;
            // Setting comboBoxKind's items and checking radioButtonSortSum can raise handlers that
            // use OutputDataManager_, so it must already exist here.
            OutputDataManager_.setT1Combobox(comboBoxKind);
            comboBoxMap.SelectedIndex = 0;
            radioButtonBugakari.Checked = true;
            radioButtonSortSum.Checked = true;

            // Opens the configured home page through the same path a click on the home button
            // takes.
            buttonHome.PerformClick();
        }

        #region "計算条件"
        /// <summary>
        /// Only one input group is enabled at a time: the per-item group or the construction
        /// package group.
        /// </summary>
        private void radioButtonBugakari_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxBugakari.Enabled = radioButtonBugakari.Checked;
            groupBoxSekouPackage.Enabled = !radioButtonBugakari.Checked;
        }

        private void comboBoxHimoku_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalcConditionData_.SetHimoku(comboBoxHimoku.SelectedIndex);
            SyubetsuComboBox_.SetComboBoxItems(GetSyobunHimoku());
        }

        private void comboBoxSyubetsu_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalcConditionData_.SetSyubetsu(comboBoxSyubetsu.SelectedIndex);
        }

        private void checkBoxDID_CheckedChanged(object sender, EventArgs e)
        {
            CalcConditionData_.SetDID(checkBoxDID.Checked);
        }

        private void comboBoxKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the condition panel from the T1 rows whose C_Name equals the chosen kind,
            // replacing the previous JokenPanel_.
            flowLayoutPanelJoken.Controls.Clear();
            string kind = comboBoxKind.Text;
            JokenPanel_ = new JokenPanel(flowLayoutPanelJoken, kind, OutputDataManager_.getT1DataList().Where(a => a.C_Name == kind).ToList(), 0);
        }

        // 処分費目コンボの項目は TSyobunHimoku の shNothing の次から並ぶ
        private TSyobunHimoku GetSyobunHimoku()
        {
            // The combo index is shifted by one. Index 0 becomes enum value 1, so the entry before
            // it, shNothing, can never be chosen here.
            return (TSyobunHimoku)(CalcConditionData_.GetHimoku() + 1);
        }
        #endregion

        #region "計算"
        private void buttonCalc_Click(object sender, EventArgs e)
        {
            // X and Y must both parse as numbers, or nothing is calculated.
            if (!double.TryParse(textBoxX.Text, out double x) || !double.TryParse(textBoxY.Text, out double y))
            {
                MessageBox.Show("X座標とY座標を数値で入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // In package mode the condition panel must exist and report all its conditions as
            // valid.
            if (radioButtonSekouPackage.Checked && (JokenPanel_ == null || !JokenPanel_.Valid()))
            {
                MessageBox.Show("施工パッケージの条件を選択してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Latitude and longitude are parsed without a check, so text that does not parse is
            // passed on as 0.
            double.TryParse(textBoxLat.Text, out double lat);
            double.TryParse(textBoxLon.Text, out double lon);

            // The transport cost log is cleared before the calculation and saved after the results
            // are shown, so each save holds one run.
            Service.Instance.cCalcUnpanhiLog.clear();

            // Per-item mode prepares from the area, DID, disposal item and transport type. Package
            // mode prepares from the panel's condition list, its unit prices for the area and its
            // disposal item.
            if (radioButtonBugakari.Checked)
            {
                OutputDataManager_.Preparation(comboBoxArea.SelectedIndex, CalcConditionData_.GetDID(),
                    GetSyobunHimoku(), (TUnpanSyubetsu)CalcConditionData_.GetSyubetsu());
            }
            else
            {
                OutputDataManager_.SPPreparation(JokenPanel_.GetList());
                OutputDataManager_.SetSPTanka(comboBoxArea.SelectedIndex);
                OutputDataManager_.SetUseSyobunjoList(JokenPanel_.GetSyobunHimoku());
            }
            OutputDataManager_.SetJobSiteCoordinates(lat, lon, x, y);

            Calculated_ = true;
            ShowResult();

            Service.Instance.cCalcUnpanhiLog.Save();
        }

        /// <summary>
        /// Fires both when radioButtonSortSum is checked and when it is cleared, so its state alone
        /// picks sum or distance order. Results are redrawn only after a first calculation.
        /// </summary>
        private void radioButtonSortSum_CheckedChanged(object sender, EventArgs e)
        {
            OutputDataManager_.SetSortMode(radioButtonSortSum.Checked ? COutputDataManager.TSortMode.smSum : COutputDataManager.TSortMode.smDistance);
            if (Calculated_)
            {
                ShowResult();
            }
        }

        // 計算結果を一覧に表示
        private void ShowResult()
        {
            // The cursor-style list is walked with SetBegin, IsEnd and Next, and each entry adds
            // one row in the grid's column order.
            dataGridViewResult.Rows.Clear();
            CDisplayCalcResultList list = OutputDataManager_.GetCalcResultList();
            for (list.SetBegin(); !list.IsEnd(); list.Next())
            {
                CDisplayCalcResultData data = list.GetItem();
                dataGridViewResult.Rows.Add(data.GetRank(), data.GetKikaku(), data.GetFixedDistance(), data.GetDirection(),
                    data.GetUnpanhi(), data.GetFixedSyobunhi(), data.GetSum(), data.GetTani(), data.GetUnpanhiChangeLine(), data.GetRefMemo());
            }
        }
        #endregion

        #region "地図"
        private void buttonHome_Click(object sender, EventArgs e)
        {
            OpenURL(CWebDataDefFactory.create().get_param(WebDataDef_Section.URL, WebDataDef_Param.URL_HOME));
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Back returns an empty string when there is no earlier page, and then nothing is
            // opened.
            string url = Breadcrumb_.Back();
            if (url != "")
            {
                OpenURL(url);
            }
        }

        private void buttonGo_Click(object sender, EventArgs e)
        {
            OpenURL(textBoxAddress.Text);
        }

        private void buttonMap_Click(object sender, EventArgs e)
        {
            OpenURL(MapURLCreate_.GetAPI_URL(textBoxLat.Text, textBoxLon.Text));
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // A navigation to the URL that OpenURL just set is allowed. Any other one is cancelled
            // and sent through OpenURL, which then lets it pass on the second Navigating event.
            if (e.Url.ToString() == NavigatingURL_)
            {
                return;
            }
            e.Cancel = true;
            OpenURL(e.Url.ToString());
        }

        // URLを開く (GISのリンクは選んだ地図のURLに置き換える)
        private void OpenURL(string url)
        {
            // Map combo index 0 selects the CyberJapan style and any other index selects the Mie
            // click maps style.
            MapURLCreate_.SetCreateMode(comboBoxMap.SelectedIndex == 0 ? CMapURLCreate.TCreateMode.cmCyberJapan : CMapURLCreate.TCreateMode.cmMieClickMaps);
            string map_url = MapURLCreate_.GetMapURL(url);
            // GetMapURL returns an empty string when the link is not rewritten, and the original
            // URL is then kept.
            if (map_url != "")
            {
                url = map_url;
            }
            textBoxAddress.Text = url;
            Breadcrumb_.Add(url, buttonBack);

            // Stored before Navigate so that the Navigating event this raises matches it and is
            // not cancelled again.
            NavigatingURL_ = url;
            webBrowser.Navigate(url);
        }
        #endregion
    }
}
