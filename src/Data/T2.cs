/*
 * Holds one record per SP_code. Every value, yuukouketa included, is kept as the string read from
 * JSON.
 */
namespace zenvoVik.Data
{
    /// <summary>
    /// 施工パッケージ (T2: 代表機労材の基準単価)
    /// </summary>
    internal class T2
    {
        public string SP_code { get; set; } = string.Empty;
        public string buttyouTanka { get; set; } = string.Empty;
        public string keityouTanka { get; set; } = string.Empty;
        public string averageTanka { get; set; } = string.Empty;
        public string yuukouketa { get; set; } = string.Empty;
    }
}
