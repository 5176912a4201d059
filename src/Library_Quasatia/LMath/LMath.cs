/*
 * Rounds doubles in several ways. Round goes through CRound with half-up rounding to a number of
 * decimal places, and RoundUp and RoundDown scale by powers of ten around Math.Ceiling and
 * Math.Floor. The E variants count characters in the value's ToString text to turn a count of
 * significant digits into a place for those helpers. Degrees and Radians convert angles.
 */
using System;
using zenvoVik.Library_Quasatia.TelralixCommonSource;

namespace zenvoVik.Library_Quasatia.LMath
{
    internal class LMath
    {
        /// <summary>
        /// 丸め処理メソッド
        /// </summary>
        /// <param name="value">丸め対象の値</param>
        /// <param name="digit">丸める桁</param>
        /// <returns>処理結果</returns>
        public static double Round(double value, int digit)
        {
            CRound o_round = new CRound();
            // With the default rpDecimal position and Digit = digit + 1, roundDecimal keeps digit
            // places: Round(1.2345, 2) sets Digit 3, scales to 123.45, rounds half-up to 123 and
            // returns 1.23.
            o_round.setType(CRoundEnum.TRoundType.rtROUND_45);
            o_round.setDigit((uint)digit + 1);
            o_round.setDecimalLen((uint)(digit + 1));

            return o_round.round(value);
        }

        /// <summary>
        /// 切り上げ
        /// </summary>
        /// <param name="value">対象値</param>
        /// <param name="digit">桁数</param>
        /// <returns>切り上げられた値</returns>
        public static double RoundUp(double value, int digit)
        {
            // Scales so the last kept place is in the units, takes the ceiling and scales back:
            // RoundUp(1.231, 2) goes 123.1, 124, 1.24, and a negative digit works on tens, so
            // RoundUp(1234, -2) gives 1300.
            value = value * Math.Pow(10, digit);
            value = Math.Ceiling(value) / Math.Pow(10, digit);

            return value;
        }

        public static double RoundDown(double value, int digit)
        {
            // Same scaling with Math.Floor, which moves negatives down: RoundDown(-1.231, 2) goes
            // -123.1, -124, -1.24.
            value = value * Math.Pow(10, digit);
            value = Math.Floor(value) / Math.Pow(10, digit);

            return value;
        }

        //==============================================================================
        //【メソッド名】 Degrees
        //
        //【処理概要】 
        // ラジアンから度へ
        //==============================================================================
        public static double Degrees(double radian)
        {
            return radian * 180.0 / Math.PI;
        }

        //==============================================================================
        //【メソッド名】 Radians
        //
        //【処理概要】 
        // 度からラジアンへ
        //==============================================================================
        public static double Radians(double angle)
        {
            return angle * Math.PI / 180.0;
        }

        //==============================================================================
        //【メソッド名】 RoundE
        //
        //【処理概要】 
        // 桁違いの値を四捨五入する
        // valid_digit:有効桁 IntDigit
        //==============================================================================
        public static double RoundE(double value, int valid_digit)
        {
            double num = value;
            int i = 0;

            // Multiplies by ten until the text has no point, counting steps in i, so digits can be
            // counted from the string length; the 0.1 loop below undoes the scaling.
            while(num.ToString().IndexOf(".") >= 0)
            {
                i++;
                num *= 10.0;
            }
            // j becomes minus the count of digits beyond valid_digit, with the minus sign's
            // character taken out of the count.
            int j = num.ToString().Length - valid_digit;
            if (value < 0)
            {
                j--; //符号ビット分
            }
            j *= -1;

            num = Round(num, j);
            while (i > 0)
            {
                num *= 0.1;
                i--;
            }

            return num;
        }

        //==============================================================================
        //【メソッド名】 RoundDownE
        //
        //【処理概要】 
        // 桁違いの値を切り捨て
        //==============================================================================
        public static double RoundDownE(double value, int valid_digit)
        {
            double num = value;

            // The point's index equals the number of integer characters, one more with a minus
            // sign, and the places passed on are derived from valid_digit minus it. Without a
            // point the places are negative: RoundDownE(12345, 3) calls RoundDown(12345, -2) and
            // gives 12300.
            int idx = num.ToString().IndexOf(".");
            if (idx >= 0)
            {
                if (value < 0) //符号ビット分
                {
                    return RoundDown(value, valid_digit - idx + 1);
                }
                else
                {
                    return RoundDown(value, valid_digit - idx);
                }
            }
            else
            {
                return RoundDown(value, (num.ToString().Length - valid_digit) * -1);
            }
        }

        //==============================================================================
        //【メソッド名】 RoundUpE
        //
        //【処理概要】 
        // 桁違いの値を切り上げ
        //==============================================================================
        public static double RoundUpE(double value, int valid_digit)
        {
            double num = value;

            // RoundUpE(123.456, 4): the point is at index 3, so RoundUp(123.456, 1) returns 123.5.
            int idx = num.ToString().IndexOf(".");
            if (idx >= 0)
            {
                if (value < 0) //符号ビット分
                {
                    return RoundUp(value, valid_digit - idx + 1);
                }
                else
                {
                    return RoundUp(value, valid_digit - idx);
                }
            }
            else
            {
                return RoundUp(value, (num.ToString().Length - valid_digit) * -1);
            }
        }
    }
}
