using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using AssistantTax;
using System.Text;
using System.Resources;
using System.Runtime.CompilerServices;

namespace AssistantTax
{
    /// <summary>
    /// Most methods read "yyyy/MM/dd" strings at fixed positions: year at 0-3, slashes at 4 and 7,
    /// month at 5-6, day at 8-9. Shorter or unpadded strings shift these positions.
    /// </summary>
    public static class clsUtDateTime
    {
        private static TimeSpan timer;
        /// <summary>
        /// Seven entries, so getYearText accepts 1 to 7 and throws IndexOutOfRangeException outside
        /// that range.
        /// </summary>
        private static string[] ArrYearText = new string[]
        {
            "یک","دو","سه", "چهار","پنج","شش","هفت",
        };
        private static string[] ArrMonthText = new string[]
        {
            "یک","دو","سه", "چهار","پنج","شش","هفت",
            "هشت","نه","ده","یازده","دوازده"
        };
        /// <summary>
        /// Twenty named entries followed by eleven empty strings, so GetDayName returns "" for 21
        /// to 31 and throws outside 1 to 31.
        /// </summary>
        private static string[] ArrDayText = new string[]
        {
            "یک","دو","سه", "چهار","پنج","شش","هفت",
            "هشت","نه","ده","یازده","دوازده","سیزده",
            "چهارده","پانزده","شانزده","هفده","هجده",
            "نوزده","بیست",
            "","","","","","","","","","",""
        };
        /// <summary>
        /// لیست روزهای هفته، با کلید DayOfWeek (یکشنبه = 0)
        /// </summary>
        static Dictionary<int, string> WeekMap = GetPersianWeekDay().ToDictionary(d => (int)d.Key, d => d.Value);
        /// <summary>
        /// One timing log for the whole process. createTimeList can replace the list instance, so a
        /// list obtained from GetTimeMessage before that stops receiving new entries.
        /// </summary>
        static List<string> TimeLineMan = new List<string>();

        /// <summary>
        /// بازگشت سال و ماه شمسی جاری
        /// </summary>
        /// <param name="date">تاریخ شمسی استاندارد</param>
        /// <returns></returns>
        public static string GetYearMonth(string date)
        {
            int _shYear = GetYar(date);
            byte _shMonth = GetMonth(date);

            // The month is zero-padded to two digits: year 1402 with month 3 gives "1402/03".
            return _shYear + "/" + (_shMonth < 10 ? "0" + _shMonth : _shMonth.ToString());
        }
        /// <summary>
        /// بازگشت سال شمسی از تاریخ استاندارد شمی
        /// </summary>
        /// <param name="date">تاریخ شمسی</param>
        /// <returns></returns>
        public static int GetYar(string date)
        {
            // Null or empty gives 0. Non-numeric text in the first four characters throws
            // FormatException.
            return string.IsNullOrEmpty(date) ? 0 : Convert.ToInt32(Tools_D_A.GetSubString(date, 0, 4));
        }
        /// <summary>
        /// بازگشت سال شمسی از تاریخ استاندارد شمی
        /// </summary>
        /// <param name="Date">تاریخ شمسی</param>
        /// <returns></returns>
        public static int GetYearString(string Date)
        {
            return GetYar(Date);
        }
        /// <summary>
        /// بازگرداندن متن سال شمسی
        /// </summary>
        /// <param name="yearNumber"></param>
        /// <returns></returns>
        public static string getYearText(int yearNumber)
        {
            return ArrYearText[yearNumber - 1];
        }
        /// <summary>
        /// بازگرداندن نام سال شمسی
        /// </summary>
        /// <param name="Year"></param>
        /// <returns></returns>
        public static string GetYearName(int Year)
        {
            string yearText = "";
            // Only 1344, 1345 and 1346 produce text. Any other year returns an empty string.
            switch (Year)
            {
                case 1344:
                    yearText += "سیصد و ";
                    yearText += getYearText(1);
                    return yearText;
                case 1345:
                    yearText += "سیصد و ";
                    yearText += getYearText(1);
                    return yearText;
                case 1346:
                    yearText += "سیصد و ";
                    yearText += getYearText(2);
                    return yearText;
                default:
                    break;
            }
            return yearText;
        }
        private static string FlipDateParts(string date, int format)
        {
            // Reverses the order of the first three slash-separated parts: "1402/03/07" becomes
            // "07/03/1402". Fewer than three parts throw.
            var parts = date.Split('/');
            return $"{parts[2]}/{parts[1]}/{parts[0]}";
        }
        /// <summary>
        /// بررسی اینکه ماه شمسی 31 روزه هست یا خیر
        /// </summary>
        /// <param name="mahNumber"></param>
        /// <returns></returns>
        public static bool isMah31Roozeh(int mahNumber)
        {
            for (int i = 1; i <= 6; i++)
            {
                if (mahNumber == i)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// سال کبیسه شمسی
        /// </summary>
        /// <param name="year">سال</param>
        /// <returns></returns>
        public static bool IsLeapYear(int year)
        {
            // && binds tighter than ||, so this is three alternatives, and the year >= 0 guard
            // applies only to the first. In C# the % of a negative number is negative or zero, so
            // (year - 1403) % 4 is zero only for exact multiples of 4 away from 1403. Example:
            // 1403 gives 0 % 4 == 0, 1441 % 128 == 33 and 1445 % 128 == 37, so the result is true.
            return year >= 0 && (year + 2346) % 128 == 0 || (year - 1403) % 4 == 0 && (year + 38) % 128 != 0 && (year + 42) % 128 != 0 || (year + 84) % 128 == 0;
        }
        /// <summary>
        /// سال کبیسه میلادی
        /// </summary>
        /// <param name="year">سال</param>
        /// <returns></returns>
        public static bool IsLeapYearMiladi(int year)
        {
            // Gregorian rule: 1900 is not a leap year, 2000 is.
            return year % 4 == 0 && year % 100 != 0 || year % 400 == 0;
        }
        /// <summary>
        /// تعویض تاریخ سال در تاریخ مربوطه
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="newYear"></param>
        /// <returns></returns>
        public static string ReplaceYear(string Date, int newYear)
        {
            // Keeps everything from index 4 on, so newYear needs four digits to keep the
            // positions: ("1402/03/07", 1403) gives "1403/03/07".
            string _date = $"{newYear}{Date.Substring(4)}";
            return _date;
        }
        #region ماه
        /// <summary>
        /// بازگشت ماه شمسی از تاریخ استاندارد شمی
        /// </summary>
        /// <param name="Date">تاریخ شمسی</param>
        /// <returns></returns>
        public static int GetMonthString(string Date)
        {
            return GetMonth(Date);
        }
        /// <summary>
        /// بازگشت ماه شمسی از تاریخ استاندارد شمی
        /// </summary>
        /// <param name="date">تاریخ شمسی</param>
        /// <returns></returns>
        public static byte GetMonth(string date)
        {
            // Null or empty gives 0. Values above 255 or non-digits make Convert.ToByte throw.
            return string.IsNullOrEmpty(date) ? (byte)0 : Convert.ToByte(Tools_D_A.GetSubString(date, 5, 2));
        }
        /// <summary>
        /// بازگشت لیست ماه های شمسی
        /// </summary>
        /// <returns></returns>
        public static List<string> getListMonth()
        {
            var l_listMonth = new List<string>();
            l_listMonth.Add("فروردین");
            l_listMonth.Add("اردیبهشت");
            l_listMonth.Add("خرداد");
            l_listMonth.Add("تیر");
            l_listMonth.Add("مرداد");
            l_listMonth.Add("شهریور");
            l_listMonth.Add("مهر");
            l_listMonth.Add("آبان");
            l_listMonth.Add("آذر");
            l_listMonth.Add("دی");
            l_listMonth.Add("بهمن");
            l_listMonth.Add("اسفند");
            return l_listMonth;
        }
        /// <summary>
        /// بازگشت ماه های شمسی
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, string> getDicMonth()
        {
            // Keys 1 to 12 match the numbers returned by GetMonth.
            var l_listMonth = new Dictionary<int, string>();
            l_listMonth.Add(1, "فروردین");
            l_listMonth.Add(2, "اردیبهشت");
            l_listMonth.Add(3, "خرداد");
            l_listMonth.Add(4, "تیر");
            l_listMonth.Add(5, "مرداد");
            l_listMonth.Add(6, "شهریور");
            l_listMonth.Add(7, "مهر");
            l_listMonth.Add(8, "آبان");
            l_listMonth.Add(9, "آذر");
            l_listMonth.Add(10, "دی");
            l_listMonth.Add(11, "بهمن");
            l_listMonth.Add(12, "اسفند");
            return l_listMonth;
        }
        /// <summary>
        /// بازگشت نام ماه شمسی
        /// </summary>
        /// <param name="monthNumber"></param>
        /// <param name="WithM"></param>
        /// <returns></returns>
        public static string getMonthName(int monthNumber, bool WithM = true)
        {
            string _monthName = "";
            // WithM appends "ه". Numbers outside 1 to 12 give an empty string.
            switch (monthNumber)
            {
                case 1:
                    _monthName = "فروردین";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 2:
                    _monthName = "اردیبهشت";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 3:
                    _monthName = "خرداد";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 4:
                    _monthName = "تیر";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 5:
                    _monthName = "مرداد";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 6:
                    _monthName = "شهریور";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 7:
                    _monthName = "مهر";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 8:
                    _monthName = "آبان";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 9:
                    _monthName = "آذر";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 10:
                    _monthName = "دی";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 11:
                    _monthName = "بهمن";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                case 12:
                    _monthName = "اسفند";
                    if (WithM)
                        return _monthName + "ه";
                    return _monthName;
                default:
                    break;
            }
            return _monthName;
        }
        /// <summary>
        /// بازگشت نام ماه شمسی
        /// </summary>
        /// <param name="Mont"></param>
        /// <returns></returns>
        public static string GetMontName(int Mont)
        {
            return clsUtDateTime.getMonthName(Mont, false);
        }
        /// <summary>
        /// اضافه کردن ماه به تاریخ
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="StrDate"></param>
        /// <param name="countMonth"></param>
        /// <returns></returns>
        public static string AddMonth(EnCalendarType CalendarType, string StrDate, int countMonth = 1)
        {
            int currMonth = GetMonth(StrDate);
            int nextMonth = AddMonth(currMonth, countMonth);
            // The month digits at positions 5-6 are swapped for the wrapped month, and the string
            // goes through GetDateTime and is rendered as yyyy/MM/dd.
            var Date = Tools_D_A.Replace(StrDate, "/", Tools_D_A.GetSubString(StrDate, 5, 2), Tools_D_A.FormatNumber(nextMonth));

            return AssistantTax.clsUtDateTime.GetDateTime(Date).ToString("yyyy/MM/dd");
        }
        /// <summary>
        /// اضافه کردن ماه به شماره ماه
        /// </summary>
        /// <param name="CurrentMonth"></param>
        /// <param name="countMonth"></param>
        /// <returns></returns>
        public static int AddMonth(int CurrentMonth, int countMonth)
        {
            // Only one wrap is applied and the year never changes: 11 + 3 gives 2, while 5 + 20
            // gives 13.
            return CurrentMonth + countMonth > 12 ? CurrentMonth + countMonth - 12 : CurrentMonth + countMonth;
        }
        /// <summary>
        /// آیا ماهی که 31 روزه است
        /// </summary>
        /// <param name="M"></param>
        /// <returns></returns>
        public static bool GetMiladiMonth31Day(int M)
        {
            // Below 8, odd months are 31 days long; from 8 on, even months are (~M & 1 is 1 for
            // even M). So 1, 3, 5, 7, 8, 10 and 12 return true, and 2 returns false like the
            // 30-day months.
            return (M < 8? M & 1 : ~M & 1) != 0;
        }
        /// <summary>
        /// آیا ماهی که 31 روزه است
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        private static bool IsShamsiMonth31Days(int month)
        {
            return (month <= 6);
        }
        /// <summary>
        /// بازگشت روز و ماه شمسی
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static string GetMonthDay(string Date)
        {
            // Five characters from index 5: "1402/03/07" gives "03/07".
            return Tools_D_A.GetSubString(Date, 5, 5);
        }
        /// <summary>
        /// بررسی 31 روزه بودن ماه
        /// </summary>
        /// <param name="calendarType"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        private static bool IsMonth31Days(EnCalendarType calendarType, int year, int month)
        {
            if (calendarType == EnCalendarType.Miladi)
                return GetMiladiMonth31Day(month);
            else
                return IsShamsiMonth31Days(month);
        }
        /// <summary>
        /// بررسی درست بودن روز در ماه
        /// </summary>
        /// <param name="calendarType"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        private static bool IsValidDay(EnCalendarType calendarType, int year, int month, int day)
        {
            // The month upper bound is not checked here. isCorrectDate rejects months above 12
            // before calling this.
            return month >= 1 && day >= 1 && day <= (IsMonth31Days(calendarType, year, month) ? 31 : 30);
        }
        /// <summary>
        /// بازگشت بیشترین تعداد در ماه
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static int GetMaxDayInMonth(string date)
        {
            return GetMaxDayInMonth(GetMonth(date), GetYar(date));
        }
        /// <summary>
        /// بازگشت بیشترین تعداد در ماه
        /// </summary>
        /// <param name="Month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static int GetMaxDayInMonth(int Month, int year)
        {
            // A non-positive month or year gives 0. Otherwise the method probes whether day 31
            // passes isCorrectDate as a Shamsi date, so months 1-6 give 31 and all others give 30.
            if (Month <= 0 || year <= 0)
                return 0;
            if (!clsUtDateTime.isCorrectDate(EnCalendarType.Shamsi, (Tools_D_A.FormatNumber(year, 4) + "/" + Tools_D_A.FormatNumber(Month, 2) + "/" + Tools_D_A.FormatNumber(31)).ToString()))
                return 30;
            else
                return 31;
        }
        #endregion
        /// <summary>
        /// تعداد ماه در این بازه
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        public static int GetDifferenceMonth(EnCalendarType CalendarType, string date1, string date2)
        {
            // Integer division by 30: 59 days give 1 and 60 give 2. The result is never negative
            // because GetDifferenceDays is absolute.
            return GetDifferenceDays(CalendarType, date1, date2) / 30;
        }
        /// <summary>
        /// اضافه کردن روز به تاریخ
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="StrDate"></param>
        /// <param name="countDay"></param>
        /// <param name="withDefault"></param>
        /// <returns></returns>
        public static string AddDay(EnCalendarType CalendarType, string StrDate, int countDay = 1, bool withDefault = false)
        {
            int currDay = GetDay(StrDate);

            // GetDay runs before this check, so a malformed date throws even when countDay is zero
            // or negative. A non-positive count otherwise returns the input unchanged.
            if (countDay <= 0)
                return StrDate;
            // The day digits become currDay + countDay with no carry into the month, e.g. 28 + 5
            // writes 33, before GetDateTime reads the string.
            var Date = Tools_D_A.Replace(StrDate, "/", Tools_D_A.GetSubString(StrDate, 8, 2), Tools_D_A.FormatNumber(currDay + countDay));
            // withDefault ignores the input and always returns 2019/01/01.
            if (withDefault)
                return new DateTime(2019, 01, 01).ToString("yyyy/MM/dd");
            else
                return AssistantTax.clsUtDateTime.GetDateTime(Date).ToString("yyyy/MM/dd");
        }
        /// <summary>
        /// بازگشت روز شمسی از تاریخ استاندارد شمی
        /// </summary>
        /// <param name="Date">تاریخ شمسی</param>
        /// <returns></returns>
        public static int GetDayString(string Date)
        {
            return GetDay(Date);
        }
        /// <summary>
        /// بازگشت روز شمسی از تاریخ استاندارد شمی
        /// </summary>
        /// <param name="date">تاریخ شمسی</param>
        /// <returns></returns>
        public static byte GetDay(string date)
        {
            // Unlike GetYar and GetMonth, there is no null or empty guard here.
            return Convert.ToByte(Tools_D_A.GetSubString(date, 8, 2));
        }
        /// <summary>
        /// داده نام روز پارسی
        /// </summary>
        /// <param name="Day"></param>
        /// <returns></returns>
        public static string GetDayName(int Day)
        {
            // Day is one-based.
            return ArrDayText[Day - 1];
        }
        private static bool IsNotZeroOrOne(int value)
        {
            return value != 0 && value != 1;
        }
        #region روز
        /// <summary>
        /// شماره روز هفته
        /// برای شنبه یک
        /// عدد 7 برای جمعه
        /// </summary>
        /// <param name="dt">تاریخ</param>
        /// <returns>عدد روز هفته</returns>
        public static int DOW(DateTime dt)
        {
            return WeekDay(dt.DayOfWeek);
        }
        /// <summary>
        /// بازگشت شماره روز هفته
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static int Dow(string Date)
        {
            // An invalid Shamsi date gives 0, outside the 1-7 range of valid days.
            if (!clsUtDateTime.isCorrectDate(EnCalendarType.Shamsi, Date))
                return 0;
            return DOW(clsUtDateTime.ShamsiToMiladi(Date));
        }
        /// <summary>
        /// بازگشت نام روز هفته
        /// </summary>
        /// <param name="NumberDay"></param>
        /// <returns></returns>
        public static string GetNameWeekDay(int NumberDay)
        {
            return WeekMap[NumberDay];
        }
        /// <summary>
        /// بازگشت نام روز هفته
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string weekDay(DateTime date)
        {
            // This overload uses the raw enum value, Sunday = 0 to Saturday = 6, not the Saturday
            // = 1 numbering of WeekDay. Keys looked up in WeekMap must follow this numbering.
            return GetNameWeekDay((int)date.DayOfWeek);
        }
        /// <summary>
        /// بازگشت نام روز هفته
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static string weekDay(string Date)
        {
            if (!clsUtDateTime.isCorrectDate(EnCalendarType.Shamsi, Date))
                return "";
            DateTime _date = ShamsiToMiladi(Date);
            return weekDay(_date);
        }
        /// <summary>
        /// بازگشت شماره روز هفته
        /// شنبه = 1
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static int WeekDay(DateTime date)
        {
            return WeekDay(date.DayOfWeek);
        }
        /// <summary>
        /// بازگشت شماره روز هفته
        /// </summary>
        /// <param name="EDayOfWeek"></param>
        /// <returns></returns>
        public static int WeekDay(DayOfWeek EDayOfWeek)
        {
            // Maps the week so that it starts on Saturday (1) and ends on Friday (7). The trailing
            // 0 is reached only for values outside the DayOfWeek enum.
            switch (EDayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return 2;
                case DayOfWeek.Monday:
                    return 3;
                case DayOfWeek.Tuesday:
                    return 4;
                case DayOfWeek.Wednesday:
                    return 5;
                case DayOfWeek.Thursday:
                    return 6;
                case DayOfWeek.Friday:
                    return 7;
                case DayOfWeek.Saturday:
                    return 1;
            }
            return 0;
        }
        /// <summary>
        /// بازگشت فارسی روزهای هفته
        /// </summary>
        /// <returns></returns>
        public static Dictionary<DayOfWeek, string> GetPersianWeekDay()
        {
            // A new dictionary on every call, so callers may change it without affecting others.
            Dictionary<DayOfWeek, string> Dic = new Dictionary<DayOfWeek, string>();
            Dic.Add(DayOfWeek.Monday, "دوشنبه");
            Dic.Add(DayOfWeek.Tuesday, "سه شنبه");
            Dic.Add(DayOfWeek.Wednesday, "چهارشنبه");
            Dic.Add(DayOfWeek.Thursday, "پنجشنبه");
            Dic.Add(DayOfWeek.Friday, "جمعه");
            Dic.Add(DayOfWeek.Saturday, "شنبه");
            Dic.Add(DayOfWeek.Sunday, "یکشنبه");
            return Dic;
        }
        #endregion
        #region هفته
        /// <summary>
        /// بازگشت تاریخ اول و آخر هفته
        /// از تاریخ ارال هفته شروع می شود
        /// </summary>
        /// <param name="FirstDate"></param>
        /// <param name="LastDate"></param>
        /// <param name="CalendarType"></param>
        /// <param name="Date"></param>
        public static void GetFirstLastDateOfWeekDay(out string FirstDate, out string LastDate, EnCalendarType CalendarType, string Date)
        {
            if (!clsUtDateTime.isCorrectDate(CalendarType, Date))
            {
                FirstDate = "";
                LastDate = "";
                return;
            }

            DateTime _date = (CalendarType == EnCalendarType.Miladi) ? MiladiToDateDime(Date) : ShamsiToMiladi(Date);
            int weekDay = WeekDay(_date);

            // WeekDay numbers the week from Saturday = 1 to Friday = 7, so AddDays(1 - weekDay)
            // reaches Saturday and AddDays(7 - weekDay) reaches Friday. For a Wednesday (5) the
            // offsets are -4 and +2.
            FirstDate = GetCorrectedDate(GetPersianDate(CalendarType, _date.AddDays(1 - weekDay)));
            LastDate = GetCorrectedDate(GetPersianDate(CalendarType, _date.AddDays(7 - weekDay)));
        }
        #endregion
        /// <summary>
        /// بازگشت تاریخ و زمان جاری
        /// </summary>
        /// <returns></returns>
        public static DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// تبدیل استاندارد روز و ماه بدون سال به تاریخ استاندارد با سال فعال
        /// </summary>
        /// <param name="date">روز و ماه</param>
        /// <returns></returns>
        public static DateTime GetDateTime(string date)
        {
            // The current Gregorian year and "/" are prefixed to the argument. The string returned
            // by correctDate is parsed with the invariant culture.
            return DateTime.Parse(clsUtDateTime.correctDate(EnCalendarType.Shamsi, DateTime.Now.Year.ToString() + "/" + date), CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// بازگشت تاریخ شمسی از تاریخ داده شده
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="CurrDate"></param>
        /// <returns></returns>
        public static string GetPersianDate(EnCalendarType CalendarType, DateTime CurrDate)
        {
            if (CalendarType == EnCalendarType.Miladi)
                return CurrDate.ToString("yyyy/MM/dd");
            PersianCalendar pc = new PersianCalendar();
            // Shamsi parts are not zero-padded, e.g. "1402/3/7". Callers pass the result through
            // GetCorrectedDate when they need fixed positions.
            return Tools_D_A.Replace($"{pc.GetYear(CurrDate)}/{pc.GetMonth(CurrDate)}/{pc.GetDayOfMonth(CurrDate)}", "/", "/", "/");
        }
        /// <summary>
        /// بازگشت تاریخ جاری شمسی
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <returns></returns>
        public static string GetCurrPersianDate(EnCalendarType CalendarType)
        {
            return GetPersianDate(CalendarType, DateTime.Now);
        }
        public static string GetCorrectedDate(string date)
        {
            // Pads one-character month and day parts: "1402/3/7" becomes "1402/03/07". Null, empty
            // and strings without a slash come back unchanged. A string with exactly two parts
            // throws on Arr[2].
            string newDate = date;
            if (!string.IsNullOrEmpty(date))
            {
                var Arr = date.Split('/');
                if (Arr.Length <= 1)
                    return date;
                if (Arr[1].Length <= 1)
                    Arr[1] = Convert.ToInt32(Arr[1]).ToString("#00");
                if (Arr[2].Length <= 1)
                    Arr[2] = Convert.ToInt32(Arr[2]).ToString("#00");
                newDate = $"{Arr[0]}/{Arr[1]}/{Arr[2]}";
            }
            return newDate;
        }
        /// <summary>
        /// بازگشت تاریخ شمسی الفبایی
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <returns></returns>
        public static string GetCurrPersianAlphaDate(EnCalendarType CalendarType)
        {
            return GetYar(GetCorrectedDate(GetPersianDate(CalendarType, DateTime.Now))).ToString() + " , " + getMonthName(GetMonth(GetCorrectedDate(GetPersianDate(CalendarType, DateTime.Now))), false) + " , " + Tools_D_A.FormatNumber(GetDay(GetCorrectedDate(GetPersianDate(CalendarType, DateTime.Now))));
        }
        /// <summary>
        /// تبدیل به استاندارد تاریخ شمسی
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="st"></param>
        /// <returns></returns>
        public static string correctDate(EnCalendarType CalendarType, string st)
        {
            //اگر رشته نال و یا خالی بود
            if (string.IsNullOrEmpty(st))
                throw new Exception($"مقدار فیلد { st } نا مشخص می باشد");
            //تاریخ شروع NULL
            string _result = Tools_D_A.GetInt(1).ToString();
            //تمیز کاری
            string tmp = "";

            for (int i = 0; i < st.Length; i++)
            {
                if (Tools_D_A.IsAlphaOrDigit(Tools_D_A.GetChar(st, i)))
                    tmp = tmp + Tools_D_A.GetChar(st, i);
                if (Tools_D_A.IsLatineOrDigit(ConvertString.pjskgkbv93(CalendarType, tmp)))
                    _result = ConvertString.pjskgkbv93(CalendarType, tmp);

            }
            _result = _result.Replace(" ", "");

            // A cleaned input that is a correct date is returned; anything else gives today's date.
            if (clsUtDateTime.isCorrectDate(CalendarType, _result))
                return ConvertString.pjskgkbv93(CalendarType, _result);



            return Tools_D_A.FormatNumber(GetYar(GetCorrectedDate(clsUtDateTime.GetPersianDate(CalendarType, DateTime.Now))), 4) + "/" + Tools_D_A.FormatNumber(GetMonth(GetCorrectedDate(clsUtDateTime.GetPersianDate(CalendarType, DateTime.Now))), 2) + "/" + Tools_D_A.FormatNumber(GetDay(GetCorrectedDate(clsUtDateTime.GetPersianDate(CalendarType, DateTime.Now)))) + "";
        }
        /// <summary>
        /// تبدیل تاریخ شمسی به میلادی
        /// </summary>
        /// <param name="StrDate">تاریخ شمسی</param>
        /// <param name="strTime">زمان</param>
        /// <returns></returns>
        public static DateTime ShamsiToMiladi(string StrDate, string strTime = "")
        {
            // With no time given, each call appends the current clock time, so the result is not
            // midnight of the given date.
            string _shrtTime = " " + (string.IsNullOrEmpty(strTime) ? (DateTime.Now).ToString("HH:mm:ss") : strTime);

            // An invalid Shamsi date yields the current local time instead of an exception.
            // Callers cannot tell the two cases apart.
            return isCorrectDate(EnCalendarType.Shamsi, StrDate) ?
                DateTime.Parse($"" + $"{StrDate}{_shrtTime}", CultureInfo.CreateSpecificCulture(ConvertString.vhat5cimxc("DNNT", "fa-IR")), DateTimeStyles.AdjustToUniversal)
                : DateTime.Now;
        }
        /// <summary>
        /// تبدیل تاریخ شمسی به میلادی
        /// </summary>
        /// <param name="StrDate">تاریخ شمسی</param>
        /// <param name="Time">زمان</param>
        /// <returns></returns>
        public static DateTime ShamsiToMiladi(string StrDate, TimeSpan Time)
        {
            // The "hh\:mm" format keeps only hours and minutes of the day part: 1.02:30:15 becomes
            // "02:30".
            return ShamsiToMiladi(StrDate, Time.ToString(@"hh\:mm"));
        }

        /// <summary>
        /// تبدیل رشته تاریخ میلادی به تاریخ
        /// </summary>
        /// <param name="StrDate"></param>
        /// <returns></returns>
        public static DateTime MiladiToDateDime(string StrDate)
        {
            // With AdjustToUniversal, a string carrying an offset is converted to UTC.
            return DateTime.Parse(StrDate, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        }

        /// <summary>
        /// ایجاد تاریخ استاندارد شمسی از سال و ماه و روز وارد شده
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="Year"></param>
        /// <param name="Montn"></param>
        /// <param name="Day"></param>
        /// <returns></returns>
        public static string createDate(EnCalendarType CalendarType, int Year, int Montn, int Day)
        {
            return Tools_D_A.FormatNumber(Year, 4) + "/" + Tools_D_A.FormatNumber(Montn, 2) + "/" + Tools_D_A.FormatNumber(Day, 2);
        }

        /// <summary>
        /// بازگشت متن ویژه تاریخ شمسی با حروف الفبا
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="S"></param>
        /// <returns></returns>
        public static string TarikhBeHoroof(EnCalendarType CalendarType, string S)
        {
            // isCorrectDate runs first and rejects null, so the later checks see a non-null
            // string. The trimmed length must be exactly 10.
            if (!clsUtDateTime.isCorrectDate(CalendarType, S) || string.IsNullOrEmpty(S) || Tools_D_A.GetTrimEnd(S, "").Length != 10)
                return "";
            string[] Month = new string[]
            {
                "فروردين",
                "ارديبهشت",
                "خرداد",
                "تير",
                "مرداد",
                "شهريور",
                "مهر",
                "آبان",
                "آذر",
                "دى",
                "بهمن",
                "اسفند"
            };
            // The month is turned into a zero-based index into Month; the day stays one-based for
            // DaysName.
            int Year = Convert.ToInt32(Tools_D_A.GetSubString(S, 0, 4)),
                Mont = Convert.ToInt32(Tools_D_A.GetSubString(S, 5, 2)) - 1,
                Day = Convert.ToInt32(Tools_D_A.GetSubString(S, 8, 2));
            string[] DaysName = new string[]
            {
                "اول ",
                "دوم ",
                "سوم ",
                "چهارم ",
                "پنجم ",
                "ششم ",
                "هفتم ",
                "هشتم ",
                "نهم ",
                "دهم ",
                "یازدهم ",
                "دوازدهم ",
                "سيزدهم ",
                "چهاردهم",
                "پانزدهم ",
                "شانزدهم ",
                "هفدهم ",
                "هجدهم  ",
                "نوزدهم",
                "بیستم",
                "بیست و یکم",
                "بیست و دوم",
                "بیست و سوم",
                "بیست و چهارم",
                "بیست و پنجم",
                "بیست و ششم",
                "بیست و هفتم",
                "بیست و هشتم",
                "بیست و نهم",
                "سی ام",
                "سی و یکم" };
            // GetYearName is empty for years outside 1344-1346, so the year parts of the text are
            // blank for other years.
            return DaysName[Day - 1] + " " + Month[Mont] + " -" + GetYearName(Year) + " هجری " + GetYearName(Year) + "خورشیدی";
        }
        /// <summary>
        /// بازگشت تعداد روز بین دو تاریخ
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="_dd_1"></param>
        /// <param name="_dd_2"></param>
        /// <returns></returns>
        public static int ted_ruuz(EnCalendarType CalendarType, string _dd_1, string _dd_2)
        {
            // The long day count is narrowed to int.
            return (int)ted_ruuz_Long(CalendarType, _dd_1, _dd_2);
        }
        /// <summary>
        /// بازگشت تعداد روز بین دو تاریخ
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="_dd_1"></param>
        /// <param name="_dd_2"></param>
        /// <returns></returns>
        public static long ted_ruuz_Long(EnCalendarType CalendarType, string _dd_1, string _dd_2)
        {
            // Signed result, date2 minus date1, negative when _dd_2 is earlier. The cast truncates
            // toward zero, so 1.9 days gives 1.
            if (CalendarType == EnCalendarType.Miladi)
                return (long)((MiladiToDateDime(_dd_2) - MiladiToDateDime(_dd_1)).TotalDays);

            return (long)((ShamsiToMiladi(_dd_2) - ShamsiToMiladi(_dd_1)).TotalDays);
        }
        public static int GetDifferenceDays(EnCalendarType CalendarType, string date1, string date2, bool WithDay = false)
        {
            if (CalendarType == EnCalendarType.Miladi)
                return Math.Abs((MiladiToDateDime(date1) - MiladiToDateDime(date2)).Days) + (WithDay ? 1 : 0);

            // Absolute whole days, so argument order does not matter. WithDay counts both ends, so
            // the same date twice gives 1.
            return Math.Abs((ShamsiToMiladi(date1) - ShamsiToMiladi(date2)).Days) + (WithDay ? 1 : 0);
        }
        /// <summary>
        /// بازگشت تاریخ و زمان سرور بانک اطلاعاتی
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string pjts(string dt)
        {
            // Returns today's Shamsi date through clsDBDateTime.pjts.
            return clsDBDateTime.pjts(EnCalendarType.Shamsi);
        }
        /// <summary>
        /// بازگشت در دوست بون تاریخ برگشتی
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="StrDate"></param>
        /// <returns></returns>
        public static string checkDate(EnCalendarType CalendarType, string StrDate)
        {
            // Empty input, or input that makes Tools_D_A.Convert throw, gives 1400/01/01.
            // Otherwise the input is returned unchanged.
            string _checkDate = "1400/01/01";

            if (string.IsNullOrEmpty(StrDate))
                return _checkDate;
            try
            {
                Tools_D_A.Convert(StrDate, 2);
            }
            catch
            {
                return _checkDate;
            }
            return StrDate;
        }
        /// <summary>
        /// بازگشت صحت بودن تاریخ خواسته شده
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static bool isCorrectDate(EnCalendarType CalendarType, string Date)
        {
            if (string.IsNullOrEmpty(Date))
                return false;

            // The string is normalized through ConvertString before the length and slash checks,
            // so those checks apply to the converted text.
            Date = ConvertString.pjskgkbv93(CalendarType, Date);

            //اگر تاریخ دارای 10 کاکتر نباشد و یا فرمت اشتباه بورد غالط است
            if ((Date.Length != 10) || !Tools_D_A.isSlash(Tools_D_A.GetSubString(Date, 4, 1)) ||
                !Tools_D_A.isSlash(Tools_D_A.GetSubString(Date, 7, 1)))
            {
                return false;
            }

            // Every position except the two slashes must be a digit before the parts are
            // converted. This keeps Convert.ToInt32 and Convert.ToByte from seeing separators.
            for (int _count = 0; _count < 10; _count++)
                if ((_count != 4) && (_count != 7) && !char.IsDigit(Date[_count]))
                    return false;

            #region متغیر سال و مال و روز
            int _year = GetYar(Date);
            byte _month = GetMonth(Date);
            byte _day = GetDay(Date);
            #endregion

            // Month 0 is caught later by IsValidDay's month >= 1 check. Day 30 of month 12 passes
            // only when IsLeapYear(_year) is true, e.g. 1403/12/30. Miladi dates skip this rule.
            if (_month > 12)
                return false;
            else if (CalendarType == EnCalendarType.Shamsi && !clsUtDateTime.IsLeapYear(_year) && (_day == 30) && (_month == 12))
                return false;

            // For Miladi, 31-day months follow GetMiladiMonth31Day. All other months are capped at
            // 30.
            return (CalendarType == EnCalendarType.Miladi) ? IsValidDay(EnCalendarType.Miladi, _year, _month, _day) : IsValidDay(EnCalendarType.Shamsi, _year, _month, _day);
        }

        /// <summary>
        /// برگرداندن روز داده شده
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static string ReverseDate(string txt)
        {
            // Reverses characters, not parts: "1402/03/07" becomes "70/30/2041". Null or empty
            // gives "".
            StringBuilder stb = new StringBuilder();
            if (!string.IsNullOrEmpty(txt))
            {
                for (int i = txt.Length - 1; i >= 0; i--)
                    stb.Append(txt[i]);
            }
            return stb.ToString();
        }
        /// <summary>
        /// بازگشت تاریخ میلادی در قالب رشته
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDateMiladiString(DateTime d)
        {
            StringBuilder strDebugbuilder = new StringBuilder();
            string dateText = null;
            // Debug.WriteLine is compiled only in builds that define DEBUG. The result has no zero
            // padding: 2023-03-07 gives "2023/3/7".
            strDebugbuilder.AppendLine(new StackTrace(true).GetFrame(0).GetMethod().Name);
            Debug.WriteLine(strDebugbuilder.ToString());
            Debug.Indent();
            Debug.WriteLine(strDebugbuilder.ToString());
            {
                dateText = $"{ d.Year.ToString() }/{ d.Month.ToString() }/{ d.Day.ToString() }";

                Debug.Unindent();
            }
            return dateText;
        }
        /// <summary>
        /// بازگشت آخرین تاریخ ماه بی گفته
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        /// <returns></returns>
        public static string GetLastDateOfMonth(int Year, int Month)
        {
            // The day count follows the Shamsi rule of GetMaxDayInMonth and is 0 when the month or
            // year is not positive.
            int _day = GetMaxDayInMonth(Month, Year);
            return Tools_D_A.FormatNumber(Year, 4) + "/" + Tools_D_A.FormatNumber(Month) + "/" + Tools_D_A.FormatNumber(_day);
        }
        /// <summary>
        /// بازگشت آولین تاریخ ماه بی گفته
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        /// <returns></returns>
        public static string GetFirstDateOfMonth(int Year, int Month)
        {
            return Tools_D_A.FormatNumber(Year, 4) + "/" + Tools_D_A.FormatNumber(Month) + "/01";
        }
        /// <summary>
        /// بازگشت اولین و آخرین تاریخ از ماه فعلی
        /// </summary>
        /// <param name="FirstDate"></param>
        /// <param name="LastDate"></param>
        /// <param name="CalendarType"></param>
        /// <param name="Date"></param>
        public static void GetFirstLastDateOfMonth(out string FirstDate, out string LastDate, EnCalendarType CalendarType, string Date)
        {
            int Year;
            int Month;

            // Always validated as Shamsi, whatever CalendarType is.
            if (!clsUtDateTime.isCorrectDate(EnCalendarType.Shamsi, Date))
            {
                FirstDate = "";
                LastDate = "";
                return;
            }
            else
            {
                Year = clsUtDateTime.GetYar(Date);
                Month = clsUtDateTime.GetMonth(Date);

                FirstDate = GetFirstDateOfMonth(Year, Month);
                LastDate = GetLastDateOfMonth(Year, Month);
            }

        }
        /// <summary>
        /// بازگشت ساعت پارسی
        /// </summary>
        /// <returns></returns>
        public static string GetCurrPersianTime()
        {
            return GetCurrPersianTime(DateTime.Now);
        }
        /// <summary>
        /// بازگشت ساعت پارسی از تاریخی که داده می شود
        /// </summary>
        /// <param name="thisDate"></param>
        /// <returns></returns>
        public static string GetCurrPersianTime(DateTime thisDate)
        {
            // ":" in a custom format is the current culture's time separator. HH is the 24-hour
            // clock.
            return thisDate.ToString("HH:mm");
        }
        /// <summary>
        /// تعمیر ساعت داده شده
        /// </summary>
        /// <param name="Time"></param>
        /// <param name="ShowMiliSecond"></param>
        /// <param name="ShowSecond"></param>
        /// <returns></returns>
        public static string GetCorrectedTime(string Time, bool ShowMiliSecond, bool ShowSecond = true)
        {
            string newTime = Time;
            if (!string.IsNullOrEmpty(Time))
            {
                var parts = Time.Split(':');
                bool IsAMPM = false;
                // AM/PM is detected only at the end of the third part with a leading space, e.g.
                // "9:05:07 PM".
                if (parts.Length > 2 && !string.IsNullOrEmpty(parts[2]))
                    IsAMPM = parts[2].EndsWith(" PM") || parts[2].EndsWith(" AM") || parts[2].EndsWith(" pm") || parts[2].EndsWith(" am");

                // Strings with fewer than three parts, such as "9:05", are returned unchanged.
                if (parts.Length <= 2)
                {
                    return Time;
                }

                // Pads one-character parts: "9:5:7" becomes "09:05:07". A third part with an AM/PM
                // suffix, such as "7 PM", is longer than one character and stays as it is.
                if (parts[0].Length <= 1)
                    parts[0] = Convert.ToInt32(parts[0]).ToString("#00");
                if (parts[1].Length <= 1)
                    parts[1] = Convert.ToInt32(parts[1]).ToString("#00");
                if (parts[2].Length <= 1)
                    parts[2] = Convert.ToInt32(parts[2]).ToString("#00");

                newTime = $"{parts[0]}:{parts[1]}:{parts[2]}";

                // Milliseconds need a fourth part; without one, parts[3] throws
                // IndexOutOfRangeException.
                if (ShowMiliSecond)
                    newTime += $":{parts[3]}";
                if (IsAMPM && ShowSecond)
                {
                    newTime += " " + parts[2].Substring(parts[2].Length - 2, 2);
                    newTime = clsUtDateTime.correctSaat(newTime, 8);
                }
                else
                    newTime = clsUtDateTime.correctSaat(newTime, 5);

                // Overrides the formatted result with hours and minutes only, keeping the AM/PM
                // suffix when present.
                if (!ShowSecond)
                {
                    newTime = $"{parts[0]}:{parts[1]}";
                    if (IsAMPM)
                        newTime += " " + parts[2].Substring(parts[2].Length - 2, 2);
                }
            }
            return newTime;
        }
        /// <summary>
        /// تصحیح ساعت دقیقه
        /// </summary>
        /// <param name="st"></param>
        /// <param name="LenSaat"></param>
        /// <returns></returns>
        public static string correctSaat(string st, int LenSaat)
        {
            // Null or empty input returns the marker "-4" instead of a time.
            if (string.IsNullOrEmpty(st))
                return "-4";
            var l_ListAlphaOrDigit = Tools_D_A.GetListString(st);
            // Elements 0, 2 and 4 of the list are read as hour, minute and second, so the list
            // must hold at least five entries. The output always has three two-digit parts.
            return Tools_D_A.FormatNumber(Convert.ToInt32(l_ListAlphaOrDigit[0]), 2)
                + ":" + Tools_D_A.FormatNumber(Convert.ToInt32(l_ListAlphaOrDigit[2]), 2)
                + ":" + Tools_D_A.FormatNumber(Convert.ToInt32(l_ListAlphaOrDigit[4]), 2);
        }
        /// <summary>
        /// تصحیح ساعت دقیقه
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string correctSaat(string num)
        {
            return correctSaat(num, 5);
        }
        /// <summary>
        /// بازگشت تفاوت زمان
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="Time1"></param>
        /// <param name="Time2"></param>
        /// <returns></returns>
        public static double GetDifferenceTime(EnCalendarType CalendarType, string Time1, string Time2)
        {
            if (string.IsNullOrEmpty(Time1) || string.IsNullOrEmpty(Time2))
                return 0;
            return Math.Abs((DateTime.Parse(Time1) - DateTime.Parse(Time2)).TotalSeconds);
        }
        /// <summary>
        /// بازگشت رقم ساعت
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static int GetHourString(string Date)
        {
            // Fixed positions in "HH:mm:ss.fff": hour at 0-1, minute at 3-4, second at 6-7 and
            // milliseconds at 9-11.
            return Convert.ToInt32(Tools_D_A.GetSubString(Date, 0, 2));
        }
        /// <summary>
        /// بازگشت دقیقه
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static int GetMinuteString(string Date)
        {
            return Convert.ToInt32(Tools_D_A.GetSubString(Date, 3, 2));
        }
        /// <summary>
        /// بازگشت ثانیه
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static int GetSecondString(string Date)
        {
            return Convert.ToInt32(Tools_D_A.GetSubString(Date, 6, 2));
        }
        /// <summary>
        /// بازگشت رقم میلی ثانیه
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public static int GetmillisecondString(string Date)
        {
            return Convert.ToInt32(Tools_D_A.GetSubString(Date, 9, 3));
        }
        /// <summary>
        /// تبدیل تاریخ و زمان به صورت unixtime
        /// بازگشت تاریخ شمی و زمان جاری
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="date"></param>
        /// <param name="CurrentDate"></param>
        /// <param name="CurrentTime"></param>
        /// <param name="WithAddDifference"></param>
        public static void convertUnixTimeTOPersian(EnCalendarType CalendarType, long date, out string CurrentDate, out string CurrentTime, bool WithAddDifference)
        {
            // The argument is milliseconds since 1970-01-01. WithAddDifference adds a fixed 3.5
            // hours, with no daylight-saving rule.
            DateTime _result = new DateTime(1970, 1, 1).AddMilliseconds(date);
            if (WithAddDifference)
                _result = _result.AddHours(3.5);

            CurrentTime = _result.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            CurrentDate = GetCorrectedDate(GetPersianDate(CalendarType, _result));
        }
        /// <summary>
        /// تبدیل تاریخ شمسی و زمان جاری به UnixTime
        /// </summary>
        /// <param name="CurrentDate"></param>
        /// <param name="CurrentTime"></param>
        /// <param name="WithAddDifference"></param>
        /// <returns></returns>
        public static long convertPersianTOUnixTime(string CurrentDate, string CurrentTime, bool WithAddDifference)
        {
            // An invalid date makes ShamsiToMiladi return the current time, so the result is then
            // the milliseconds of now.
            return (long)ShamsiToMiladi(CurrentDate, CurrentTime).AddDays(0).AddHours(WithAddDifference ? 3.5 : 0).Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }
        public static long ToUnixTimeMilliseconds(string DateFactor, DateTime? datetime)
        {
            // Adds a fixed 3 hours 30 minutes before measuring from 1970-01-01.
            return (long)ShamsiToMiladi(DateFactor, datetime).AddDays(0).AddHours(3).AddMinutes(30).Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }
        public static DateTime ShamsiToMiladi(string DateFactor, DateTime? datetime)
        {
            // The time of day comes from the clock, truncated to the minute by the "HH:mm" format.
            return ShamsiToMiladi(DateFactor, GetCurrPersianTime(DateTime.Now.AddSeconds(-DateTime.Now.Second)));
        }
        public static long ToUnixTimeMilliseconds(DateTime? datetime)
        {
            if (datetime.HasValue)
                return (long)datetime.Value.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            else
                return 0;

        }
        /// <summary>
        /// بازگشت unixTime مربوط به تاریخ داده شده
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static long ToUnixTimeDay(string date)
        {
            // ShamsiToMiladi appends the current clock time, so this is not the start of the day.
            // The fixed 3h30m offset is added on top.
            TimeSpan spa = ShamsiToMiladi(date).AddHours(3).AddMinutes(30).Subtract(new DateTime(1970, 1, 1));
            return (long)spa.TotalMilliseconds;
        }
        public static long ToUnixTimeDay(DateTime? datetime)
        {
            if (datetime.HasValue)
                return (long)datetime.Value.Subtract(new DateTime(1970, 1, 1)).TotalDays;
            else
                return 0;

        }
        /// <summary>
        /// بازگشت تاریخ پارسی از تاریخ داده شده
        /// </summary>
        /// <param name="CurrDate"></param>
        /// <returns></returns>
        public static string GetPersianDate(DateTime? CurrDate)
        {
            // CurrDate.Value throws InvalidOperationException when CurrDate is null.
            return GetPersianDate(EnCalendarType.Shamsi, CurrDate.Value);
        }
        /// <summary>
        /// تبدیل به تایم اسپن
        /// </summary>
        /// <param name="Mseage"></param>
        /// <param name="beforeTimeSpan"></param>
        /// <returns></returns>
        public static TimeSpan createTimeList(string Mseage, TimeSpan beforeTimeSpan)
        {
            // Elapsed time since Gregorian 1400-01-01, used as a monotonic-looking reference. The
            // value returned is meant to be passed back as beforeTimeSpan on the next call.
            var _currTimeSpan = (DateTime.Now - new DateTime(1400, 1, 1));
            string tickText = "";
            TimeSpan timeSpan = TimeSpan.FromTicks(0);
            if (_currTimeSpan.TotalSeconds > 0)
            {
                // The delta is measured against the reference from the previous call. Passing
                // TimeSpan.Zero makes the delta equal the whole elapsed time.
                timeSpan = (_currTimeSpan - beforeTimeSpan);
                tickText = "\nTic : " + timeSpan.Ticks;
            }

            // The log is reset when the delta is zero and the message contains one of two
            // keywords, or when the message equals one exact text.
            if ((timeSpan.Ticks == 0 && (Mseage.Contains("شروع") || Mseage.Contains("کوئری"))) ||
                (Mseage == "ثبت برگشت نو0اقص .")
            )
            {
                // Assigns a new list instead of clearing the old one. References handed out
                // earlier keep the old entries.
                TimeLineMan = new List<string>();

                if (_currTimeSpan.TotalSeconds > 0)
                    TimeLineMan.Add("مشکل فاصله زمانی\n" + Mseage + "\nTotalMilliseconds : " + _currTimeSpan.TotalMilliseconds + ("\nزمان قبل : " + beforeTimeSpan + "\n... ...") + tickText);
            }

            // An entry is added only for a positive delta. A beforeTimeSpan later than now adds
            // nothing and returns a negative span.
            if (timeSpan.Ticks > 0)
                TimeLineMan.Add(Mseage + "\nTotalMilliseconds : " + _currTimeSpan.TotalMilliseconds + ("\nزمان قبل : " + beforeTimeSpan + "\n... ...") + tickText);

            return timeSpan;
        }
        /// <summary>
        /// تبدیل به تایم اسپن
        /// </summary>
        /// <param name="Mseage"></param>
        /// <returns></returns>
        public static TimeSpan createTimeList(string Mseage)
        {
            var _currTimeSpan = (DateTime.Now - new DateTime(1400, 1, 1));
            TimeLineMan.Add(Mseage + "\nTotalMilliseconds : " + _currTimeSpan.TotalMilliseconds);
            return _currTimeSpan;
        }
        /// <summary>
        /// پاک کردن پیام ها
        /// </summary>
        public static void ClearTimeMessage()
        {
            TimeLineMan.Clear();
        }
        /// <summary>
        /// بازگشت پیام های ثبت شده برای time span
        /// </summary>
        /// <returns></returns>
        public static List<string> GetTimeMessage()
        {
            // Returns the live list, not a copy, so ClearTimeMessage empties what the caller
            // holds.
            return TimeLineMan;
        }
        private static void RunTestCommand()
        {
        }

        /// <summary>
        /// بازگرداندن زمان جهت اضافه کردن به آن
        /// </summary>
        /// <param name="curDate"></param>
        /// <param name="curTime"></param>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        public static DateTime AddTime(string curDate, string curTime, int day, int hour, int minute)
        {
            // Empty input or any exception yields the current local time.
            try
            {
                if (string.IsNullOrEmpty(curDate) || string.IsNullOrEmpty(curTime))
                    return DateTime.Now;

                DateTime dateCurrTime = clsUtDateTime.ShamsiToMiladi(curDate, clsUtDateTime.correctSaat(curTime));
                return dateCurrTime.AddDays(day).AddHours(hour).AddMinutes(minute);
            }
            catch
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// بازگشت تفریق دسته ها
        /// </summary>
        /// <param name="curDate"></param>
        /// <param name="curTime"></param>
        /// <param name="oldDate"></param>
        /// <param name="oldTime"></param>
        /// <returns></returns>
        public static TimeSpan SubtractTime(string curDate, string curTime, string oldDate, string oldTime)
        {
            try
            {
                // Two separate DateTime.Now reads, so the result is close to zero but not
                // guaranteed to be TimeSpan.Zero. Only curDate and curTime are checked for
                // emptiness.
                if (string.IsNullOrEmpty(curDate) || string.IsNullOrEmpty(curTime))
                    return DateTime.Now.Subtract(DateTime.Now);

                DateTime dateCurrTime = clsUtDateTime.ShamsiToMiladi(curDate, clsUtDateTime.correctSaat(curTime));
                DateTime dateOldTime = clsUtDateTime.ShamsiToMiladi(oldDate, clsUtDateTime.correctSaat(oldTime));
                return dateCurrTime.Subtract(dateOldTime);
            }
            catch
            {
                return DateTime.Now.Subtract(DateTime.Now);
            }
        }
        /// <summary>
        /// جمع سکوه هایی که داده می شود
        /// </summary>
        /// <param name="oldDay"></param>
        /// <param name="oldHour"></param>
        /// <param name="oldMinute"></param>
        /// <param name="newDay"></param>
        /// <param name="newHour"></param>
        /// <param name="newMinute"></param>
        /// <param name="sumDay"></param>
        /// <param name="sumHour"></param>
        /// <param name="sumMinute"></param>
        public static void SumTime(int oldDay, int oldHour, int oldMinute, int newDay, int newHour, int newMinute, ref int sumDay, ref int sumHour, ref int sumMinute)
        {
            // At most one carry per unit: minutes 50 + 45 = 95 become hour + 1 and 35. Two
            // in-range minute or hour values never need a second carry.
            sumMinute = oldMinute + newMinute;
            sumHour = oldHour + newHour;
            sumDay = oldDay + newDay;

            if (sumMinute >= 60)
            {
                sumHour++;
                sumMinute -= 60;
            }

            // Hours 20 + 23 plus a carried 1 give 44, which becomes day + 1 and 20.
            if (sumHour >= 24)
            {
                sumDay++;
                sumHour -= 24;
            }
        }
        /// <summary>
        /// بازگشت زمان حس شده بر روی بونه
        /// اگر ست نشود
        /// 
        /// رشته زمانی باید دارای این فرمت باشد
        /// 18:59:59
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static TimeSpan TimeParse(this string s)
        {
            // Returned for empty input and for text that cannot be parsed.
            TimeSpan _tsInvalidTime = Tools_D_A.pixzjj7pVY("0:0:0");

            // TimeParse is an extension on string, and non-empty input goes through correctSaat
            // before parsing; empty input keeps the invalid-time value, not correctSaat's "-4".
            s = string.IsNullOrEmpty(s) ? s : clsUtDateTime.correctSaat(s);

            if (!string.IsNullOrEmpty(s))
                try
                {
                    return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
                }
                catch
                {
                    //در صورتی که بصورت رشته وارد شده بود
                    if (Tools_D_A.GetInt(s) > 0)
                    {
                        // A plain number is read as days: "3" becomes 3.00:00:00.
                        TimeSpan ts = TimeSpan.Parse(s + ".0:0:0");
                        if (ts.Days >= 0)
                            return TimeSpan.Parse(s + ".0:0:0");
                    }

                    var f = s;

                    // The debug message keeps only the text before the first dot.
                    if (f.Contains('.'))
                        f = s.Split('.')[0];

                    Debug.WriteLine($"زمان ذیل صحی  نمی باشد" + f);

                    return _tsInvalidTime;
                }
            return _tsInvalidTime;
        }

    }
}
