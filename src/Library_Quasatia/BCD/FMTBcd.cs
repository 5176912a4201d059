using System;

namespace zenvoVik.Library_Quasatia.BCD
{
    /// <summary>
    /// 10進数 (BCD) による桁の確定
    /// </summary>
    internal class FMTBcd
    {
        /// <summary>
        /// 値を10進数に直し、小数点以下 digits 桁に丸めて返す
        /// </summary>
        public static double FMTBcdCreate(double value, int digits)
        {
            return (double)Math.Round((decimal)value, digits, MidpointRounding.AwayFromZero);
        }
    }
}
