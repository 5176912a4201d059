namespace zenvoVik
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelArea = new System.Windows.Forms.Label();
            this.comboBoxArea = new System.Windows.Forms.ComboBox();
            this.groupBoxMethod = new System.Windows.Forms.GroupBox();
            this.radioButtonBugakari = new System.Windows.Forms.RadioButton();
            this.radioButtonSekouPackage = new System.Windows.Forms.RadioButton();
            this.groupBoxBugakari = new System.Windows.Forms.GroupBox();
            this.labelHimoku = new System.Windows.Forms.Label();
            this.comboBoxHimoku = new System.Windows.Forms.ComboBox();
            this.labelSyubetsu = new System.Windows.Forms.Label();
            this.comboBoxSyubetsu = new System.Windows.Forms.ComboBox();
            this.checkBoxDID = new System.Windows.Forms.CheckBox();
            this.groupBoxSekouPackage = new System.Windows.Forms.GroupBox();
            this.labelKind = new System.Windows.Forms.Label();
            this.comboBoxKind = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelJoken = new System.Windows.Forms.FlowLayoutPanel();
            this.labelLat = new System.Windows.Forms.Label();
            this.textBoxLat = new System.Windows.Forms.TextBox();
            this.labelLon = new System.Windows.Forms.Label();
            this.textBoxLon = new System.Windows.Forms.TextBox();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.groupBoxSort = new System.Windows.Forms.GroupBox();
            this.radioButtonSortSum = new System.Windows.Forms.RadioButton();
            this.radioButtonSortDistance = new System.Windows.Forms.RadioButton();
            this.buttonCalc = new System.Windows.Forms.Button();
            this.dataGridViewResult = new System.Windows.Forms.DataGridView();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.comboBoxMap = new System.Windows.Forms.ComboBox();
            this.buttonMap = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.columnRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnKikaku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.columnDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUnpanhi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSyobunhi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTani = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChangeLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRefMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxMethod.SuspendLayout();
            this.groupBoxBugakari.SuspendLayout();
            this.groupBoxSekouPackage.SuspendLayout();
            this.groupBoxSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).BeginInit();
            this.SuspendLayout();
            // 
            // labelArea
            // 
            this.labelArea.Location = new System.Drawing.Point(12, 15);
            this.labelArea.Size = new System.Drawing.Size(60, 12);
            this.labelArea.Text = "地区";
            this.labelArea.AutoSize = true;
            this.labelArea.Name = "labelArea";
            // 
            // comboBoxArea
            // 
            this.comboBoxArea.Location = new System.Drawing.Point(90, 12);
            this.comboBoxArea.Size = new System.Drawing.Size(220, 20);
            this.comboBoxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArea.Name = "comboBoxArea";
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.radioButtonBugakari);
            this.groupBoxMethod.Controls.Add(this.radioButtonSekouPackage);
            this.groupBoxMethod.Location = new System.Drawing.Point(12, 40);
            this.groupBoxMethod.Size = new System.Drawing.Size(298, 45);
            this.groupBoxMethod.Text = "計算方法";
            this.groupBoxMethod.Name = "groupBoxMethod";
            // 
            // radioButtonBugakari
            // 
            this.radioButtonBugakari.Location = new System.Drawing.Point(10, 18);
            this.radioButtonBugakari.Size = new System.Drawing.Size(80, 16);
            this.radioButtonBugakari.Text = "歩掛";
            this.radioButtonBugakari.CheckedChanged += new System.EventHandler(this.radioButtonBugakari_CheckedChanged);
            this.radioButtonBugakari.Name = "radioButtonBugakari";
            // 
            // radioButtonSekouPackage
            // 
            this.radioButtonSekouPackage.Location = new System.Drawing.Point(110, 18);
            this.radioButtonSekouPackage.Size = new System.Drawing.Size(120, 16);
            this.radioButtonSekouPackage.Text = "施工パッケージ";
            this.radioButtonSekouPackage.Name = "radioButtonSekouPackage";
            // 
            // groupBoxBugakari
            // 
            this.groupBoxBugakari.Controls.Add(this.labelHimoku);
            this.groupBoxBugakari.Controls.Add(this.comboBoxHimoku);
            this.groupBoxBugakari.Controls.Add(this.labelSyubetsu);
            this.groupBoxBugakari.Controls.Add(this.comboBoxSyubetsu);
            this.groupBoxBugakari.Controls.Add(this.checkBoxDID);
            this.groupBoxBugakari.Location = new System.Drawing.Point(12, 90);
            this.groupBoxBugakari.Size = new System.Drawing.Size(298, 105);
            this.groupBoxBugakari.Text = "歩掛";
            this.groupBoxBugakari.Name = "groupBoxBugakari";
            // 
            // labelHimoku
            // 
            this.labelHimoku.Location = new System.Drawing.Point(8, 22);
            this.labelHimoku.Size = new System.Drawing.Size(60, 12);
            this.labelHimoku.Text = "処分費目";
            this.labelHimoku.AutoSize = true;
            this.labelHimoku.Name = "labelHimoku";
            // 
            // comboBoxHimoku
            // 
            this.comboBoxHimoku.Location = new System.Drawing.Point(78, 19);
            this.comboBoxHimoku.Size = new System.Drawing.Size(210, 20);
            this.comboBoxHimoku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHimoku.Items.AddRange(new object[] {
            "鉄筋ｺﾝｸﾘｰﾄ塊",
            "無筋ｺﾝｸﾘｰﾄ塊",
            "ｱｽｺﾝ塊"});
            this.comboBoxHimoku.SelectedIndexChanged += new System.EventHandler(this.comboBoxHimoku_SelectedIndexChanged);
            this.comboBoxHimoku.Name = "comboBoxHimoku";
            // 
            // labelSyubetsu
            // 
            this.labelSyubetsu.Location = new System.Drawing.Point(8, 50);
            this.labelSyubetsu.Size = new System.Drawing.Size(60, 12);
            this.labelSyubetsu.Text = "運搬種別";
            this.labelSyubetsu.AutoSize = true;
            this.labelSyubetsu.Name = "labelSyubetsu";
            // 
            // comboBoxSyubetsu
            // 
            this.comboBoxSyubetsu.Location = new System.Drawing.Point(78, 47);
            this.comboBoxSyubetsu.Size = new System.Drawing.Size(210, 20);
            this.comboBoxSyubetsu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSyubetsu.SelectedIndexChanged += new System.EventHandler(this.comboBoxSyubetsu_SelectedIndexChanged);
            this.comboBoxSyubetsu.Name = "comboBoxSyubetsu";
            // 
            // checkBoxDID
            // 
            this.checkBoxDID.Location = new System.Drawing.Point(78, 76);
            this.checkBoxDID.Size = new System.Drawing.Size(80, 16);
            this.checkBoxDID.Text = "DID";
            this.checkBoxDID.CheckedChanged += new System.EventHandler(this.checkBoxDID_CheckedChanged);
            this.checkBoxDID.Name = "checkBoxDID";
            // 
            // groupBoxSekouPackage
            // 
            this.groupBoxSekouPackage.Controls.Add(this.labelKind);
            this.groupBoxSekouPackage.Controls.Add(this.comboBoxKind);
            this.groupBoxSekouPackage.Controls.Add(this.flowLayoutPanelJoken);
            this.groupBoxSekouPackage.Location = new System.Drawing.Point(12, 200);
            this.groupBoxSekouPackage.Size = new System.Drawing.Size(298, 250);
            this.groupBoxSekouPackage.Text = "施工パッケージ";
            this.groupBoxSekouPackage.Name = "groupBoxSekouPackage";
            // 
            // labelKind
            // 
            this.labelKind.Location = new System.Drawing.Point(8, 22);
            this.labelKind.Size = new System.Drawing.Size(60, 12);
            this.labelKind.Text = "種類";
            this.labelKind.AutoSize = true;
            this.labelKind.Name = "labelKind";
            // 
            // comboBoxKind
            // 
            this.comboBoxKind.Location = new System.Drawing.Point(78, 19);
            this.comboBoxKind.Size = new System.Drawing.Size(210, 20);
            this.comboBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxKind_SelectedIndexChanged);
            this.comboBoxKind.Name = "comboBoxKind";
            // 
            // flowLayoutPanelJoken
            // 
            this.flowLayoutPanelJoken.Location = new System.Drawing.Point(3, 45);
            this.flowLayoutPanelJoken.Size = new System.Drawing.Size(292, 200);
            this.flowLayoutPanelJoken.AutoScroll = true;
            this.flowLayoutPanelJoken.Name = "flowLayoutPanelJoken";
            // 
            // labelLat
            // 
            this.labelLat.Location = new System.Drawing.Point(12, 462);
            this.labelLat.Size = new System.Drawing.Size(60, 12);
            this.labelLat.Text = "緯度";
            this.labelLat.AutoSize = true;
            this.labelLat.Name = "labelLat";
            // 
            // textBoxLat
            // 
            this.textBoxLat.Location = new System.Drawing.Point(90, 459);
            this.textBoxLat.Size = new System.Drawing.Size(220, 19);
            this.textBoxLat.Name = "textBoxLat";
            // 
            // labelLon
            // 
            this.labelLon.Location = new System.Drawing.Point(12, 487);
            this.labelLon.Size = new System.Drawing.Size(60, 12);
            this.labelLon.Text = "経度";
            this.labelLon.AutoSize = true;
            this.labelLon.Name = "labelLon";
            // 
            // textBoxLon
            // 
            this.textBoxLon.Location = new System.Drawing.Point(90, 484);
            this.textBoxLon.Size = new System.Drawing.Size(220, 19);
            this.textBoxLon.Name = "textBoxLon";
            // 
            // labelX
            // 
            this.labelX.Location = new System.Drawing.Point(12, 512);
            this.labelX.Size = new System.Drawing.Size(60, 12);
            this.labelX.Text = "X座標";
            this.labelX.AutoSize = true;
            this.labelX.Name = "labelX";
            // 
            // textBoxX
            // 
            this.textBoxX.Location = new System.Drawing.Point(90, 509);
            this.textBoxX.Size = new System.Drawing.Size(220, 19);
            this.textBoxX.Name = "textBoxX";
            // 
            // labelY
            // 
            this.labelY.Location = new System.Drawing.Point(12, 537);
            this.labelY.Size = new System.Drawing.Size(60, 12);
            this.labelY.Text = "Y座標";
            this.labelY.AutoSize = true;
            this.labelY.Name = "labelY";
            // 
            // textBoxY
            // 
            this.textBoxY.Location = new System.Drawing.Point(90, 534);
            this.textBoxY.Size = new System.Drawing.Size(220, 19);
            this.textBoxY.Name = "textBoxY";
            // 
            // groupBoxSort
            // 
            this.groupBoxSort.Controls.Add(this.radioButtonSortSum);
            this.groupBoxSort.Controls.Add(this.radioButtonSortDistance);
            this.groupBoxSort.Location = new System.Drawing.Point(12, 560);
            this.groupBoxSort.Size = new System.Drawing.Size(298, 45);
            this.groupBoxSort.Text = "並び順";
            this.groupBoxSort.Name = "groupBoxSort";
            // 
            // radioButtonSortSum
            // 
            this.radioButtonSortSum.Location = new System.Drawing.Point(10, 18);
            this.radioButtonSortSum.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSortSum.Text = "合計順";
            this.radioButtonSortSum.CheckedChanged += new System.EventHandler(this.radioButtonSortSum_CheckedChanged);
            this.radioButtonSortSum.Name = "radioButtonSortSum";
            // 
            // radioButtonSortDistance
            // 
            this.radioButtonSortDistance.Location = new System.Drawing.Point(110, 18);
            this.radioButtonSortDistance.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSortDistance.Text = "距離順";
            this.radioButtonSortDistance.Name = "radioButtonSortDistance";
            // 
            // buttonCalc
            // 
            this.buttonCalc.Location = new System.Drawing.Point(210, 612);
            this.buttonCalc.Size = new System.Drawing.Size(100, 28);
            this.buttonCalc.Text = "計算";
            this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
            this.buttonCalc.Name = "buttonCalc";
            // 
            // dataGridViewResult
            // 
            this.dataGridViewResult.Location = new System.Drawing.Point(320, 12);
            this.dataGridViewResult.Size = new System.Drawing.Size(940, 230);
            this.dataGridViewResult.AllowUserToAddRows = false;
            this.dataGridViewResult.ReadOnly = true;
            this.dataGridViewResult.RowHeadersVisible = false;
            this.dataGridViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnRank,
            this.columnKikaku,
            this.columnDistance,
            this.columnDirection,
            this.columnUnpanhi,
            this.columnSyobunhi,
            this.columnSum,
            this.columnTani,
            this.columnChangeLine,
            this.columnRefMemo});
            this.dataGridViewResult.Name = "dataGridViewResult";
            // 
            // buttonHome
            // 
            this.buttonHome.Location = new System.Drawing.Point(320, 250);
            this.buttonHome.Size = new System.Drawing.Size(60, 23);
            this.buttonHome.Text = "ホーム";
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            this.buttonHome.Name = "buttonHome";
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(385, 250);
            this.buttonBack.Size = new System.Drawing.Size(60, 23);
            this.buttonBack.Text = "戻る";
            this.buttonBack.Enabled = false;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            this.buttonBack.Name = "buttonBack";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(450, 252);
            this.textBoxAddress.Size = new System.Drawing.Size(460, 19);
            this.textBoxAddress.Name = "textBoxAddress";
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(915, 250);
            this.buttonGo.Size = new System.Drawing.Size(50, 23);
            this.buttonGo.Text = "移動";
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            this.buttonGo.Name = "buttonGo";
            // 
            // comboBoxMap
            // 
            this.comboBoxMap.Location = new System.Drawing.Point(975, 251);
            this.comboBoxMap.Size = new System.Drawing.Size(150, 20);
            this.comboBoxMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMap.Items.AddRange(new object[] {
            "地理院",
            "みえクリックマップ"});
            this.comboBoxMap.Name = "comboBoxMap";
            // 
            // buttonMap
            // 
            this.buttonMap.Location = new System.Drawing.Point(1130, 250);
            this.buttonMap.Size = new System.Drawing.Size(80, 23);
            this.buttonMap.Text = "地図表示";
            this.buttonMap.Click += new System.EventHandler(this.buttonMap_Click);
            this.buttonMap.Name = "buttonMap";
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(320, 280);
            this.webBrowser.Size = new System.Drawing.Size(940, 400);
            this.webBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            this.webBrowser.Name = "webBrowser";
            // 
            // columnRank
            // 
            this.columnRank.HeaderText = "順位";
            this.columnRank.Name = "columnRank";
            this.columnRank.Width = 45;
            // 
            // columnKikaku
            // 
            this.columnKikaku.HeaderText = "処分場";
            this.columnKikaku.Name = "columnKikaku";
            this.columnKikaku.Width = 180;
            // 
            // columnDistance
            // 
            dataGridViewCellStyle1.Format = "0.0";
            this.columnDistance.DefaultCellStyle = dataGridViewCellStyle1;
            this.columnDistance.HeaderText = "距離";
            this.columnDistance.Name = "columnDistance";
            this.columnDistance.Width = 60;
            // 
            // columnDirection
            // 
            this.columnDirection.HeaderText = "方角";
            this.columnDirection.Name = "columnDirection";
            this.columnDirection.Width = 60;
            // 
            // columnUnpanhi
            // 
            this.columnUnpanhi.HeaderText = "運搬費";
            this.columnUnpanhi.Name = "columnUnpanhi";
            this.columnUnpanhi.Width = 70;
            // 
            // columnSyobunhi
            // 
            this.columnSyobunhi.HeaderText = "処分費";
            this.columnSyobunhi.Name = "columnSyobunhi";
            this.columnSyobunhi.Width = 70;
            // 
            // columnSum
            // 
            this.columnSum.HeaderText = "合計";
            this.columnSum.Name = "columnSum";
            this.columnSum.Width = 70;
            // 
            // columnTani
            // 
            this.columnTani.HeaderText = "単位";
            this.columnTani.Name = "columnTani";
            this.columnTani.Width = 50;
            // 
            // columnChangeLine
            // 
            this.columnChangeLine.HeaderText = "運搬費の距離区分";
            this.columnChangeLine.Name = "columnChangeLine";
            this.columnChangeLine.Width = 120;
            // 
            // columnRefMemo
            // 
            this.columnRefMemo.HeaderText = "備考";
            this.columnRefMemo.Name = "columnRefMemo";
            this.columnRefMemo.Width = 200;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 692);
            this.Controls.Add(this.labelArea);
            this.Controls.Add(this.comboBoxArea);
            this.Controls.Add(this.groupBoxMethod);
            this.Controls.Add(this.groupBoxBugakari);
            this.Controls.Add(this.groupBoxSekouPackage);
            this.Controls.Add(this.labelLat);
            this.Controls.Add(this.textBoxLat);
            this.Controls.Add(this.labelLon);
            this.Controls.Add(this.textBoxLon);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.groupBoxSort);
            this.Controls.Add(this.buttonCalc);
            this.Controls.Add(this.dataGridViewResult);
            this.Controls.Add(this.buttonHome);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.comboBoxMap);
            this.Controls.Add(this.buttonMap);
            this.Controls.Add(this.webBrowser);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "zenvoVik";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).EndInit();
            this.groupBoxMethod.ResumeLayout(false);
            this.groupBoxMethod.PerformLayout();
            this.groupBoxBugakari.ResumeLayout(false);
            this.groupBoxBugakari.PerformLayout();
            this.groupBoxSekouPackage.ResumeLayout(false);
            this.groupBoxSekouPackage.PerformLayout();
            this.groupBoxSort.ResumeLayout(false);
            this.groupBoxSort.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelArea;
        private System.Windows.Forms.ComboBox comboBoxArea;
        private System.Windows.Forms.GroupBox groupBoxMethod;
        private System.Windows.Forms.RadioButton radioButtonBugakari;
        private System.Windows.Forms.RadioButton radioButtonSekouPackage;
        private System.Windows.Forms.GroupBox groupBoxBugakari;
        private System.Windows.Forms.Label labelHimoku;
        private System.Windows.Forms.ComboBox comboBoxHimoku;
        private System.Windows.Forms.Label labelSyubetsu;
        private System.Windows.Forms.ComboBox comboBoxSyubetsu;
        private System.Windows.Forms.CheckBox checkBoxDID;
        private System.Windows.Forms.GroupBox groupBoxSekouPackage;
        private System.Windows.Forms.Label labelKind;
        private System.Windows.Forms.ComboBox comboBoxKind;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelJoken;
        private System.Windows.Forms.Label labelLat;
        private System.Windows.Forms.TextBox textBoxLat;
        private System.Windows.Forms.Label labelLon;
        private System.Windows.Forms.TextBox textBoxLon;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.GroupBox groupBoxSort;
        private System.Windows.Forms.RadioButton radioButtonSortSum;
        private System.Windows.Forms.RadioButton radioButtonSortDistance;
        private System.Windows.Forms.Button buttonCalc;
        private System.Windows.Forms.DataGridView dataGridViewResult;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.ComboBox comboBoxMap;
        private System.Windows.Forms.Button buttonMap;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKikaku;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDistance;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUnpanhi;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSyobunhi;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTani;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnChangeLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRefMemo;
    }
}
