/*
 * Enumerations behind the combo-box choices. Members are numbered from 0 in the order they are
 * declared.
 */
namespace zenvoVik.Header
{
    /// <summary>
    /// コンボボックスの選択肢
    /// </summary>
    internal class ComboBoxEnum
    {
        /// <summary>処分費目</summary>
        public enum TSyobunHimoku
        {
            /// <summary>
            /// shNothing takes 0, so disposal items start at 1 here. In TSPSyobunHimoku they start
            /// at 0.
            /// </summary>
            shNothing,
            shTekkin,
            shMukin,
            shAscon
        }

        /// <summary>運搬種別</summary>
        public enum TUnpanSyubetsu
        {
            us10tDT,
            us4tDT,
            us2tDTKikai,
            us2tDTJinrikiOrTyokusetsuKussaku,
            usRomenSessaku
        }

        /// <summary>施工パッケージの処分費目 (SyobunjoKikakuSource.ini [処分費目] の順)</summary>
        public enum TSPSyobunHimoku
        {
            /// <summary>
            /// Kept in the order the summary names, so spshTekkin is 0, spshMukin 1 and spshAscon
            /// 2.
            /// </summary>
            spshTekkin,
            spshMukin,
            spshAscon
        }

        /// <summary>施工パッケージのガラ発生</summary>
        public enum TSPGaraHassei
        {
            spghConcreteOrHosoban,
            spghMortar
        }
    }
}
