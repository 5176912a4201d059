/*
 * Provides two string helpers: a full-width to half-width conversion through the Win32
 * LCMapStringW call, and a parse to double that falls back to a default given by the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace zenvoVik.Library_Quasatia.LString
{
    internal class LString
    {
        private const int LCMAP_HALFWIDTH = 4194304;
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int LCMapStringW
        (
           int Locale,
           uint dwMapFlags,
           [MarshalAs(UnmanagedType.LPWStr)] string lpSrcStr,
           int cchSrc, [Out] char[] lpDestStr,
           int cchDest
        );


        /// <summary>
        /// wchar_tからmbstrに変えるメソッド
        /// </summary>
        /// <returns>変換後の文字列</returns>
        public static string WcsToMbs(string str)
        {
            CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // A buffer twice as long as the input (a voiced kana becomes two half-width characters)
            // is passed as the destination, and LCMapStringW writes the mapped characters into it
            // using the current culture's LCID and returns how many it wrote.
            char[] convertStr = new char[str.Length * 2];

            int length = LCMapStringW(culture.LCID, LCMAP_HALFWIDTH, str, str.Length, convertStr, convertStr.Length);

            return new System.String(convertStr, 0, length);
        }

        //==============================================================================
        //【メソッド名】 ToDoubleDef
        //
        //【処理概要】 
        // strをdouble型へ変換し、デフォルト値も指定する版
        //==============================================================================
        public static double ToDoubleDef(string value, double def)
        {
            double dRet;
            double dDef = def;

            try
            {
                // Null, empty and unparsable text all yield def; parsing follows the current
                // culture, so "1.5" gives 1.5 where the point is the decimal separator.
                if (!string.IsNullOrEmpty(value) && double.TryParse(value, out dRet))
                {
                    dDef = dRet;
                }
            }
            catch (Exception)
            {
            }
            return dDef;
        }
    }
}
