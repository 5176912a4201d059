/*
 * Holds shared rounding constants and mod, which splits a double into a truncated integer part and
 * the remaining fraction for CRoundCore.
 */
using System;
using zenvoVik.Library_Quasatia.LString;

namespace zenvoVik.Library_Quasatia.TelralixCommonSource
{
    internal class RoundFunctions
    {
        public const string WORD_POINT = ".";
        public const string WORD_COMMA = ",";
        public const string WORD_MINUS = "-";
        public const string WORD_POINT_ZERO = ".0";
        public const string FORMAT_DOUBLE = "%.20f";
        public const double EPS = 1E-10;
        public const int KETACOMMA_STEP = 3;

        //==============================================================================
        //【メソッド名】 mod
        //
        //【処理概要】 
        // 実数の小数部を返し、整数部はint_partで与えられるアドレスへ書き込む
        //==============================================================================
        public static double mod(double value, out double int_part)
        {
            int_part = Math.Truncate(value);

            // % keeps the sign of value, so -2.7 gives int_part -2 and a fraction near -0.7. A
            // fraction within EPS of a whole step, as in 2.99999999999, counts as none: int_part
            // takes the whole value and a zero with value's sign is returned.
            double decpart = (value % 1);
            double a = Math.Abs(decpart);
            if (a > EPS & (1.0 - a) < EPS)
            {
                int_part = value;
                decpart = (value >= 0) ? +0.0 : -0.0;
            }
            return decpart;
        }
    }
}
