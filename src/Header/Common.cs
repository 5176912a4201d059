using System;

namespace zenvoVik.Header
{
    /// <summary>
    /// 共通定義
    /// </summary>
    internal class Common
    {
        /// <summary>実行ファイルのあるフォルダ</summary>
        public static string CurrentDirectory { get { return AppDomain.CurrentDomain.BaseDirectory; } }
    }
}
