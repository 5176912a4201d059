/*
 * Left-pads a string with '0' up to inum characters and returns it unchanged when it is already
 * that long; InsZero("7A", 4) gives "007A".
 */
namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    internal class LCommon
    {
        public static string InsZero(string target, int inum)
        {
            int iRepeat = inum - target.Length;
            string ins = "";

            if (iRepeat <= 0)
            {
                return target;
            }
            for (int i = 0; i < iRepeat; i++)
            {
                ins = ins + "0";
            }
            return ins + target;
        }
    }
}
