namespace zenvoVik.Header
{
    /// <summary>
    /// ダンプトラックの規格
    /// </summary>
    internal class DumpTruckEnum
    {
        /// <summary>ダンプトラック (DSP2 の3列目: 0なら10t)</summary>
        public enum TDumpTruck
        {
            dt10t,
            dt4t,
            dt2t
        }
    }
}
