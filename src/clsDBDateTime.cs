/*
 * Supplies the current date and time to callers. Most values come from the local clock;
 * GetServerDate(DBContext) instead runs a CurrentDateTime() query through the context. Date
 * strings are built and checked by clsUtDateTime helpers, so their formats follow those helpers'
 * rules.
 */
using System;
using System.Globalization;
using System.Linq;
using static AssistantTax.clsUtDateTime;
using AssistantTax.F_DBContext;

namespace AssistantTax
{
    public static class clsDBDateTime
    {
        /// <summary>
        /// بازگشت تاریخ و زمان سرور بانک اطلاعاتی
        /// </summary>
        /// <param name="CalendarType"></param>
        /// <param name="ServerDate"></param>
        /// <returns></returns>
        public static string pjts(EnCalendarType CalendarType, Boolean ServerDate = true)
        {
            DateTime _currDate = DateTime.Now;
            // Throws if isCorrectDate rejects this formatted string for CalendarType.
            string _currPersianDate = GetPersianDate(CalendarType, _currDate);

            if (!clsUtDateTime.isCorrectDate(CalendarType, _currPersianDate))
                throw new Exception($"طول رشته تاریخ اشتباه ری8ست{ "Date" } می باشد");

            string result = "";

            // The two checks are opposites, so exactly one branch sets the result. With ServerDate
            // false the method returns the clock time with unpadded parts, so 09:05 reads "9:5".
            if (!ServerDate)
                result = string.Concat("\n زمان سرور : ", _currDate.Hour, ":", _currDate.Minute);

            if (ServerDate)
                result = _currPersianDate;

            return result;
        }
        /// <summary>
        /// بازگشت تاریخ و زمان سرور بانک اطلاعاتی
        /// </summary>
        /// <param name="_context"></param>
        /// <returns></returns>
        public static DateTime GetServerDate(DBContext _context)
        {
            // CurrentDateTime() yields a date-time. When the query yields no row, FirstOrDefault
            // returns DateTime.MinValue instead of throwing.
            return _context._objectContext.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().FirstOrDefault();
        }
        public static DateTime GetServerDate()
        {
            return DateTime.Now;
        }
        public static DateTime GetServerDateDifTime(string time)
        {
            DateTime datetime = DateTime.Now;
            DateTime timeTSPAN = DateTime.Now;

            // The format has no date part, so a successful parse keeps today's date and uses the
            // given time. Any string that does not match, including null, returns DateTime.Now.
            if (DateTime.TryParseExact(time, new[] { "H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out timeTSPAN))
                return timeTSPAN;
            return datetime;
        }
        public static string GetServerTime(bool full = false)
        {
            return DateTime.Now.ToString(!full ? "HH:mm" : "HH:mm:ss");
        }

        public static int GetCurrYar(EnCalendarType CalendarType)
        {
            // Convert.ToString gives a culture-dependent Gregorian string. correctDate cleans it
            // and falls back to today's date for CalendarType when it is not a correct date.
            // GetYar then reads the first four characters.
            return AssistantTax.clsUtDateTime.GetYar(AssistantTax.clsUtDateTime.correctDate(CalendarType, Convert.ToString(DateTime.Now)));
        }
        public static int GetCurrMonth(EnCalendarType CalendarType)
        {
            return AssistantTax.clsUtDateTime.GetMonth(AssistantTax.clsUtDateTime.correctDate(CalendarType, Convert.ToString(DateTime.Now)));
        }
    }
}
