/*
 * Rejoins fields that a plain comma split cut apart inside double quotes, then strips the
 * surrounding quotes.
 */
using System;
using System.Collections.Generic;

namespace zenvoVik.Csv
{
    internal class Base
    {
        public void getColList(string[] values, List<string> lists)
        {
            lists.AddRange(values);

            for (int i = 0; i < lists.Count; i++)
            {
                // For example, the pieces "a and  b" are merged back into "a, b" and then unquoted
                // to a, b.
                if (lists[i].Trim() != string.Empty && lists[i].TrimStart()[0] == '\"')
                {
                    while (lists[i].TrimEnd()[lists[i].TrimEnd().Length - 1] != '\"')
                    {
                        lists[i] += "," + lists[i + 1];
                        lists.RemoveAt(i + 1);
                    }

                }
                lists[i] = lists[i].Trim('\"');
            }
        }
    }
}
