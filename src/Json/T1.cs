using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace zenvoVik.Json
{
    /// <summary>
    /// 施工パッケージ T1 データ (dat\DSPT1.json)
    /// </summary>
    internal class T1
    {
        public List<zenvoVik.Data.T1> dataList { get; set; } = new List<zenvoVik.Data.T1>();

        /// <summary>
        /// 指定した名前の .json を読み込む
        /// </summary>
        public void Load(string fileName)
        {
            string json = File.ReadAllText(Path.ChangeExtension(fileName, ".json"));
            dataList = JsonSerializer.Deserialize<T1>(json).dataList;
        }
    }
}
