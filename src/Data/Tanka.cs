/*
 * Pairs a data code with its unit price, both held as strings.
 */
namespace zenvoVik.Data
{
    /// <summary>
    /// 単価
    /// </summary>
    internal class Tanka
    {
        public string technoeDataCode { get; set; } = string.Empty;
        public string tanka { get; set; } = string.Empty;
    }
}
