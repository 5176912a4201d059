/*
 * Uses the main window the way a user would: fill the job site boxes, choose the method and
 * conditions, press Calc, and read the grid as rows of cells joined by '|'. The expected numbers
 * match those in the calculation tests, which compute the same results directly. Other tests cover
 * the condition panel, switching to distance order, the map pane's address handling and the
 * empty-input message.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zenvoVik.Data;
using zenvoVik.Source;

namespace zenvoVik.Tests
{
    /// <summary>
    /// The main window's calculations, sorting and map, used as a user would, behind the licence gate.
    /// </summary>
    public class MainFormTests
    {
        private static MainForm ShowWithJobSite()
        {
            MainForm form = Ui.ShowMainForm();
            // X and Y are the same sample job site the calculation tests use.
            Ui.Find<TextBox>(form, "textBoxX").Text = "-120000";
            Ui.Find<TextBox>(form, "textBoxY").Text = "30000";
            return form;
        }

        [Fact]
        public void BugakariCalculationFillsTheGridRankedBySum()
        {
            using (MainForm form = ShowWithJobSite())
            {
                Ui.Find<Button>(form, "buttonCalc").PerformClick();

                // Each row reads rank, site, distance, direction, transport cost, disposal cost,
                // sum, unit, distance band and memo.
                Assert.Equal(new[]
                {
                    "1|東部再生工場|16.6|東南東|3047|1500|4547|m3|30km以下|",
                    "2|北部再資源化施設|46.6|北北西|5196|900|6096|m3|60km以下|",
                    "3|中央リサイクルセンター|4.1|北東|1365|4800|6165|m3|7km以下|",
                    "4|西部処理センター|36.6|北西|5196|1200|6396|m3|60km以下|土曜休業",
                }, Ui.Rows(form));
            }
        }

        [Fact]
        public void SekouPackageCalculationThroughTheConditionCombosFillsTheGridAndWritesTheLog()
        {
            // The log is filled beforehand so the test can show that a calculation replaces the
            // old content.
            File.WriteAllText("運搬費計算.txt", "前回の計算\r\n");
            try
            {
                using (MainForm form = ShowWithJobSite())
                {
                    Ui.Find<RadioButton>(form, "radioButtonSekouPackage").Checked = true;
                    Ui.Find<ComboBox>(form, "comboBoxKind").SelectedItem = "ｺﾝｸﾘｰﾄ殻運搬";
                    var panel = Ui.Find<FlowLayoutPanel>(form, "flowLayoutPanelJoken");
                    // Choosing the first condition adds a nested panel holding the combo for the
                    // second level.
                    panel.Controls.OfType<ComboBox>().Single().SelectedItem = "鉄筋ｺﾝｸﾘｰﾄ殻";
                    panel.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ComboBox>().Single().SelectedItem = "無し";
                    Ui.Find<Button>(form, "buttonCalc").PerformClick();

                    List<string> rows = Ui.Rows(form);
                    Assert.Equal(4, rows.Count);
                    Assert.Equal("1|東部再生工場|16.6|東南東|3222|1500|4722|m3|20km以下|", rows[0]);
                    // The site past the table's range shows 0 cost and 0 sum with the over-limit
                    // text.
                    Assert.Equal("4|北部再資源化施設|46.6|北北西|0|900|0|m3|上限値を超えています|", rows[3]);
                }
                string log = File.ReadAllText("運搬費計算.txt");
                Assert.DoesNotContain("前回の計算", log);
                // The log records the transport cost with its formula, machine term first.
                Assert.Contains("3222 = (3120x((((38.5÷100)×(17000÷16500))×(42÷(38.5))+((29.8÷100)×(21300÷20500))", log);
            }
            finally
            {
                File.Delete("運搬費計算.txt");
            }
        }

        [Fact]
        public void JokenPanelGivesTheLatestChoiceWhenItHasNoDeeperLevel()
        {
            // deep has two condition levels and flat one, so choosing 深い builds a second level
            // that choosing 浅い must discard.
            var deep = new T1 { J_nameList = { "種類", "区分" }, J_dataList = { "深い", "下" } };
            var flat = new T1 { J_nameList = { "種類" }, J_dataList = { "浅い" } };
            using (var panel = new FlowLayoutPanel())
            {
                var joken = new JokenPanel(panel, "", new List<T1> { deep, flat }, 0);
                var combo = panel.Controls.OfType<ComboBox>().Single();
                combo.SelectedItem = "深い";
                combo.SelectedItem = "浅い";

                // Same checks the very object, not an equal copy.
                Assert.Same(flat, joken.GetList().Single());
            }
        }

        [Fact]
        public void DistanceOrderReordersTheSameResultKeepingTheRanks()
        {
            using (MainForm form = ShowWithJobSite())
            {
                Ui.Find<Button>(form, "buttonCalc").PerformClick();
                Ui.Find<RadioButton>(form, "radioButtonSortDistance").Checked = true;

                // Only rank, site and distance are compared; ranks from the sum order stay after
                // re-sorting.
                Assert.Equal(new[] { "3|中央リサイクルセンター|4.1", "1|東部再生工場|16.6", "4|西部処理センター|36.6", "2|北部再資源化施設|46.6" },
                    Ui.Rows(form).Select(r => string.Join("|", r.Split('|').Take(3))));
            }
        }

        [Fact]
        public void MapPaneOpensTheChosenMapForAGisLinkAndGoesBack()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                var address = Ui.Find<TextBox>(form, "textBoxAddress");
                var back = Ui.Find<Button>(form, "buttonBack");
                // The pane starts on its home address with Back disabled.
                Assert.Equal("http://localhost/zenvovik/index.html", address.Text);
                Assert.False(back.Enabled);

                // Go turns a GIS link carrying lat and lon into the chosen map's address; Back
                // becomes usable only after that and returns home.
                address.Text = "http://localhost/gis/?map=tiliin&lat=34.7303&lon=136.5086";
                Ui.Find<Button>(form, "buttonGo").PerformClick();
                Assert.Equal("http://localhost/cyberjapan/#16/34.7303/136.5086/", address.Text);
                Assert.True(back.Enabled);

                back.PerformClick();
                Assert.Equal("http://localhost/zenvovik/index.html", address.Text);
                Assert.False(back.Enabled);

                // Map index 1 gives the other map's address form for the same link.
                Ui.Find<ComboBox>(form, "comboBoxMap").SelectedIndex = 1;
                address.Text = "http://localhost/gis/?map=tiliin&lat=34.7303&lon=136.5086";
                Ui.Find<Button>(form, "buttonGo").PerformClick();
                Assert.Equal("http://localhost/mieclickmaps/?lat=34.7303&lon=136.5086&z=16", address.Text);

                Ui.Find<TextBox>(form, "textBoxLat").Text = "34.73";
                Ui.Find<TextBox>(form, "textBoxLon").Text = "136.51";
                // The map button builds the address from the lat and lon boxes instead of the
                // address box.
                Ui.Find<Button>(form, "buttonMap").PerformClick();
                Assert.Equal("http://localhost/cyberjapan/?lat=34.73&lon=136.51&z=16", address.Text);
            }
        }

        [Fact]
        public void EmptyXGivesTheMessageAndNoRows()
        {
            using (MainForm form = ShowWithJobSite())
            {
                Ui.Find<TextBox>(form, "textBoxX").Text = "";
                // With X empty, the click stops at a single message and fills no rows.
                List<string> shown = Ui.Answer(() => Ui.Find<Button>(form, "buttonCalc").PerformClick());

                Assert.Equal(new[] { Ui.Product + "|X座標とY座標を数値で入力してください。" }, shown);
                Assert.Empty(Ui.Rows(form));
            }
        }
    }
}
