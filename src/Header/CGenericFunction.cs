/*
 * Tests whether a text contains every given word.
 */
namespace zenvoVik.Header
{
    /// <summary>
    /// 汎用関数
    /// </summary>
    internal class CGenericFunction
    {
        /// <summary>
        /// 文字列にすべての単語が含まれるか
        /// </summary>
        public static bool is_StringInc(string text, params string[] words)
        {
            // An empty word list returns true. Each word is matched as a case-sensitive ordinal
            // substring.
            foreach (string word in words)
            {
                if (!text.Contains(word)) return false;
            }
            return true;
        }
    }
}
