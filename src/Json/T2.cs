namespace zenvoVik.Json
{
    /// <summary>
    /// 施工パッケージ T2 データ (dat\DSPT2.json)
    /// </summary>
    internal class T2 : Base<zenvoVik.Data.T2>
    {
    }
}
