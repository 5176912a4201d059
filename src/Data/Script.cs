/*
 * Reads the number assigned to a name from a short text of "name=value" statements. The text is
 * stored once, and each GetTanka call splits it again and scans it from the start.
 */
using System;
using System.Globalization;

namespace zenvoVik.Data
{
    /// <summary>
    /// 単価のスクリプト ("名前=数値" を改行または ';' で区切ったもの)
    /// </summary>
    internal class Script
    {
        private readonly string Text_;

        public Script(in string text)
        {
            Text_ = text ?? string.Empty;
        }

        /// <summary>
        /// 名前に代入された数値を取得 (無ければ0)
        /// </summary>
        public double GetTanka(string name)
        {
            // Given "a=1.5;b=2", asking for "b" returns 2. The first statement that matches and
            // holds a parsable value wins, so a repeated name keeps its earlier value.
            foreach (string statement in Text_.Split(new[] { '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int pos = statement.IndexOf('=');
                // Because pos must be above 0, a statement that starts with '=' is skipped. The
                // name is trimmed and then compared exactly and case-sensitively.
                if (pos > 0 && statement.Substring(0, pos).Trim() == name
                    && double.TryParse(statement.Substring(pos + 1).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    return value;
                }
            }
            return 0;
        }
    }
}
