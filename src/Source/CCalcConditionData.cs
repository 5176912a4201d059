namespace zenvoVik.Source
{
    /// <summary>
    /// 計算条件入力データ保持クラス
    /// </summary>
    internal class CCalcConditionData
    {
        int    Himoku_;
        int    Syubetsu_;
        bool   DID_;
        int    SPHimoku_;
        int    SPSyubetsu_;
        int    SPGaraHassei_;
        int    SPTsumikomi_;
        int    SPSekisai_;
        int    SPJinkai_;
        bool   SPDump_;
        bool   SPDID_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCalcConditionData()
        {
            Himoku_       = 0;
            Syubetsu_     = 0;
            DID_          = false;
            SPHimoku_     = 0;
            SPSyubetsu_   = 0;
            SPGaraHassei_ = 0;
            SPTsumikomi_  = 0;
            SPSekisai_    = 0;
            SPJinkai_     = 0;
            SPDump_       = false;
            SPDID_        = false;
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CCalcConditionData()
        {
            ;
        }
        /// <summary>
        /// 項目設定
        /// </summary>
        public void SetHimoku(int index) { Himoku_ = index; }
        /// <summary>
        /// 運搬種別設定
        /// </summary>
        public void SetSyubetsu(int index) { Syubetsu_ = index; }
        /// <summary>
        /// DID設定
        /// </summary>
        public void SetDID(bool index) { DID_ = index; }
        /// <summary>
        /// 項目（下請）設定
        /// </summary>
        public void SetSPHimoku(int index) { SPHimoku_ = index; }
        /// <summary>
        /// 運搬種別（下請）設定
        /// </summary>
        public void SetSPSyubetsu(int index) { SPSyubetsu_ = index; }
        /// <summary>
        /// ガラ発生設定
        /// </summary>
        public void SetSPGaraHassei(int index) { SPGaraHassei_ = index; }
        /// <summary>
        /// 積込工設定
        /// </summary>
        public void SetSPTsumikomi(int index) { SPTsumikomi_ = index; }
        /// <summary>
        /// 積載設定
        /// </summary>
        public void SetSPSekisai(int index) { SPSekisai_ = index; }
        /// <summary>
        /// 塵芥設定
        /// </summary>
        public void SetSPJinkai(int index) { SPJinkai_ = index; }
        /// <summary>
        /// DT割増設定
        /// </summary>
        public void SetSPDump(bool index) { SPDump_ = index; }
        /// <summary>
        /// DID割増設定
        /// </summary>
        public void SetSPDID(bool index) { SPDID_ = index; }
        /// <summary>
        /// 項目を取得
        /// </summary>
        public int GetHimoku() { return Himoku_; }
        /// <summary>
        /// 運搬種別を取得
        /// </summary>
        public int GetSyubetsu() { return Syubetsu_; }
        /// <summary>
        /// DIDを取得
        /// </summary>
        public bool GetDID() { return DID_; }
        /// <summary>
        /// 項目（下請）を取得
        /// </summary>
        public int GetSPHimoku() { return SPHimoku_; }
        /// <summary>
        /// 運搬種別（下請）を取得
        /// </summary>
        public int GetSPSyubetsu() { return SPSyubetsu_; }
        /// <summary>
        /// ガラ発生を取得
        /// </summary>
        public int GetSPGaraHassei() { return SPGaraHassei_; }
        /// <summary>
        /// 積込工を取得
        /// </summary>
        public int GetSPTsumikomi() { return SPTsumikomi_; }
        /// <summary>
        /// 積載を取得
        /// </summary>
        public int GetSPSekisai() { return SPSekisai_; }
        /// <summary>
        /// 塵芥を取得
        /// </summary>
        public int GetSPJinkai() { return SPJinkai_; }
        /// <summary>
        /// DT割増を取得
        /// </summary>
        public bool GetSPDump() { return SPDump_; }
        /// <summary>
        /// DID割増を取得
        /// </summary>
        public bool GetSPDID() { return SPDID_; }
    }
}
