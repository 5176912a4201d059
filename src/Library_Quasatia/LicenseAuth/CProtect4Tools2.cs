/*
 * Turns a 2-character tool ID and an 8-character password into a 10-character licence string and
 * back. Both directions take a substitution row from getPt using the tool ID and year-month, pass
 * each character through Inv36, lay the characters out in a fixed scrambled order, and rotate the
 * string with ymShift by the digit sum of the year-month. myEncoder rotates forward after
 * substituting and myDecoder rotates back before it. The decoder accepts a result only when the ID
 * characters it recovers equal the given ID.
 */
using System;

namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    internal class CProtect4Tools2
    {
        /// <summary>
        /// The 36-symbol alphabet, digits then capital letters; Inv36 returns characters from it
        /// and getPt takes ID positions in it.
        /// </summary>
        private string Map1_;

        //==============================================================================
        //【メソッド名】 CProtect4Tools2
        //
        //【処理概要】 
        //  [コンストラクタ]
        //==============================================================================
        public CProtect4Tools2()
        {
            Map1_ = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        }

        //==============================================================================
        //【メソッド名】 ~CProtect4Tools2
        //
        //【処理概要】 
        //  [デストラクタ]
        //==============================================================================
        ~CProtect4Tools2() { }

        //==============================================================================
        //【メソッド名】 myEncoder
        //
        //【処理概要】 
        //  暗号化
        // S_ToolID: ツールID, S_Password: パスワード, S_YM: 年月
        //==============================================================================
        public string myEncoder(string S_ToolID, string S_Password, string S_YM)
        {
            string id = S_ToolID.ToUpper();
            string pw = S_Password.ToUpper();
            string result;
            bool fflg = true;

            // Only exactly two ID characters and eight password characters are accepted; any other
            // length yields an empty string.
            if (id.Length != 2 | pw.Length != 8)
            {
                return "";
            }

            int pt;
            if(!int.TryParse(getPt(S_ToolID, S_YM), out pt))
            {
                return "";
            }

            // Output position 0 takes password character 7, 1 the second ID character, 2 password
            // character 2, 3 the first ID character, then password characters 0, 4, 6, 3, 5 and 1;
            // myDecoder reads this layout back.
            result = Inv36(pt, pw.Substring(7, 1));
            result = result + Inv36(pt, id.Substring(1, 1));
            result = result + Inv36(pt, pw.Substring(2, 1));
            result = result + Inv36(pt, id.Substring(0, 1));
            result = result + Inv36(pt, pw.Substring(0, 1));
            result = result + Inv36(pt, pw.Substring(4, 1));
            result = result + Inv36(pt, pw.Substring(6, 1));
            result = result + Inv36(pt, pw.Substring(3, 1));
            result = result + Inv36(pt, pw.Substring(5, 1));
            result = result + Inv36(pt, pw.Substring(1, 1));

            // fflg true rotates left by the year-month digit sum; myDecoder passes false to rotate
            // back.
            result = ymShift(result, S_YM, fflg);

            return LCommon.InsZero(result, 10);
        }

        //==============================================================================
        //【メソッド名】 myDecoder
        //
        //【処理概要】 
        //  復号化
        // S_ToolID: ツールID, S_License: ライセンス, S_YM: 年月
        //==============================================================================
        public string myDecoder(string S_ToolID, string S_License, string S_YM)
        {
            string id = S_ToolID.ToUpper();
            string license = S_License.ToUpper();
            string result;
            string id_;
            string S_YM__ = S_YM; //ymShift()の関係上、定数として入力される年月を編集してはならない
            bool fflg = false;

            // A licence must be exactly 10 characters; any other length returns an empty string,
            // which callers receive as a failed decode.
            if (id.Length != 2 | license.Length != 10)
            {
                return "";
            }

            int pt;
            if (!int.TryParse(getPt(S_ToolID, S_YM__), out pt))
            {
                return "";
            }

            // The rotation is undone first so positions line up with the layout myEncoder wrote.
            license = ymShift(license, S_YM__, fflg);

            // Positions 3 and 1 give the ID characters; 4, 9, 2, 7, 5, 8, 6 and 0 give password
            // characters 0 to 7 in order.
            id_ = Inv36(pt, license.Substring(3, 1)) + Inv36(pt, license.Substring(1, 1));
            result = Inv36(pt, license.Substring(4, 1));
            result = result + Inv36(pt, license.Substring(9, 1));
            result = result + Inv36(pt, license.Substring(2, 1));
            result = result + Inv36(pt, license.Substring(7, 1));
            result = result + Inv36(pt, license.Substring(5, 1));
            result = result + Inv36(pt, license.Substring(8, 1));
            result = result + Inv36(pt, license.Substring(6, 1));
            result = result + Inv36(pt, license.Substring(0, 1));

            // The recovered ID is compared with the upper-cased ID; on a match the password comes
            // back in lower case, on a mismatch as an empty string.
            if (id_ == id)
            {
                return LCommon.InsZero(result.ToLower(), 8);
            }
            else
            {
                return "";
            }
        }

        //==============================================================================
        //【メソッド名】 Inv36
        //
        //【処理概要】 
        // iP: ポインタ, S_36: 36進表示の文字(数値?)
        // プライベート
        //==============================================================================
        private string Inv36(int iP, string S_36)
        {
            string S_36_;

            // One row for each value 0 to 35 that getPt can return.
            string[] Map2_ = {"8AFD79C4051B63E2ZYXWVUTSRQPONMLKJIHG",
                                                "4XMQ0YGOI9DVPAEN6T8LWJ2F7C3RUHSBK15Z",
                                                "QKI5J3MBFRD7CAY8OT241V6WGS09PHULNXEZ",
                                                "SXPVA795C64N8YHTMEKWILGBR2UO0FQ3J1DZ",
                                                "BWDJQO76NCH092EGFAP3MRK85I4LSVXT1UYZ",
                                                "TD6QMW2GKRPVL1EU7IHO8C4YJA39X0FB5SNZ",
                                                "V8EMIYBN1CJ69X2SPL4AQH37RGKOFWU0TD5Z",
                                                "OGRCELN9S7DH3A4M1BXWQ5F60YK28VUTJIPZ",
                                                "YT32QK76XOVRHIGWECDN5LPJ9M4BS1UAF80Z",
                                                "3UR0C8JX5KHI4MLWQAB69EDPYNG2SV1TF7OZ",
                                                "9V7WHMK2C0EO8YAPS4LN6I5JBFTUGQR13XDZ",
                                                "2U0C7IB4RWD63ASFGT5XPYMQVKN8EH1O9JLZ",
                                                "ET5HS2VAQF7CBX09P3KYIURONG8M41L6WDJZ",
                                                "U6WXLR1HBMG8TVFEA7IKJ49SOQP5NC0D23YZ",
                                                "NLXV8HUF4CWI9OE7M5BQP1G0DKJYST63A2RZ",
                                                "DJF9BQ8L63I4W0Y2GMA1V7HRTU5NXOPKCSEZ",
                                                "NSJ43EXIKQGRLO5VAP728CU0DH9B1TMFW6YZ",
                                                "2O068R3A4G7KUHWQ9DISBXNM1PF5JTCYELVZ",
                                                "0SRI89NQ45LHGEDWCB3VMAK6TY721OXJFUPZ",
                                                "L7TDJ5S1RGION3VF9QA4M0KCBWH862UEPYXZ",
                                                "XMG98PQO43AUNTSH2FRKJL1C756IEDBVY0WZ",
                                                "VXDYEOKHQNIMF24CJ7AG6TB95S8WPLU0R13Z",
                                                "SLE43AKCNJ5F7Y2BIWG961X8TURQ0OPVHMDZ",
                                                "G3C1XYKLQDJN29TP0USA67WBOF8VIEHRM45Z",
                                                "RPWGV5HDKCTY97NF36LJ8IQEU1M0XAO42SBZ",
                                                "PSBTRDKCIGU275XN9O8Y6WQFH0M413AVLEJZ",
                                                "ESPV54NTRGJUDC0Y9KQAHLM6X2I817B3WOFZ",
                                                "8WGPDLJM0XCVA4TS2NU6Q57HO3KYFEIB19RZ",
                                                "QEMH4X6KNPRFYL1BG3JI7D28O90AUWSVT5CZ",
                                                "QASPV7C5KM1T6EDHYFJI8R9XO30L2BU4WNGZ",
                                                "AYQKL9HRU50EFOBCX6IJ34VPDN27SW8MTG1Z",
                                                "YUKP54SRBFJ8CIE9XWDA2OTNL3Q76M1VHG0Z",
                                                "U96CPT2OE1FB3R8AXWYMKVJQ74NDS50LHGIZ",
                                                "C5G7Y1J3IETS0P9H2F86LKNMUDQRBAOXWV4Z",
                                                "JWFNHGCE98YD6B7254I0MRK3TSQLPOUX1VAZ",
                                                "OIKARQSEUD3XC97GFL1T2HYV0W546J8NPBMZ"};

            // Finds the character in row iP of Map2_ and returns the Map1_ character at the same
            // index. A row outside 0 to 35 falls back to row 0, and input that is not a single
            // character, or is absent from the row, gives "-".
            S_36_ = S_36.ToUpper();
            if (S_36_.Length != 1)
            {
                return "-";
            }

            string S_ret = "-";
            int iP_ = iP;
            int ipos;
            if (0 <= iP_ && iP_ < 36)
            {
                ipos = iP_;
            }
            else
            {
                ipos = 0;
            }

            int ret = Map2_[ipos].IndexOf(S_36_);
            if (0 <= ret && ret < 36)
            {
                S_ret = Map1_.Substring(ret, 1); 
            }

            return S_ret;
        }

        //==============================================================================
        //【メソッド名】 ymShift
        //
        //【処理概要】 
        // sKey: ライセンス, sYM: 年月(YYYYMM)
        // プライベート
        //==============================================================================
        private string ymShift(string sKey, string sYM, bool fflg)
        {
            // Rotates sKey by the sum of the decimal digits in sYM, skipping non-digits. With a
            // digit sum of 11 and a 10-character key, one key length is taken off, leaving a shift
            // of 1: forward (fflg true), output position i takes input i + 1, so the key moves one
            // place left; backward takes i - 1 and undoes it. An empty key or year-month gives an
            // empty string.
            string skey = sKey;
            string sym = sYM;
            string sRes;

            int iKey = sKey.Length;

            int iSym;
            iSym = sYM.Length;

            if (iKey > 0 & iSym > 0)
            {
                int iShift = 0;
                int imod;
                for (int ipos = 0; ipos < iSym; ipos++)
                {
                    int tmp;
                    if(int.TryParse(sym.Substring(ipos, 1), out tmp))
                    {
                        iShift += tmp;
                    }

                }
                // A shift exactly equal to the key length is not reduced; wrapping then maps each
                // index to itself, so the key comes back unchanged.
                if (iShift > iKey)
                {
                    iShift -= iKey;
                }

                string key = "";
                if (fflg)
                {
                    for (int ipos = 0; ipos < iKey; ipos++)
                    {
                        imod = ipos + iShift;
                        if (imod >= iKey)
                        {
                            imod -= iKey;
                        }
                        key += skey.Substring(imod, 1);
                    }
                }
                else
                {
                    for (int ipos = 0; ipos < iKey; ipos++)
                    {
                        imod = ipos - iShift;
                        if (imod < 0)
                        {
                            imod = imod + iKey;
                        }
                        key += skey.Substring(imod, 1);
                    }
                }
                sRes = key;
            }
            else
            {
                sRes = "";
            }
            return sRes;
        }

        //==============================================================================
        //【メソッド名】 getPt
        //
        //【処理概要】 
        // プロダクトID -> ユーザ数(何番目に売れた商品か ) -> ポインタ へ
        // プライベート
        //==============================================================================
        private string getPt(string S_ToolID, string S_YM)
        {
            // Returns the Map2_ row as a string: "0" when S_YM is not an integer, is at or below
            // the fixed cut-off, or the ID is empty; otherwise the 1-based Map1_ positions of the
            // first two ID characters are added, modulo 36, so ID "A3" gives 11 + 4 = 15.
            int pt;
            int id1;
            int id2;
            int ym;
            if (int.TryParse(S_YM, out ym))
            {
                if (ym <= 201212 || S_ToolID.Length == 0)
                {
                    return "0";
                }
                if (S_ToolID.Length == 1)
                {
                    // A one-character ID uses its 0-based position instead; a character missing
                    // from Map1_ gives -1, which the check below turns into 0.
                    pt = Map1_.IndexOf(S_ToolID);
                }
                else
                {
                    // A character not in Map1_ counts as 0 after the + 1.
                    id1 = Map1_.IndexOf(S_ToolID.Substring(0, 1)) + 1;
                    id2 = Map1_.IndexOf(S_ToolID.Substring(1, 1)) + 1;
                    pt = id1 + id2;
                }
                pt %= 36;
                if (pt < 0)
                {
                    pt = 0;
                }

                return pt.ToString();
            }

            return "0";
        }
    }
}
