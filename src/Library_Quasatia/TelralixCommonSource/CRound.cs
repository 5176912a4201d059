/*
 * Rounds a value by extended schemes built from two CRoundCore settings, A and B. The set* methods
 * all reach CurrentRound_, which the constructor points at RoundA_, so callers configure A. round
 * then takes a branch chosen by ExType_ and ExPosition_ and hands the value to A alone, to A then
 * B, or to A or B chosen by the value's magnitude. With the constructor's exrtNORMAL the result is
 * simply RoundA_.round(val).
 */
using System;

namespace zenvoVik.Library_Quasatia.TelralixCommonSource
{
    internal class CRound
    {
        /// <summary>
        /// Two independent settings; each keeps its own type, digit count and position.
        /// </summary>
        private CRoundCore RoundA_;
        private CRoundCore RoundB_;
        /// <summary>
        /// Target of setType, setDigit and setPosition; it refers to RoundA_ from construction on,
        /// and nothing in this class points it elsewhere.
        /// </summary>
        private CRoundCore CurrentRound_;
        private CRoundEnum.TExRoundType ExType_;
        /// <summary>
        /// Read in two ways: round_A_to_B casts it to TExRoundPosition, and round_A_or_B_Type1 uses
        /// it as a power-of-ten boundary.
        /// </summary>
        private int ExPosition_;
        private CRoundEnum.TRoundVersion Version_;

        //==============================================================================
        //【メソッド名】 CRound
        //
        //【処理概要】 
        // [コンストラクタ]
        //==============================================================================
        public CRound()
        {
            // Both cores start with CRoundCore's defaults, whose rtNORMAL type returns values
            // unchanged until setType is called.
            RoundA_ = new CRoundCore();
            RoundB_ = new CRoundCore();
            CurrentRound_ = RoundA_;
            ExType_ = CRoundEnum.TExRoundType.exrtNORMAL;
            ExPosition_ = 0;
            Version_ = CRoundEnum.TRoundVersion.rvVERSION1;
        }

        //==============================================================================
        //【メソッド名】 ~CRound
        //
        //【処理概要】 
        // [デストラクタ]
        //==============================================================================
        ~CRound() { }

        //==============================================================================
        //【メソッド名】 setType
        //
        //【処理概要】 
        // 丸めタイプをセットする
        //==============================================================================
        public void setType(CRoundEnum.TRoundType type)
        {
            CurrentRound_.setType(type);
        }

        //==============================================================================
        //【メソッド名】 setDigit
        //
        //【処理概要】 
        // 丸め桁数をセットする
        //==============================================================================
        public void setDigit(uint val)
        {
            CurrentRound_.setDigit(val);
        }

        //==============================================================================
        //【メソッド名】 setPosition
        //
        //【処理概要】 
        // 丸め位置をセットする
        //==============================================================================
        public void setPosition(CRoundEnum.TRoundPosition val)
        {
            CurrentRound_.setPosition(val);
        }
        
        //==============================================================================
        //【メソッド名】 setDecimalLen
        //
        //【処理概要】 
        // 小数桁数をセットする → 使用しない
        //==============================================================================
        public void setDecimalLen(uint val)
        {

        }


        //==============================================================================
        //【メソッド名】 round
        //
        //【処理概要】 
        // 四捨五入
        //==============================================================================
        public double round(double val)
        {
            // NORMAL, NORMAL2, A_OR_B2 and any unlisted value all go to RoundA_ alone; only A_TO_B
            // and A_OR_B1 use RoundB_.
            switch (getExType())
            {
                case CRoundEnum.TExRoundType.exrtNORMAL:
                case CRoundEnum.TExRoundType.exrtNORMAL2:
                    return RoundA_.round(val);
                
                case CRoundEnum.TExRoundType.exrtA_TO_B:
                    return round_A_to_B(val);

                case CRoundEnum.TExRoundType.exrtA_OR_B1:
                    return round_A_or_B_Type1(val);

                case CRoundEnum.TExRoundType.exrtA_OR_B2:
                    return RoundA_.round(val);

                default:
                    return RoundA_.round(val);
            }
        }

        //==============================================================================
        //【メソッド名】 getExType 
        //==============================================================================
        private CRoundEnum.TExRoundType getExType()
        {
            return ExType_;
        }

        //==============================================================================
        //【メソッド名】 getExPosition
        //==============================================================================
        private int getExPosition()
        {
            return ExPosition_;
        }

        //==============================================================================
        //【メソッド名】 round_A_to_B
        //==============================================================================
        private double round_A_to_B(double val)
        {
            double ret = 0;
            // The int held in ExPosition_ is read as a TExRoundPosition here, so 0 means
            // exrpNORMAL and 1 means exrpPRIOR_A.
            switch ((CRoundEnum.TExRoundPosition)getExPosition())
            {
                case CRoundEnum.TExRoundPosition.exrpNORMAL:
                    ret = round_A_to_B_case_exrpNORMAL(val);
                    break;

                case CRoundEnum.TExRoundPosition.exrpPRIOR_A:
                    ret = round_A_to_B_case_exrpPRIOR_A(val);
                    break;

                case CRoundEnum.TExRoundPosition.exrpPRIOR_B:
                    break;

                default:
                    break;
            }
            return ret;

        }

        //==============================================================================
        //【メソッド名】 round_A_to_B_case_exrpNORMAL
        //==============================================================================
        private double round_A_to_B_case_exrpNORMAL(double val)
        {
            // Rounds in sequence, so B sees A's already rounded value: with half-up, A at one
            // decimal and B at integers, 2.46 becomes 2.5 and then 3, where B alone would give 2.
            double r = RoundA_.round(val);
            return RoundB_.round(r);
        }

        //==============================================================================
        //【メソッド名】 round_A_to_B_case_exrpPRIOR_A
        //==============================================================================
        private double round_A_to_B_case_exrpPRIOR_A(double val)
        {
            // Returns the same A-then-B result as round_A_to_B_case_exrpNORMAL.
            double r = RoundA_.round(val);
            r = RoundB_.round(r);

            int a = (int)RoundA_.getPosition();
            if (a == (int)CRoundEnum.TRoundPosition.rpDigit)
            {
                a = (int)RoundB_.getPosition();
            }

            return r;
        }

        //==============================================================================
        //【メソッド名】 round_A_or_B_Type1
        //==============================================================================
        private double round_A_or_B_Type1(double val)
        {
            double ret;
            // Values below 1E-10 in size, and values whose base-10 logarithm is below ExPosition_,
            // go to B; larger ones go to A. The first check keeps Math.Log10 away from zero. With
            // ExPosition_ 2, 50 (log 1.70) uses B and 150 (log 2.18) uses A.
            double num = Math.Abs(val);
            if(num < RoundFunctions.EPS)
            {
                ret = RoundB_.round(val);
            }
            else if(Math.Log10(num) < getExPosition())
            {
                ret = RoundB_.round(val);
            }
            else
            {
                ret = RoundA_.round(val);
            }
            return ret;
        }
    }
}
