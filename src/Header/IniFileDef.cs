/*
 * Names the sections and keys of the program's INI settings as string constants, so code that
 * reads or writes those settings shares one spelling instead of repeating literals. The section
 * names cover dump truck and tire service days, disposal items, drivers, diesel, truck loads by
 * size and DID area, rubble and demolition kinds, the disposal-site tool and a version block. The
 * key names cover driver, diesel, district, name, version and target exe. Nothing here reads a
 * file; the values matter only where other code passes them on.
 */
namespace zenvoVik.Header
{
    /// <summary>
    /// Some constants hold the same text. SEC_DUMPTRUCK and SEC_DTKYOYOBI match, as do SEC_TIRE and
    /// SEC_TIREKYOYOBI, SEC_DRIVER and KEY_DRIVER, and SEC_KEIYU and KEY_KEIYU, so editing one
    /// member of a pair changes only the callers that use that name. Many values mix kanji with
    /// half-width katakana, and SEC_AREACODE is the plain digits 23, so a value must be typed
    /// exactly as written, character widths included, to ask for the same name. Every member is
    /// const, so its text is fixed at compile time and can be used in switch cases.
    /// </summary>
    internal class IniFileDef
    {
        /// <summary>セクション：ﾀﾞﾝﾌﾟﾄﾗｯｸ供用日</summary>
        public const string SEC_DUMPTRUCK = "ﾀﾞﾝﾌﾟﾄﾗｯｸ供用日";
        /// <summary>セクション：ﾀｲﾔ損耗費供用日</summary>
        public const string SEC_TIRE = "ﾀｲﾔ損耗費供用日";
        /// <summary>セクション：処分費目</summary>
        public const string SEC_HIMOKU = "処分費目";
        /// <summary>セクション：一般運転手</summary>
        public const string SEC_DRIVER = "一般運転手";
        /// <summary>セクション：軽油</summary>
        public const string SEC_KEIYU = "軽油";

        /// <summary>セクション：ﾀﾞﾝﾌﾟﾄﾗｯｸ供用日</summary>
        public const string SEC_DTKYOYOBI = "ﾀﾞﾝﾌﾟﾄﾗｯｸ供用日";
        /// <summary>セクション：ﾀｲﾔ損耗費供用日</summary>
        public const string SEC_TIREKYOYOBI = "ﾀｲﾔ損耗費供用日";
        /// <summary>セクション：ﾀﾞﾝﾌﾟﾄﾗｯｸ10t数量</summary>
        public const string SEC_DT10T_SURYO = "ﾀﾞﾝﾌﾟﾄﾗｯｸ10t数量";
        /// <summary>セクション：ﾀﾞﾝﾌﾟﾄﾗｯｸ4t数量</summary>
        public const string SEC_DT4T_SURYO = "ﾀﾞﾝﾌﾟﾄﾗｯｸ4t数量";
        /// <summary>セクション：ﾀﾞﾝﾌﾟﾄﾗｯｸ2t数量</summary>
        public const string SEC_DT2T_SURYO = "ﾀﾞﾝﾌﾟﾄﾗｯｸ2t数量";
        /// <summary>セクション：ﾀﾞﾝﾌﾟﾄﾗｯｸ10t(路面切削)</summary>
        public const string SEC_DTROMENSESSAKU = "ﾀﾞﾝﾌﾟﾄﾗｯｸ10t(路面切削)";
        /// <summary>セクション：直接掘削積込み10t DID無</summary>
        public const string SEC_KUSSAKUNONDID = "直接掘削積込み10t DID無";
        /// <summary>セクション：直接掘削積込み10t DID有</summary>
        public const string SEC_KUSSAKUDID = "直接掘削積込み10t DID有";
        /// <summary>セクション：10t DID無</summary>
        public const string SEC_10TNONDID = "10t DID無";
        /// <summary>セクション：10t DID有</summary>
        public const string SEC_10TDID = "10t DID有";
        /// <summary>セクション：4t DID無</summary>
        public const string SEC_4TNONDID = "4t DID無";
        /// <summary>セクション：4t DID有</summary>
        public const string SEC_4TDID = "4t DID有";
        /// <summary>セクション：2t DID無 機械</summary>
        public const string SEC_2TKIKAINONDID = "2t DID無 機械";
        /// <summary>セクション：2t DID有 機械</summary>
        public const string SEC_2TKIKAIDID = "2t DID有 機械";
        /// <summary>セクション：2t DID無 人力</summary>
        public const string SEC_2TJINRIKINONDID = "2t DID無 人力";
        /// <summary>セクション：2t DID有 人力</summary>
        public const string SEC_2TJINRIKIDID = "2t DID有 人力";
        /// <summary>セクション：切削10t DID無</summary>
        public const string SEC_SESSAKUNONDID = "切削10t DID無";
        /// <summary>セクション：切削10t DID有</summary>
        public const string SEC_SESSAKUDID = "切削10t DID有";
        /// <summary>セクション：鉄筋ｺﾝｸﾘｰﾄ塊</summary>
        public const string SEC_TEKKINCON = "鉄筋ｺﾝｸﾘｰﾄ塊";
        /// <summary>セクション：無筋ｺﾝｸﾘｰﾄ塊</summary>
        public const string SEC_MUKINCON = "無筋ｺﾝｸﾘｰﾄ塊";
        /// <summary>セクション：ｱｽｺﾝ塊</summary>
        public const string SEC_ASCON = "ｱｽｺﾝ塊";
        /// <summary>セクション：鉄筋ｺﾝｸﾘｰﾄ殻</summary>
        public const string SEC_SPTEKKINCON = "鉄筋ｺﾝｸﾘｰﾄ殻";
        /// <summary>セクション：無筋ｺﾝｸﾘｰﾄ殻</summary>
        public const string SEC_SPMUKINCON = "無筋ｺﾝｸﾘｰﾄ殻";
        /// <summary>セクション：ｱｽﾌｧﾙﾄ殻</summary>
        public const string SEC_SPASCON = "ｱｽﾌｧﾙﾄ殻";
        /// <summary>セクション：ｺﾝｸﾘｰﾄ(無筋･鉄筋)構造物とりこわし</summary>
        public const string SEC_SPCON = "ｺﾝｸﾘｰﾄ(無筋･鉄筋)構造物とりこわし";
        /// <summary>セクション：吹付法面取壊し(ﾓﾙﾀﾙ)</summary>
        public const string SEC_SPMORTAR = "吹付法面取壊し(ﾓﾙﾀﾙ)";
        /// <summary>セクション：舗装版破砕</summary>
        public const string SEC_HOSOUBAN = "舗装版破砕";
        /// <summary>セクション：舗装版破砕積込み(電線共同溝)</summary>
        public const string SEC_DENSEN = "舗装版破砕積込み(電線共同溝)";

        /// <summary>セクション：処分場判定ツール</summary>
        public const string SEC_FCHIKU = "処分場判定ツール";
        /// <summary>セクション：23</summary>
        public const string SEC_AREACODE = "23";
        /// <summary>セクション：バージョン</summary>
        public const string SEC_VERSION = "version";

        /// <summary>キー：一般運転手</summary>
        public const string KEY_DRIVER = "一般運転手";
        /// <summary>キー：軽油</summary>
        public const string KEY_KEIYU = "軽油";
        /// <summary>キー：地区</summary>
        public const string KEY_FCHIKU = "地区";
        /// <summary>キー：名前</summary>
        public const string KEY_NAME = "name";
        /// <summary>キー：バージョン</summary>
        public const string KEY_VER = "ver";
        /// <summary>キー：対象EXE</summary>
        public const string KEY_TARGET_EXE = "target_exe";

        /// <summary>セクション：堆積塵芥</summary>
        public const string SECTION_JINKAI = "堆積塵芥";
    }
}
