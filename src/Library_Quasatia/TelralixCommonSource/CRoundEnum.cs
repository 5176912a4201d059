 /*
  * Gathers the enumerations that configure rounding. TRoundType and TRoundPosition drive
  * CRoundCore.round, and TExRoundType and TExRoundPosition choose the branch in CRound.round. The
  * rest name rounding modes, their one-letter codes, a version, and the slot order of a serialized
  * rounding setting.
  */
 namespace zenvoVik.Library_Quasatia.TelralixCommonSource
{
    /// <summary>
    /// 丸め 列挙型
    /// </summary>
    internal class CRoundEnum
    {
        //==============================================================================
        // enum TRoundPosition
        //==============================================================================
        /// <summary>
        ///  丸め位置
        /// </summary>
        public enum TRoundPosition
        {
            /// <summary>
            /// Each position selects one helper in CRoundCore.round: rpDigit roundDigit, rpInteger
            /// roundInteger, rpDecimal roundDecimal and rpIntDigit roundIntDigit.
            /// </summary>
            rpDigit = 0,    //数値有効桁
            rpInteger,      //整数有効桁
            rpDecimal,      //小数有効桁
            rpIntDigit,     //有効整数桁
        }


        //==============================================================================
        // enum TExRoundType
        //==============================================================================
        /// <summary>
        /// 拡張丸めタイプ
        ///</summary>
        public enum TExRoundType
        {
            /// <summary>
            /// CRound.round sends exrtNORMAL, exrtNORMAL2 and exrtA_OR_B2 alike to RoundA_ only;
            /// exrtA_TO_B chains A then B, and exrtA_OR_B1 chooses between them by magnitude.
            /// </summary>
            exrtNORMAL = 0,  //通常 関数round()
            exrtA_TO_B = 1, //round_A -> round_B
            exrtA_OR_B1 = 2,  //round_A or rounb)B
            exrtNORMAL2 = 3,
            exrtA_OR_B2 = 4,
        }


        //==============================================================================
        // enum TExRoundPosition
        //==============================================================================
        /// <summary>
        /// 拡張丸め位置
        /// </summary>
        public enum TExRoundPosition
        {
            /// <summary>
            /// CRound keeps these as a plain int in ExPosition_ and casts it back, so renumbering
            /// them changes which branch a stored value selects.
            /// </summary>
            exrpNORMAL = 0,  //通常
            exrpPRIOR_A,    //丸めA優先
            exrpPRIOR_B,    //丸めB優先
        }


        //==============================================================================
        // enum TTargetRound
        //==============================================================================
        /// <summary>
        /// 拡張丸め比較対象
        /// </summary>
        public enum TTargetRound
        {
            trROUND_A = 0,  //丸めA
            trROUND_B,      //丸めB
        }

        //==============================================================================
        // enum TRoundMode
        //==============================================================================
        /// <summary>
        /// 丸めの種類
        /// </summary>
        public enum TRoundMode
        {
            /// <summary>
            /// Listed in the same order as the letter codes in TRoundModeChar, member for member
            /// (rmVALUE and CHAR_VALUE second, and so on).
            /// </summary>
            rmDEFAULT = 0,  //デフォルト
            rmVALUE,        //数量
            rmMONEY,        //金額
            rmVALUE_T,      //数量(集計)
            rmMONEY_T,      //金額(集計)
            rmUVALUE,       //数量(単価)
            rmUMONEY,       //金額(単価)
            rmMechVALUE,    //数量(機械損料)
            rmMechMONEY,    //金額(機械損料)
            rmKeihiVALUE,   //数量(経費)
            rmKeihiMONEY,   //金額(経費)
            rmMeisaiVALUE,  //数量(明細)
            rmMeisaiMONEY,  //金額(明細)
            rmMeisaiVALUE_T,//数量(明細集計)
            rmMeisaiMONEY_T,//金額(明細集計)
            rmSoukatuVALUE, //数量(総括)
            rmSoukatuMONEY, //金額(総括)
            rmSimCalcMONEY, //金額(シミュレーション)
            rmDayCalcVALUE, //数量(日次計算)
            rmDayCalcVALUE_T,//数量(日次計算)合計用
            rmSP_PERCENTAGE, // 率
            rmSP_LTANKA,    // 長単価
            rmSP_STANKA,    // 総単価
            rmSP_CALC,  // 計算
            rmSP_CALC2, // 計算2
            rmSP_CALC3, // 計算3 端数処理
        }


        /// <summary>
        /// Each member's value is the UTF-16 code of its letter, so a cast to char yields the
        /// letter and a cast from the letter yields the member; all 26 letters differ, so the
        /// mapping is one to one.
        /// </summary>
        public enum TRoundModeChar
        {
            CHAR_DEFAULT = 'R',
            CHAR_VALUE = 'V',
            CHAR_MONEY = 'M',
            CHAR_VALUE_T = 'C',
            CHAR_MONEY_T = 'N',
            CHAR_U_VALUE = 'A',
            CHAR_U_MONEY = 'B',
            CHAR_Mech_VALUE = 'F',  //Mechanical Cost
            CHAR_Mech_MONEY = 'G',
            CHAR_K_VALUE = 'K',
            CHAR_K_MONEY = 'L',
            CHAR_Mei_VALUE = 'S',
            CHAR_Mei_MONEY = 'T',
            CHAR_Mei_VALUE_T = 'Z',
            CHAR_Mei_MONEY_T = 'E',
            CHAR_Sum_VALUE = 'X',
            CHAR_Sum_MONEY = 'Y',
            CHAR_Sim_MONEY = 'W',
            CHAR_Day_VALUE = 'P',
            CHAR_Day_VALUE_T = 'Q',
            CHAR_SP_PERCENTAGE = 'H',  //率
            CHAR_SP_LTANKA = 'I',   //長単価
            CHAR_SP_STANKA = 'J',   //総単価
            CHAR_SP_CALC = 'U',     //計算科目
            CHAR_SP_CALC2 = 'D',     //計算科目2
            CHAR_SP_CALC3 = 'O',     //計算科目3 端数処理
        }

        //==============================================================================
        // enum TRoundType
        //==============================================================================
        /// <summary>
        /// 丸めタイプ
        /// </summary>
        public enum TRoundType
        {
            /// <summary>
            /// rtNORMAL makes CRoundCore.round return the value unchanged; round_ applies the other
            /// four to the fraction.
            /// </summary>
            rtNORMAL = 0,   //なし
            rtROUND_OFF,    //切り上げ
            rtROUND_OUT,    //切り捨て
            rtROUND_45,     //四捨五入
            rtCUSTOM,       //任意四捨五入
        }


        //==============================================================================
        // enum TRoundVersion
        //==============================================================================
        /// <summary>
        /// バージョン
        /// </summary>
        public enum TRoundVersion
        {
            /// <summary>
            /// CRound sets rvVERSION1 in its constructor.
            /// </summary>
            rvVERSION1 = 0, //バージョン1.0
            rvVERSION2,     //バージョン2.0
        }

        //==============================================================================
        // enum TSirializedCRoundFormat
        //==============================================================================
        /// <summary>
        /// シリアライズ後の形式
        /// </summary>
        public enum TSirializedCRoundFormat
        {
            /// <summary>
            /// Slots 0 to 8: the A setting (type, position, threshold, digit), the extended type
            /// and position, then the B setting, which has no threshold slot.
            /// </summary>
            srfTypeA = 0,
            srfPositionA,
            srfThresholdA,
            srfDigitA,
            srfExType,
            srfExPosition,
            srfTypeB,
            srfPositionB,
            srfDigitB,

            /// <summary>
            /// Given explicitly as 10, so it does not follow srfDigitB (8) and index 9 has no name.
            /// </summary>
            srfStreamSize = 10,
        }
    }
}
