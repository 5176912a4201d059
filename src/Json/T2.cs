using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace zenvoVik.Json
{
    /// <summary>
    /// 施工パッケージ T2 データ (dat\DSPT2.json)
    /// </summary>
    internal class T2
    {
        public List<zenvoVik.Data.T2> dataList { get; set; } = new List<zenvoVik.Data.T2>();

        /// <summary>
        /// 指定した名前の .json を読み込む
        /// </summary>
        public void Load(string fileName)
        {
            string json = File.ReadAllText(Path.ChangeExtension(fileName, ".json"));
            dataList = JsonSerializer.Deserialize<T2>(json).dataList;
        }
    }
}
