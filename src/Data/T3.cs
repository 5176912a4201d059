namespace zenvoVik.Data
{
    /// <summary>
    /// 施工パッケージ (T3: 代表機労材と積算システムの単価コード)
    /// </summary>
    internal class T3
    {
        public string SP_code { get; set; } = string.Empty;
        public string TechnoTankaCode { get; set; } = string.Empty;
        /// <summary>単価 (読み込み時に単価データベースから取得)</summary>
        public double tanka { get; set; }
    }
}
