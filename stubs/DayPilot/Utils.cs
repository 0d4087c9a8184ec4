// Stand-in for the DayPilot library, written from this project's callers.
using System;
using System.Globalization;

namespace DayPilot.Utils
{
    public static class Week
    {
        // The first day of the week containing date, by the current culture (Monday in en-GB).
        public static DateTime FirstDayOfWeek(DateTime date)
        {
            DayOfWeek first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int back = (7 + (int)date.DayOfWeek - (int)first) % 7;
            return date.Date.AddDays(-back);
        }
    }
}

namespace DayPilot.Web.Ui.Enums
{
    public enum HeightSpecEnum { Full }

    public enum WeekStartsEnum { Monday }
}
