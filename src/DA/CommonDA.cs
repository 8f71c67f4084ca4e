/*
 * Gathers conversion helpers: Gregorian dates to Persian and Hijri text and back, Persian number
 * words, six-decimal number text trimmed of trailing zeros with '/' as the decimal mark,
 * current-time text, and string values under HKEY_LOCAL_MACHINE. The methods share no working
 * state. The constructor reads a connection string into a field that none of these methods reads,
 * and only CreateNewValue uses the registry path constant. GetFigures calls itself once per digit
 * group, and ShamsiDateNoDayToString uses it to spell the day and the year. Persian dates are
 * handled as yyyy/MM/dd text read at fixed character positions, so callers must keep that exact
 * layout, with two-digit month and day.
 */
using System;
using System.Web;
using System.Configuration;
using System.Data.SqlClient;
using Dapper;
using System.Data;
using System.Globalization;
using Microsoft.Win32;
using System.IO;



namespace SoldeNia.MODEL.DA
{
    public class CommonDA
    {
        /// <summary>
        /// Registry path prefix under HKEY_LOCAL_MACHINE that only CreateNewValue prepends. It ends
        /// with a backslash, so the caller's SubKey becomes a child key. ReadConfig and WriteConfig
        /// do not add it, so their callers pass the whole path.
        /// </summary>
        private const string APPRegPath = "SOFTWARE\\Welvevik BeltaVio\\";
        /// <summary>
        /// Connection string filled once by the constructor and not changed afterwards by any
        /// method of this class.
        /// </summary>
        private string _ConSTR;
        public CommonDA()
        {
            // ConnectionStrings returns null for a name it does not have. Without an entry named
            // MyConstring in the configuration file, the constructor throws a
            // NullReferenceException and no instance is created.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        /// <summary>
        /// Builds the reversed text one UTF-16 code unit at a time, from the last index down to 0,
        /// so "abc" gives "cba" and an empty string gives "". A null argument throws at the Length
        /// read. A character stored as a surrogate pair comes out with its two halves swapped.
        /// </summary>
        public string ReverseString(string _Str)
        {
            string x = "";

            int n = _Str.Length;

            for(int i= n - 1; i >= 0; i--)
            {
                 x += _Str[i];      
            }

            return x;
        }
        /// <summary>
        /// Turns a number written with '/' or '.' as the decimal mark into text with six decimals
        /// cut back to the significant ones, using '/' as the mark. Trace "12/500": it becomes
        /// "12.500", parses to 12.5, formats as "12.500000", loses its trailing zeros to give
        /// "12.5", and is returned as "12/5". Text that decimal.Parse rejects throws, since nothing
        /// here catches.
        /// </summary>
        public string FixedMyNumber(string myZeroNumber)
        {
            string Result = "";
            // decimal.Parse follows the current culture, so the '.' placed here is read as the
            // decimal mark only when that culture uses '.' for it.
            myZeroNumber = myZeroNumber.Replace('/', '.');

            decimal MyValue = decimal.Parse(myZeroNumber);


            // N6 always writes six decimals and adds group separators; in a culture that groups
            // with commas, 1234.5 becomes "1,234.500000". Those separators stay in the returned
            // text.
            myZeroNumber = String.Format("{0:N6}", MyValue);


            // Some cultures' negative pattern puts the sign after the digits. These two lines move
            // a trailing minus to the front and drop a trailing plus, so the zero trimming below
            // sees digits at the end.
            if (MyValue < 0)
            {
                if (myZeroNumber.Substring(myZeroNumber.Length - 1) == "-") myZeroNumber = "-" + myZeroNumber.Substring(0, myZeroNumber.Length - 1);
                if (myZeroNumber.Substring(myZeroNumber.Length - 1) == "+") myZeroNumber = myZeroNumber.Substring(0, myZeroNumber.Length - 1);
            }

            // Any input equal to zero, such as "0/000" or "-0", returns "0" here, before any
            // trimming.
            if (MyValue == 0)
            {
                return "0";
            }

            // Looks for a decimal mark, '.' or '/', anywhere in the formatted text. When none is
            // found, the formatted text is returned as it is.
            bool HasDot = false;
            for (int i = 0; i < myZeroNumber.Length; i++)
            {
                if (myZeroNumber.Substring(i, 1) == "." || myZeroNumber.Substring(i, 1) == "/")
                {
                    HasDot = true;
                    break;
                }
            }

            if (HasDot)
            {
                // Scans backwards from the last character and keeps everything up to the first
                // character from the right that is not '0'. For "12.500000" it stops at '5' and
                // keeps "12.5". For "12.000000" it stops at the '.' and keeps "12.", which the
                // check below shortens to "12".
                for (int i = myZeroNumber.Length; i > 0; i--)
                {
                    if (myZeroNumber.Substring(i - 1, 1) != "." || myZeroNumber.Substring(i - 1, 1) != "/")
                    {
                        if (myZeroNumber.Substring(i - 1, 1) != "0")
                        {

                            Result = myZeroNumber.Substring(0, i);
                            break;
                        }
                    }
                    else
                    {
                        Result = myZeroNumber.Substring(0, i);
                        break;
                    }
                }
            }
            else
                Result = myZeroNumber;


            // Drops a decimal mark left at the end when all decimals were zero, so whole numbers
            // come back without one.
            if (Result.Substring(Result.Length - 1) == "." || Result.Substring(Result.Length - 1) == "/") Result = Result.Substring(0, Result.Length - 1);
            // Every '.' becomes '/', so the output uses '/' as the decimal mark whichever mark the
            // input used.
            return Result.Replace(".", "/");
        }
        /// <summary>
        /// Converts a Gregorian DateTime to the Persian calendar and writes it as year/month/day,
        /// with month and day padded to two digits, so month 7 day 3 ends in "/07/03". The year is
        /// not padded. Dates outside PersianCalendar's supported range make it throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string MiladiToShamsi(DateTime MiladiDate)
        {

            PersianCalendar pc = new PersianCalendar();
            string Shamsiyear = pc.GetYear(MiladiDate).ToString();
            string ShamsiMonth = pc.GetMonth(MiladiDate).ToString();
            if (ShamsiMonth.Length == 1) ShamsiMonth = "0" + ShamsiMonth;
            string ShamsiDay = pc.GetDayOfMonth(MiladiDate).ToString();
            if (ShamsiDay.Length == 1) ShamsiDay = "0" + ShamsiDay;
            return Shamsiyear + "/" + ShamsiMonth + "/" + ShamsiDay;

        }
        /// <summary>
        /// Reads the year from characters 0–3, the month from 5–6 and the day from 8–9; characters
        /// 4 and 7 are not checked, so any separator passes. It returns true only when
        /// PersianCalendar.ToDateTime accepts the three numbers, so month 13, or day 31 in month 7
        /// (which has 30 days), gives false. Null, short or non-numeric text also gives false,
        /// because every exception is caught.
        /// </summary>
        public bool ShamsiDateIsTrue(string ShamsiDate)
        {
            bool IsOk = false;
            PersianCalendar pc = new PersianCalendar();
            try
            {
                int year = Convert.ToInt32(ShamsiDate.Substring(0, 4));
                int month = Convert.ToInt32(ShamsiDate.Substring(5, 2));
                int day = Convert.ToInt32(ShamsiDate.Substring(8, 2));
                pc.ToDateTime(year, month, day, 0, 0, 0, 0);
                IsOk = true;
            }
            catch (Exception)
            {
                IsOk = false;
            }
            return IsOk;
        }
        /// <summary>
        /// Parses the same fixed positions as ShamsiDateIsTrue and returns the Gregorian date at
        /// midnight. There is no catch and the finally block is empty, so malformed text or an
        /// impossible date throws to the caller.
        /// </summary>
        public DateTime ShamsiToMiladi(string ShamsiDate)
        {
            DateTime MyDateTime = DateTime.Now;
            try
            {
                PersianCalendar pc = new PersianCalendar();
                int year = Convert.ToInt32(ShamsiDate.Substring(0, 4));
                int month = Convert.ToInt32(ShamsiDate.Substring(5, 2));
                int day = Convert.ToInt32(ShamsiDate.Substring(8, 2));
                MyDateTime = pc.ToDateTime(year, month, day, 0, 0, 0, 0);
            }
            finally
            {
            }
            return MyDateTime;
        }
        /// <summary>
        /// Spells a non-negative whole number of up to 15 digits as Persian words, joined by the
        /// Persian word for "and" and wrapped in a leading and a trailing space. The length of the
        /// digit text picks a case. The top group of one to three digits is spelled by a recursive
        /// call and followed by the scale word for thousand, million, billion or trillion. The
        /// lower digits, when not all zero, are spelled by another recursive call and joined after
        /// it.
        /// </summary>
        public string GetFigures(string x)
        {

            // Parsing to double and back strips leading zeros, so "012" becomes "12" and the
            // switch sees the true digit count. Cases 12 to 15 pass raw groups such as "000000005"
            // to the recursive call, and this line turns them into "5". Text that double.Parse
            // rejects throws here.
            x = Convert.ToString(double.Parse(x));

            string Result = "", r, part;
            // Each array has eleven slots, but only indices 0 to 9 are filled. tens[0], tens[1]
            // and hundreds[0] stay null, because the teens array and the length cases cover those
            // digits.
            string[] ones = new string[11];

            string[] teens = new string[11];

            string[] tens = new string[11];

            string[] hundreds = new string[11];

            ones[0] = "صفر";

            ones[1] = "يك";

            ones[2] = "دو";

            ones[3] = "سه";

            ones[4] = "چهار";

            ones[5] = "پنج";

            ones[6] = "شش";

            ones[7] = "هفت";

            ones[8] = "هشت";

            ones[9] = "نه";

            teens[0] = "ده";

            teens[1] = "يازده";

            teens[2] = "دوازده";

            teens[3] = "سيزده";

            teens[4] = "چهارده";

            teens[5] = "پانزده";

            teens[6] = "شانزده";

            teens[7] = "هفده";

            teens[8] = "هجده";

            teens[9] = "نوزده";

            tens[2] = "بيست";

            tens[3] = "سي";

            tens[4] = "چهل";

            tens[5] = "پنجاه";

            tens[6] = "شصت";

            tens[7] = "هفتاد";

            tens[8] = "هشتاد";

            tens[9] = "نود";

            hundreds[1] = "يكصد";

            hundreds[2] = "دويست";

            hundreds[3] = "سيصد";

            hundreds[4] = "چهارصد";

            hundreds[5] = "پانصد";

            hundreds[6] = "ششصد";

            hundreds[7] = "هفتصد";

            hundreds[8] = "هشتصد";

            hundreds[9] = "نهصد";

            string thousand = "هزار";

            string million = "ميليون";

            string billion = "ميليارد";

            string trillion = "تريليون";

            // Temp is the normalized digit text, and its length picks the case. A length outside 1
            // to 15 matches no case and leaves r empty, so the method returns a single space.
            string Temp = x;

            r = "";

            switch (Temp.Length)
            {

                case 1:
                    // A single digit is looked up in ones. "0" gives the word for zero, which
                    // happens only when the whole input is zero, because every case below skips
                    // zero remainders.
                    if (x != null && x != "")
                    {

                        r = ones[Convert.ToInt32(x)];

                    }
                    break;
                // For a first digit of 2 to 9, the tens word is put in front of the joined ones
                // word unless the last digit is 0. So "25" gives the tens word for 2, the joining
                // word and the word for 5, while "20" gives only the tens word. A first digit of 1
                // selects the teens word by the last digit, so "15" gives teens[5].
                case 2:
                    //دو رقمی
                    if (int.Parse(Temp.Substring(Temp.Length - 1, 1)) > 0 && Convert.ToDouble(Temp.Substring(0, 1)) > 1)
                    {

                        r = Convert.ToString(Convert.ToDouble(Temp.Substring(Temp.Length - 1, 1)));
                        r = " و " + GetFigures(r);

                    }
                    if (Convert.ToDouble(Temp.Substring(0, 1)) > 1)
                    {
                        r = tens[Convert.ToInt32(Temp.Substring(0, 1))] + r;
                    }
                    if (Convert.ToDouble(Temp.Substring(0, 1)) == 1)
                    {

                        r = teens[Convert.ToInt32(Temp.Substring(Temp.Length - 1, 1))];
                    }
                    break;
                // The hundreds word for the first digit comes first, followed by the joined
                // spelling of the last two digits when they are not "00". "105" gives the word for
                // one hundred, the joining word and the word for 5, since "05" is turned into "5"
                // before the recursive call.
                case 3:
                    //سه رقمی

                    if (Convert.ToDouble(Temp.Substring(Temp.Length - 2, 2)) > 0)
                    {

                        r = Convert.ToString(Convert.ToDouble(Temp.Substring(Temp.Length - 2, 2)));
                        r = " و " + GetFigures(r);

                    }

                    // The hundreds word comes from the first digit. A three-digit number never
                    // starts with 0, so hundreds[0] is never read here.
                    r = hundreds[(int)(Math.Round(Convert.ToDouble(Temp.Substring(0, 1))))] + r;
                    break;
                // The last three digits are joined after the thousand word when they are not all
                // zero, and the first digit is spelled in front of it. So "1005" reads as the word
                // for one, the thousand word, the joining word and the word for 5.
                case 4:
                    //چهار رقمی
                    //هزارگان
                    if (Convert.ToDouble(Temp.Substring(Temp.Length - 3, 3)) > 0)
                    {

                        r = Convert.ToString(Convert.ToDouble(Temp.Substring(Temp.Length - 3, 3)));
                        r = " و " + GetFigures(r);
                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 1)));

                    r = GetFigures(part) + thousand + r;
                    break;
                // Same as four digits, but with a two-digit thousands group, so "25000" gives the
                // spelling of 25 followed by the thousand word.
                case 5:
                    //هزارگان

                    if (Convert.ToDouble(Temp.Substring(Temp.Length - 3, 3)) > 0)
                    {

                        r = Convert.ToString(Convert.ToDouble(Temp.Substring(Temp.Length - 3, 3)));
                        r = " و " + GetFigures(r);
                    }

                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 2)));
                    r = GetFigures(part) + thousand + r;
                    break;
                // When the last five digits are all zero, as in "300000", the hundreds word and
                // the thousand word are written directly. Otherwise the first three digits are
                // spelled before the thousand word, and the last three are joined after it when
                // not "000", so "310000" gives the spelling of 310 and the thousand word.
                case 6:
                    //هزار گان

                    if (Convert.ToInt32(Temp.Substring(Temp.Length - 5, 5)) != 0)
                    {
                        if (Convert.ToInt32(Temp.Substring(Temp.Length - 3, 3)) > 0)
                        {

                            r = Convert.ToString(Convert.ToInt32(Temp.Substring(Temp.Length - 3, 3)));
                            r = " و " + GetFigures(r);
                        }
                        //هزار گان

                        part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 3)));

                        r = GetFigures(part) + thousand + r;

                    }
                    else

                        r = hundreds[(int)(Math.Round(Convert.ToDouble(Temp.Substring(0, 1))))] + " " + thousand;
                    break;
                // Seven to nine digits use the million word. The remainder is the last six digits,
                // which fit in Int32, and the leading group is the first one, two or three digits.
                // The example 1410065 gives the spelling of 1, the million word, the joining word
                // and the spelling of 410065.
                case 7:
                    //1410065

                    //میولیون گان
                    //1/410/065
                    if (Convert.ToInt32(Temp.Substring(Temp.Length - 6, 6)) > 0)
                    {

                        r = Convert.ToString(Convert.ToInt32(Temp.Substring(Temp.Length - 6, 6)));
                        r = " و " + GetFigures(r);
                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 1)));

                    r = GetFigures(part) + million + r;

                    break;
                case 8:
                    //میولیون گان

                    if (Convert.ToInt32(Temp.Substring(Temp.Length - 6, 6)) > 0)
                    {

                        r = Convert.ToString(Convert.ToInt32(Temp.Substring(Temp.Length - 6, 6)));
                        r = " و " + GetFigures(r);
                    }

                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 2)));

                    r = GetFigures(part) + million + r;
                    break;

                case 9:
                    //میولیون گان

                    if (Convert.ToInt32(Temp.Substring(Temp.Length - 6, 6)) > 0)
                    {

                        r = Convert.ToString(Convert.ToInt32(Temp.Substring(Temp.Length - 6, 6)));
                        r = " و " + GetFigures(r);
                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 3)));

                    r = GetFigures(part) + million + r;
                    break;
                // Ten to twelve digits use the billion word with a nine-digit remainder.
                // 999,999,999 is below Int32.MaxValue, so Convert.ToInt32 cannot overflow on it.
                case 10:
                    //میلیاردگان

                    if (Convert.ToInt32(Temp.Substring(Temp.Length - 9, 9)) > 0)
                    {

                        r = Convert.ToString(Convert.ToInt32(Temp.Substring(Temp.Length - 9, 9)));

                        r = " و " + GetFigures(r);

                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 1)));

                    r = GetFigures(part) + billion + r;
                    break;
                case 11:
                    //میلیاردگان

                    if (Convert.ToInt32(Temp.Substring(Temp.Length - 9, 9)) > 0)
                    {

                        r = Convert.ToString(Convert.ToInt32(Temp.Substring(Temp.Length - 9, 9)));
                        r = " و " + GetFigures(r);

                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 2)));

                    r = GetFigures(part) + billion + r;
                    break;

                case 12:
                    //میلیاردگان

                    if (int.Parse(Temp.Substring(Temp.Length - 9, 9)) > 0)
                    {


                        // This case passes the raw nine digits, leading zeros included; the
                        // double.Parse at the top of the recursive call removes them.
                        r = Temp.Substring(Temp.Length - 9, 9);
                        r = " و " + GetFigures(r);
                    }

                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 3)));

                    r = GetFigures(part) + billion + r;
                    break;
                // Thirteen to fifteen digits use the trillion word. The twelve-digit remainder can
                // exceed Int32, so it is tested with double.Parse and passed on as raw text for
                // the recursive call to normalize.
                case 13:
                    //تریلیونگانی

                    //میلیاردگان
                    if (double.Parse(Temp.Substring(Temp.Length - 12, 12)) > 0)
                    {


                        r = Temp.Substring(Temp.Length - 12, 12);
                        r = " و " + GetFigures(r);
                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 1)));

                    r = GetFigures(part) + trillion + r;

                    break;

                case 14:
                    //تریلیونگانی

                    //میلیاردگان
                    //789/012/345/678/891
                    if (double.Parse(Temp.Substring(Temp.Length - 12, 12)) > 0)
                    {


                        r = Temp.Substring(Temp.Length - 12, 12);
                        r = " و " + GetFigures(r);
                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 2)));

                    r = GetFigures(part) + trillion + r;

                    break;
                case 15:
                    //تریلیونگانی

                    //میلیاردگان

                    if (double.Parse(Temp.Substring(Temp.Length - 12, 12)) > 0)
                    {


                        r = Temp.Substring(Temp.Length - 12, 12);
                        r = " و " + GetFigures(r);
                    }
                    part = Convert.ToString(Convert.ToDouble(Temp.Substring(0, 3)));

                    r = GetFigures(part) + trillion + r;

                    break;

            }
            // Each recursive result carries its own surrounding spaces, so the joins leave pairs
            // of spaces. This single Replace pass turns each pair into one, and the whole result
            // keeps one space at each end.
            Result = " " + r + " ";
            Result = Result.Replace("  ", " ");
            return Result;
        }
        /// <summary>
        /// Picks a numeric format string from the characters right after the first '/'. "000" gives
        /// N0; otherwise "00" at the start gives N2; otherwise a leading "0" gives N1; otherwise N3
        /// stays. "12/000" gives N0, and "12/050" fails the first two tests and gives N1. Without a
        /// '/', IndexOf gives -1 and the test starts at the first character. Fewer than three
        /// characters there throw ArgumentOutOfRangeException, which the empty finally lets
        /// through.
        /// </summary>
        public string RetFormatStringOfTedad(string text1)//012345.678000/123456789.000
        {
            string Result = "N3";
            try
            {
                if (text1.Substring(text1.IndexOf('/') + 1, 3) == "000")
                {
                    Result = "N0";
                }
                else if (text1.Substring(text1.IndexOf('/') + 1, 2) == "00")
                {
                    Result = "N2";
                }
                else if (text1.Substring(text1.IndexOf('/') + 1, 1) == "0")
                {
                    Result = "N1";
                }
            }
            finally { }
            return Result;
        }
        /// <summary>
        /// Counts the trailing zeros among exactly six decimals after the first '/' and returns the
        /// N format that keeps the rest; each branch tests a shorter tail, from all six digits down
        /// to the last one. For "5/120000", "120000" and "20000" are not zero but "0000" is, so the
        /// result is N2. For "5/123456" nothing matches and N6 stays. Fewer than six characters
        /// after the '/' throw through the empty finally.
        /// </summary>
        public string RetFormatStringOfValue(string text1)//012345.678000/123456789.123456
        {
            string Result = "N6";
            try
            {
                if (text1.Substring(text1.IndexOf('/') + 1, 6) == "000000")
                {
                    Result = "N0";
                }
                else if (text1.Substring(text1.IndexOf('/') + 2, 5) == "00000")
                {
                    Result = "N1";
                }
                else if (text1.Substring(text1.IndexOf('/') + 3, 4) == "0000")
                {
                    Result = "N2";
                }
                else if (text1.Substring(text1.IndexOf('/') + 4, 3) == "000")
                {
                    Result = "N3";
                }
                else if (text1.Substring(text1.IndexOf('/') + 5, 2) == "00")
                {
                    Result = "N4";
                }
                else if (text1.Substring(text1.IndexOf('/') + 6, 1) == "0")
                {
                    Result = "N5";
                }
                else Result = "N6";



            }
            finally { }
            return Result;
        }
        /// <summary>
        /// Rounds a decimal to the number of decimals its own text shows once trailing zeros are
        /// dropped, and returns it as a decimal. It formats with an N pattern and parses the text
        /// back with Convert.ToDecimal, both under the current culture, so the group separators
        /// written must be ones that the parse accepts.
        /// </summary>
        public decimal RetFormatStringOfDecimal(decimal MyValue)
        {
            decimal Res;
            Res = 0;
            //Convert
            string x = String.Format("{0:N6}", MyValue);

            //Result
            Res = Convert.ToDecimal(x);


            // decimal.ToString keeps the value's scale, so 3.1400m still shows four decimals. The
            // '/' test means the code below runs only where the current culture writes '/' as the
            // decimal mark.
            string text1 = MyValue.ToString();
            // Text without a '/' after its first character goes through N0, which rounds to a
            // whole number before parsing back, so 7m gives 7 and any such value loses its
            // decimals.
            if (!(text1.IndexOf('/') > 0))
            {
                x = String.Format("{0:N0}", MyValue);
                Res = Convert.ToDecimal(x);
                return Res;
            }



            // Counts the characters after the '/'. In "3/1400" the '/' is at index 1 and the
            // length is 6, giving 4.
            int LongOfDecimal = (text1.Length - text1.IndexOf('/')) - 1;
            try
            {
                // Each case checks tails of the decimals from longest to shortest, like
                // RetFormatStringOfValue, and formats with the first N pattern that drops only
                // zeros. For "3/1400", case 4 finds "1400" and "400" not zero, then "00" from the
                // third decimal is zero, so N2 is chosen and the result is 3.14.
                switch (LongOfDecimal)
                {
                    case 6:
                        {
                            if (text1.Substring(text1.IndexOf('/') + 1, 6) == "000000")
                            {
                                x = String.Format("{0:N0}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 2, 5) == "00000")
                            {
                                x = String.Format("{0:N1}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 3, 4) == "0000")
                            {
                                x = String.Format("{0:N2}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 4, 3) == "000")
                            {
                                x = String.Format("{0:N3}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 5, 2) == "00")
                            {
                                x = String.Format("{0:N4}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 6, 1) == "0")
                            {
                                x = String.Format("{0:N5}", MyValue);
                            }
                            else x = String.Format("{0:N6}", MyValue);
                            break;
                        }
                    case 5:
                        {
                            if (text1.Substring(text1.IndexOf('/') + 1, 5) == "00000")
                            {
                                x = String.Format("{0:N0}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 2, 4) == "0000")
                            {
                                x = String.Format("{0:N1}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 3, 3) == "000")
                            {
                                x = String.Format("{0:N2}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 4, 2) == "00")
                            {
                                x = String.Format("{0:N3}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 5, 1) == "0")
                            {
                                x = String.Format("{0:N4}", MyValue);
                            }
                            else x = String.Format("{0:N5}", MyValue);
                            break;
                        }
                    case 4:
                        {
                            if (text1.Substring(text1.IndexOf('/') + 1, 4) == "0000")
                            {
                                x = String.Format("{0:N0}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 2, 3) == "000")
                            {
                                x = String.Format("{0:N1}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 3, 2) == "00")
                            {
                                x = String.Format("{0:N2}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 4, 1) == "0")
                            {
                                x = String.Format("{0:N3}", MyValue);
                            }
                            else x = String.Format("{0:N4}", MyValue);
                            break;
                        }
                    case 3:
                        {
                            if (text1.Substring(text1.IndexOf('/') + 1, 3) == "000")
                            {
                                x = String.Format("{0:N0}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 2, 2) == "00")
                            {
                                x = String.Format("{0:N1}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 3, 1) == "0")
                            {
                                x = String.Format("{0:N2}", MyValue);
                            }
                            else x = String.Format("{0:N3}", MyValue);
                            break;
                        }
                    case 2:
                        {
                            if (text1.Substring(text1.IndexOf('/') + 1, 2) == "00")
                            {
                                x = String.Format("{0:N0}", MyValue);
                            }
                            else if (text1.Substring(text1.IndexOf('/') + 2, 1) == "0")
                            {
                                x = String.Format("{0:N1}", MyValue);
                            }
                            else x = String.Format("{0:N2}", MyValue);
                            break;
                        }
                    case 1:
                        {
                            if (text1.Substring(text1.IndexOf('/') + 1, 1) == "0")
                            {
                                x = String.Format("{0:N0}", MyValue);
                            }
                            else x = String.Format("{0:N1}", MyValue);
                            break;
                        }
                }
            }
            finally { }

            //Result
            Res = Convert.ToDecimal(x);
            return Res;
        }
        /// <summary>
        /// Returns the local time as "HH:mm:ss" in 24-hour form. DateTime.Now is read once, so all
        /// fields come from the same instant. Hour, minute and second always have at least one
        /// digit, so the length-zero branches never run.
        /// </summary>
        public string CurrentTimeLong()
        {
            string Result = "";
            string hour, minute, second;
            DateTime now = DateTime.Now;
            hour = Convert.ToString(now.Hour);
            minute = Convert.ToString(now.Minute);
            second = Convert.ToString(now.Second);
            if (hour.Length == 1) hour = "0" + hour;
            if (hour.Length == 0) hour = "00";
            if (minute.Length == 1) minute = "0" + minute;
            if (minute.Length == 0) minute = "00";
            if (second.Length == 1) second = "0" + second;
            if (second.Length == 0) second = "00";
            Result = hour + ":" + minute + ":" + second;
            return Result;
        }
        /// <summary>
        /// Builds a 12-hour "hh:mm:ss" time from one reading of DateTime.Now, followed by three
        /// spaces and a Persian before-noon or after-noon label. Hours 13 to 23 become 1 to 11.
        /// Hour 12 stays 12 with the after-noon label, and hour 0 stays 0, padded to "00", with the
        /// before-noon label.
        /// </summary>
        public string CurrentTimeLong_AmPm()
        {
            string Result = "";
            string AmPm;
            AmPm = "قبل از ظهر";
            string hour, minute, second;
            DateTime now = DateTime.Now;
            hour = Convert.ToString(now.Hour);
            minute = Convert.ToString(now.Minute);
            second = Convert.ToString(now.Second);
            if (Convert.ToInt32(hour) >= 12)
            {
                if (Convert.ToInt32(hour) > 12) hour = (Convert.ToInt32(hour) - 12).ToString();
                AmPm = "بعد از ظهر";
            }

            // Padding runs after the 12-hour change, so hour 13 is written "01", not "1".
            if (hour.Length == 1) hour = "0" + hour;
            if (hour.Length == 0) hour = "00";
            if (minute.Length == 1) minute = "0" + minute;
            if (minute.Length == 0) minute = "00";
            if (second.Length == 1) second = "0" + second;
            if (second.Length == 0) second = "00";
            Result = hour + ":" + minute + ":" + second + "   " + AmPm;
            return Result;

        }

        /// <summary>
        /// Same layout as MiladiToShamsi, but from HijriCalendar: year/month/day with month and day
        /// padded to two digits. HijriCalendar has its own supported range and throws
        /// ArgumentOutOfRangeException outside it.
        /// </summary>
        public string MiladiToGhamari(DateTime MiladiDate)
        {
            HijriCalendar hc = new HijriCalendar();
            string Ghamariyear = hc.GetYear(MiladiDate).ToString();
            string GhamariMonth = hc.GetMonth(MiladiDate).ToString();
            if (GhamariMonth.Length == 1) GhamariMonth = "0" + GhamariMonth;
            string GhamariDay = hc.GetDayOfMonth(MiladiDate).ToString();
            if (GhamariDay.Length == 1) GhamariDay = "0" + GhamariDay;
            return Ghamariyear + "/" + GhamariMonth + "/" + GhamariDay;

        }
        /// <summary>
        /// Writes the Persian weekday name, the two-digit Persian day, the Persian month name and
        /// the Persian year, separated by " , ". The month names start with a space, so two spaces
        /// follow the second comma-separated field's comma.
        /// </summary>
        public string MiladiToShamsiString(DateTime MiladiDate)
        {
            string Result = "";

            string dayofweek = "";
            PersianCalendar pc = new PersianCalendar();

            // A calendar's GetDayOfWeek gives the same weekday as the DateTime itself. The switch
            // only maps each of the seven enum values to its Persian name with a trailing space.
            switch (pc.GetDayOfWeek(MiladiDate))
            {
                case DayOfWeek.Friday:
                    dayofweek = "جمعه ";

                    break;
                case DayOfWeek.Monday:
                    dayofweek = "دوشنبه ";
                    break;
                case DayOfWeek.Saturday:
                    dayofweek = "شنبه ";
                    break;
                case DayOfWeek.Sunday:
                    dayofweek = "یکشنبه ";
                    break;
                case DayOfWeek.Thursday:
                    dayofweek = "پنج شنبه ";
                    break;
                case DayOfWeek.Tuesday:
                    dayofweek = "سه شنبه ";
                    break;
                case DayOfWeek.Wednesday:
                    dayofweek = "چهار شنبه ";
                    break;
            }
            Result = dayofweek;
            string sday = pc.GetDayOfMonth(MiladiDate).ToString();
            if ((sday).Length == 1) sday = "0" + sday;
            Result = Result + sday + " , ";

            // PersianCalendar.GetMonth returns 1 to 12, so exactly one case matches.
            switch (pc.GetMonth(MiladiDate))
            {
                case 1:
                    Result = Result + " فروردین";
                    break;
                case 2:
                    Result = Result + " اردیبهشت";
                    break;
                case 3:
                    Result = Result + " خرداد";
                    break;
                case 4:
                    Result = Result + " تیر";
                    break;
                case 5:
                    Result = Result + " مرداد";
                    break;
                case 6:
                    Result = Result + " شهریور";
                    break;
                case 7:
                    Result = Result + " مهر";
                    break;
                case 8:
                    Result = Result + " آبان";
                    break;
                case 9:
                    Result = Result + " آذر";
                    break;
                case 10:
                    Result = Result + " دی";
                    break;
                case 11:
                    Result = Result + " بهمن";
                    break;
                case 12:
                    Result = Result + " اسفند";
                    break;

            }

            Result = Result + " , ";
            string Shamsiyear = pc.GetYear(MiladiDate).ToString();
            Result = Result + Shamsiyear;

            return Result;

        }

        /// <summary>
        /// Spells a Persian date given as yyyy/MM/dd as an ordinal day in words, the month name
        /// with the word for month, and the year in words. The day comes from characters 8–9 and
        /// the year from 0–3 through GetFigures. Characters 5–6 pick the month name, and a month
        /// outside 1 to 12 leaves the name empty. No calendar check is made on the date.
        /// </summary>
        public string ShamsiDateNoDayToString(string ShamsiDate)
        {
            string Result = "";

            // Despite its name, this variable holds the day in words. "05" goes to GetFigures as
            // text and comes back as the word for 5 with a space on each side.
            string year = GetFigures(ShamsiDate.Substring(8, 2));
            // GetFigures always ends with a space. Removing that last character lets the ordinal
            // suffix attach directly to the word; three and thirty take their irregular forms.
            string day = (year.Substring(0, year.Length - 1));
            // The test is on the end of the word, so 23 gets the same change as 3, while 13, whose
            // word ends differently, takes the plain suffix.
            if (day.EndsWith("سه")) day = day.Substring(0, day.Length - 1) + "و";
            if (day.EndsWith("سي")) day = day + "\u200cا";
            // The leading space from GetFigures stays in front of the day. The Replace at the end
            // collapses the doubled spaces left by the joins, but the result still starts with a
            // space.
            day = day + "م";
            Result = Result + day + " ";

            string month = "";
            switch (Convert.ToInt32(ShamsiDate.Substring(5, 2)))
            {
                case 1:

                    month = "فروردین ماه";
                    break;
                case 2:

                    month = "اردیبهشت ماه";
                    break;
                case 3:

                    month = "خرداد ماه";
                    break;
                case 4:

                    month = "تیر ماه";
                    break;
                case 5:

                    month = "مرداد ماه";
                    break;
                case 6:

                    month = "شهریور ماه";
                    break;
                case 7:
                    month = "مهر ماه";
                    break;
                case 8:

                    month = "آبان ماه";
                    break;
                case 9:

                    month = "آذر ماه";
                    break;
                case 10:

                    month = "دی ماه";
                    break;
                case 11:

                    month = "بهمن ماه";
                    break;
                case 12:

                    month = "اسفند ماه";
                    break;


            }
            Result = Result + month + " ";

            // The four year digits go through GetFigures' four-digit case: the spelled first digit
            // and the thousand word, with the last three digits joined after them.
            string Shamsiyear = GetFigures(ShamsiDate.Substring(0, 4));
            Result = Result + Shamsiyear;
            Result = Result.Replace("  ", " ");

            return Result;



        }
        /// <summary>
        /// Hijri counterpart of MiladiToShamsiString, with the same separators and Arabic month
        /// names that start with a space.
        /// </summary>
        public string MiladiToGhamariString(DateTime MiladiDate)
        {
            string Result = "";

            string dayofweek = "";
            HijriCalendar hc = new HijriCalendar();

            switch (hc.GetDayOfWeek(MiladiDate))
            {
                case DayOfWeek.Friday:
                    dayofweek = "جمعه ";

                    break;
                case DayOfWeek.Monday:
                    dayofweek = "دوشنبه ";
                    break;
                case DayOfWeek.Saturday:
                    dayofweek = "شنبه ";
                    break;
                case DayOfWeek.Sunday:
                    dayofweek = "یکشنبه ";
                    break;
                case DayOfWeek.Thursday:
                    dayofweek = "پنج شنبه ";
                    break;
                case DayOfWeek.Tuesday:
                    dayofweek = "سه شنبه ";
                    break;
                case DayOfWeek.Wednesday:
                    dayofweek = "چهار شنبه ";
                    break;
            }
            Result = dayofweek;
            string sday = hc.GetDayOfMonth(MiladiDate).ToString();
            if ((sday).Length == 1) sday = "0" + sday;
            Result = Result + sday + " , ";

            // HijriCalendar.GetMonth returns 1 to 12, so exactly one case matches.
            switch (hc.GetMonth(MiladiDate))
            {
                case 1:
                    Result = Result + " محرم";
                    break;
                case 2:
                    Result = Result + " صفر";
                    break;
                case 3:
                    Result = Result + " ربیع الاول";
                    break;
                case 4:
                    Result = Result + " ربیع الثانی";
                    break;
                case 5:
                    Result = Result + " جمادی الاول";
                    break;
                case 6:
                    Result = Result + " جمادی الثانی";
                    break;
                case 7:
                    Result = Result + " رجب";
                    break;
                case 8:
                    Result = Result + " شعبان";
                    break;
                case 9:
                    Result = Result + " رمضان";
                    break;
                case 10:
                    Result = Result + " شوال";
                    break;
                case 11:
                    Result = Result + " ذیقعده";
                    break;
                case 12:
                    Result = Result + " ذیحجه";
                    break;

            }
            Result = Result + " , ";
            string Ghamariyear = hc.GetYear(MiladiDate).ToString();
            Result = Result + Ghamariyear;

            return Result;
        }
        /// <summary>
        /// Writes English text: the weekday enum name, " , ", the day without padding, the English
        /// month name followed by a space, then " , " and the year, so two spaces come before the
        /// last comma. It uses the Gregorian fields of the DateTime directly.
        /// </summary>
        public string MiladidateString(DateTime MiladiDate)
        {
            string Result = "";


            // DayOfWeek.ToString gives the enum name, such as "Monday", whatever the current
            // culture.
            Result = Result + MiladiDate.DayOfWeek.ToString() + " , " + MiladiDate.Day.ToString() + " ";

            switch (MiladiDate.Month)
            {
                case 1:

                    Result += "January ";
                    break;
                case 2:

                    Result += "February ";
                    break;
                case 3:

                    Result += "March ";
                    break;
                case 4:

                    Result += "April ";
                    break;
                case 5:

                    Result += "May ";
                    break;
                case 6:

                    Result += "June ";
                    break;
                case 7:

                    Result += "July ";
                    break;
                case 8:

                    Result += "August ";
                    break;
                case 9:

                    Result += "September ";
                    break;
                case 10:

                    Result += "October ";
                    break;
                case 11:

                    Result += "November ";
                    break;
                case 12:

                    Result += "December ";
                    break;
            }
            Result = Result + " , " + MiladiDate.Year.ToString();
            return Result;


        }
        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE, with SubKey as the full path, and returns a
        /// status code. 0 means the value exists and is not empty, and StrOut holds it; 1 means the
        /// subkey is missing; 2 means the value's text is empty; 3 means the value is missing; 4
        /// means an exception was thrown, such as denied access. StrOut is "" for every non-zero
        /// code.
        /// </summary>
        public int ReadConfig(string SubKey, string KeyName, out string StrOut)
        {
            // Opening the registry key
            RegistryKey rk = Registry.LocalMachine;
            StrOut = "";
            try
            {
                // The key is opened read-only. The variable now holds the subkey, which is closed
                // on the 0, 2 and 3 paths.
                rk = rk.OpenSubKey(SubKey);

                // if the key isn't there
                if (rk == null)
                {
                    return 1;/* Config file not found*/
                }

                else if (rk.GetValue(KeyName) != null)
                {
                    // ToString turns the stored value into text, so a DWORD value comes back as
                    // its decimal digits.
                    string strRet = rk.GetValue(KeyName).ToString();
                    rk.Close();
                    if (strRet == "")
                    {
                        return 2;/*NULL VALUE*/
                    }
                    StrOut = strRet;
                    return 0;/*Without Error*/

                }
                rk.Close();
                return 3;/*key not Found*/
            }


            catch
            {
                return 4;/*Config File has Some Problems*/
            }
        }
        /// <summary>
        /// Sets a string value under an existing HKEY_LOCAL_MACHINE subkey given as a full path,
        /// overwriting a value of the same name. It returns 0 on success, 1 when the subkey does
        /// not exist (it is not created here), and 2 for any exception, such as lacking write
        /// rights on that hive.
        /// </summary>
        public int WriteConfig(string SubKey, string KeyName, string StrIn)
        {
            //Writing the registry key
            RegistryKey rk = Registry.LocalMachine;
            try
            {
                rk = rk.OpenSubKey(SubKey, true);

                // if the key isn't there
                if (rk == null)
                {
                    return 1;/* Config file not found*/
                }

                // A string passed to SetValue without a kind is stored as a registry string value.
                rk.SetValue(KeyName, StrIn);
                rk.Close();
                return 0;/*Without Error*/
            }
            catch
            {
                return 2;/*Config File was ReadOnly*/
            }
        }
        /// <summary>
        /// Creates the subkey APPRegPath + SubKey under HKEY_LOCAL_MACHINE when needed and writes
        /// val_name into it as a string value. It returns 0 on success, 1 if the key cannot be
        /// opened after creation, and 2 for any exception, including creating or writing without
        /// rights on that hive.
        /// </summary>
        public int CreateNewValue(string SubKey, string val_name, string NewValue)
        {
            //Writing the registry key
            RegistryKey rk = Registry.LocalMachine;
            try
            {
                // CreateSubKey makes every missing level of the path and does nothing to levels
                // that already exist. The returned handle is closed, and the key is opened again
                // for writing.
                rk.CreateSubKey(APPRegPath + SubKey).Close();
                rk = rk.OpenSubKey(APPRegPath + SubKey, true);

                // if the key isn't there
                if (rk == null)
                {
                    return 1;/* Config file not found*/
                }

                // The kind is given explicitly, so the value is always stored as a registry
                // string, replacing a value of the same name.
                rk.SetValue(val_name, NewValue, RegistryValueKind.String);
                rk.Close();
                return 0;/*Without Error*/
            }
            catch
            {
                return 2;/*Config File was ReadOnly*/
            }
        }

    }
}
