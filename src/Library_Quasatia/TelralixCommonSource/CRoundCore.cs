/*
 * Rounds one double according to a type (none, up, down, half-up or threshold) and a position that
 * says which digit is kept: significant digits, a power of ten in the integer part, a decimal
 * place, or significant integer digits. round picks a position helper; each helper scales the
 * value with moveDecimalPoint so that the last digit to keep sits just left of the point, calls
 * round_ to settle the fraction, and scales back. round_ splits the value with RoundFunctions.mod
 * and applies the type.
 */
using System;

namespace zenvoVik.Library_Quasatia.TelralixCommonSource
{
    /// <summary>
    /// 丸め処理のコア部分
    /// </summary>
    internal class CRoundCore
    {
        private CRoundEnum.TRoundType Type;
        private uint Digit;
        /// <summary>
        /// Nothing in this class changes Threshold from 4, so rtCUSTOM rounds away from zero from a
        /// fraction of (4 + 1) / 10 = 0.5.
        /// </summary>
        private uint Threshold;
        private CRoundEnum.TRoundPosition Position;

        private char FillChar_;

        //==============================================================================
        //【メソッド名】 CRoundCore
        //
        //【処理概要】 
        // [コンストラクタ]
        //==============================================================================
        public CRoundCore()
        {
            // Starts with no rounding, so Digit and Position have no effect until setType chooses
            // another type.
            Type = CRoundEnum.TRoundType.rtNORMAL;
            Digit = 1;
            Threshold = 4;
            Position = CRoundEnum.TRoundPosition.rpDecimal;

            FillChar_ = '0';
        }
        
        //==============================================================================
        //【メソッド名】 ~CRoundCore
        //
        //【処理概要】 
        // [デストラクタ]
        //==============================================================================
        ~CRoundCore() { }

        //==============================================================================
        //【メソッド名】 setType
        //
        //【処理概要】 
        // 丸めタイプをセットする
        //==============================================================================
        public void setType(CRoundEnum.TRoundType type)
        {
            Type = type;
        }

        //==============================================================================
        //【メソッド名】 getType 
        //
        //【処理概要】 
        // 丸めタイプを取得する
        //==============================================================================
        private CRoundEnum.TRoundType getType()
        {
            return Type;
        }

        //==============================================================================
        //【メソッド名】 setDigit
        //
        //【処理概要】 
        // 丸め桁数をセットする
        //==============================================================================
        public void setDigit(uint val)
        {
            if (Digit > 9)
            {
                Digit = 9;
            }
            Digit = val;
        }
        
        //==============================================================================
        //【メソッド名】 getDigit
        //
        //【処理概要】 
        // 丸め桁数を取得する
        //==============================================================================
        public uint getDigit()
        {
            return Digit;
        }

        //==============================================================================
        //【メソッド名】 getThreshold
        //
        //【処理概要】 
        // しきい値を取得する
        //==============================================================================
        public uint getThreshold()
        {
            return Threshold;
        }

        //==============================================================================
        //【メソッド名】 setPosition
        //
        //【処理概要】 
        // 丸め位置をセットする
        //==============================================================================
        public void setPosition(CRoundEnum.TRoundPosition val)
        {
            Position = val;
        }

        //==============================================================================
        //【メソッド名】 getPosition
        //
        //【処理概要】 
        // 丸め位置を取得する
        //==============================================================================
        public CRoundEnum.TRoundPosition getPosition()
        {
            return Position;
        }

        //==============================================================================
        //【メソッド名】 round
        //
        //【処理概要】 
        // 呼び出される関数
        // val: 丸める対象の値
        //==============================================================================
        public double round(double val)
        {
            //OFFだった場合はそのまま返す
            if (getType() == CRoundEnum.TRoundType.rtNORMAL)
            {
                return val;
            }
                
            double ret;
            switch(getPosition())
            {
                case CRoundEnum.TRoundPosition.rpDigit:
                    ret = roundDigit(val);
                    break;

                case CRoundEnum.TRoundPosition.rpInteger:
                    ret = roundInteger(val);
                    break;

                case CRoundEnum.TRoundPosition.rpDecimal:
                    ret = roundDecimal(val);
                    break;

                case CRoundEnum.TRoundPosition.rpIntDigit:
                    ret = roundIntDigit(val);
                    break;

                // A position outside the four listed returns val unchanged.
                default:
                    ret = val;
                    break;
            }
            return ret;
        }

        //==============================================================================
        //【メソッド名】 roundDigit 
        //
        //【処理概要】 
        // 数値の有効位置で丸める
        //==============================================================================
        private double roundDigit(double num)
        {
            // Zero significant digits leaves the value as it is.
            if (getDigit() == 0)
            {
                return num;
            }
            // Counts integer digits (iTmp1) and, for values below 1, zeros after the point
            // (iTmp2), then shifts so Digit significant digits sit left of the point. 123.456 with
            // Digit 2: iTmp1 3, iShift -1, 12.3456 rounds half-up to 12, giving 120. 0.00456 with
            // Digit 2: iTmp1 0, iTmp2 2, iShift 4, 45.6 becomes 46, giving 0.0046.
            double numAbs = Math.Abs(num);
            double mod1;
            double decPart = RoundFunctions.mod(numAbs, out mod1);

            int iTmp1, iTmp2;

            //整数部の桁数を算出
            if (mod1 <= 0.0) 
            {
                iTmp1 = 0;
            }
            else
            {
                // The cast truncates toward zero, so Log10 of 123 (2.09) gives 2 and a digit count
                // of 3.
                iTmp1 = (int)Math.Log10(mod1) + 1;
            }


            //小数点以下の末位を算出
            if (decPart <= 0.0)
            {
                iTmp2 = 0;
            }
            else
            {
                // Truncation turns Log10 of 0.00456 (-2.34) into -2, so iTmp2 is 2, the zeros
                // right after the point.
                iTmp2 = (int)Math.Log10(decPart) * (-1);
            }

            //桁移動
            int iShift = (int)getDigit() - iTmp1;
            // Leading zeros only count when there is no integer part; otherwise the integer digits
            // alone fix the shift.
            if (iTmp1 == 0)
            {
                iShift += iTmp2;
            }
            num = moveDecimalPoint(num, iShift);

            //四捨五入
            num = round_(num, getType(), getThreshold());

            //桁を元に戻す
            num = moveDecimalPoint(num, -1 * iShift);

            return num;
        }

        //==============================================================================
        //【メソッド名】 roundInteger
        //
        //【処理概要】 
        // 整数位置で丸める
        //==============================================================================
        private double roundInteger(double num)
        {
            // Digit counts powers of ten here: Digit 2 scales 1234 to 12.34, rounds half-up to 12
            // and restores 1200; Digit 0 rounds to a whole number.
            return roundValue(num, (int)getDigit());
        }

        //==============================================================================
        //【メソッド名】 roundDecimal
        //
        //【処理概要】 
        // 小数位置で丸める
        //==============================================================================
        private double roundDecimal(double num)
        {
            // Digit counts decimal places plus one, so Digit 3 keeps two decimals (1.2345 becomes
            // 1.23 half-up), and Digit 0 or 1 rounds to an integer because len is held at 0.
            int len = (int)getDigit() -1;
            if (len < 0)
            {
                len = 0;
            }
            

            return roundValue(num, -1 * len);
        }

        //==============================================================================
        //【メソッド名】 roundValue
        //
        //【処理概要】 
        // Int用の丸め処理
        //==============================================================================
        private double roundValue(double num, int len)
        {
            // Multiplying by 10^-len before round_ and by 10^len after puts the rounding at the
            // 10^len place.
            num = moveDecimalPoint(num, -1 * len);
            num = round_(num, getType(), getThreshold());
            num = moveDecimalPoint(num, len);
            return num;
        }

        //==============================================================================
        //【メソッド名】 roundIntDigit
        //
        //【処理概要】 
        // 有効整数位数で丸める
        //==============================================================================
        private double roundIntDigit(double num)
        {
            if (getDigit() == 0)
            {
                return num;
            }

            // When the integer part has no more than Digit digits, the truncated integer part is
            // returned with its sign and the fraction dropped, whatever the type; only wider
            // values go through roundDigit. With Digit 3, 123.7 gives 123, and 12345.6 with
            // half-up gives 12300.
            bool bMinus = num < 0.0;
            double mod1;
            double src = System.Math.Abs(num);
            RoundFunctions.mod(src, out mod1);
            int len;
            if (mod1 <= 0.0)
            {
                // A zero integer part counts as one digit, so values below 1 give 0 (or -0 when
                // negative) once Digit is at least 1.
                len = 1;
            }
            else
            {
                len = (int)System.Math.Log10(mod1) + 1;
            }

            if (len <= getDigit())
            {
                if (bMinus)
                {
                    mod1 *= -1.0;
                }
                return mod1;
            }
            else
            {
                return roundDigit(num);
            }
        }

        //==============================================================================
        //【メソッド名】 moveDecimalPoint
        //
        //【処理概要】 
        // 小数位置を移動(桁移動)
        //==============================================================================
        private double moveDecimalPoint(double num, int shift)
        {
            return num * System.Math.Pow(10.0, shift);
        }

        //==============================================================================
        //【メソッド名】 round_
        //
        //【処理概要】 
        // 四捨五入を行うメソッド
        //==============================================================================
        private double round_(double num, CRoundEnum.TRoundType type, uint threshold)
        {
            double int_part = 0.0;
            // mod gives the truncated integer part and a fraction with num's sign; each type then
            // decides whether to move int_part by one.
            double a = RoundFunctions.mod(num, out int_part);

            switch (type)
            {
                // Rounds toward positive infinity: 2.3 becomes 3, while -2.3 has a negative
                // fraction and stays at -2.
                case CRoundEnum.TRoundType.rtROUND_OFF:
                    //切り上げ
                    if (a > 0.0) int_part += 1.0;
                    break;
                    
                // 2.5 becomes 3, -2.5 becomes -3, and 2.4 stays 2.
                case CRoundEnum.TRoundType.rtROUND_45:
                    //四捨五入
                    if (System.Math.Abs(a) >= 0.5)
                    {
                        if (num >= 0.0)
                        {
                            int_part += 1.0;
                        }
                        else
                        {
                            int_part += -1.0;
                        }
                    }
                    break;

                case CRoundEnum.TRoundType.rtCUSTOM:
                    // Same shape as half-up with a cut-off of (threshold + 1) / 10: threshold 4
                    // gives 0.5, while threshold 6 would need 0.7, so 2.65 would stay 2.
                    if (System.Math.Abs(a) >= ((threshold + 1.0) / 10.0))
                    {
                        if (num >= 0.0)
                        {
                            int_part += 1.0;
                        }
                        else
                        {
                            int_part += -1.0;
                        }
                    } 
                    break;
                // Rounds toward negative infinity: 2.7 becomes 2, and -2.3, truncated to -2 with a
                // nonzero fraction, becomes -3.
                case CRoundEnum.TRoundType.rtROUND_OUT:
                    //切り捨て
                    if (int_part < 0 || a < 0)
                    {
                        if (System.Math.Abs(a) > 0.0) int_part--;
                    }
                    break;
            }
            return int_part;
        }
    }
}
