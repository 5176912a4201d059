/*
 * Loads a list of records from a JSON object that holds a dataList array. Each subclass fixes the
 * record type.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace zenvoVik.Json
{
    /// <summary>
    /// 施工パッケージのデータファイル (dat\DSPTn.json: {"dataList":[...]})
    /// </summary>
    internal class Base<TData>
    {
        public List<TData> dataList { get; set; } = new List<TData>();

        /// <summary>
        /// 指定した名前の .json を読み込む
        /// </summary>
        public virtual void Load(string fileName)
        {
            // Any extension on fileName is replaced with .json, so "dat\DSPT1" and "dat\DSPT1.dat"
            // read the same file.
            string json = File.ReadAllText(Path.ChangeExtension(fileName, ".json"));
            dataList = JsonSerializer.Deserialize<Base<TData>>(json).dataList;
        }
    }
}
