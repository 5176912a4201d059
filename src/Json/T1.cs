namespace zenvoVik.Json
{
    /// <summary>
    /// 施工パッケージ T1 データ (dat\DSPT1.json)
    /// </summary>
    internal class T1 : Base<zenvoVik.Data.T1>
    {
    }
}
