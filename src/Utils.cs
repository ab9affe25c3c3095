/*
 * Turns a zero-based day of the year and a year into a DateTime. Leap years are folded onto a
 * 365-day table by handling day 59 as February 29 and shifting later days back one; the day is
 * then made one-based, matched to a month by cumulative totals and reduced to a day of that month.
 */
using System;

namespace FMHTool
{
    public static class Utils
    {
        public static DateTime ParseFMDate(int days, int year)
        {
            //Checks for leap year
            if (DateTime.IsLeapYear(year) == true && days == 59)
                return new DateTime(year, 2, 29);

            // In a leap year, day 60 (March 1) becomes 59 here, so after the increment below it
            // lands on day 60 of the common-year table, March 1.
            if (DateTime.IsLeapYear(year) && days > 59)
                days -= 1;

            int month = 0;
            // Converts to one-based: day 0 becomes 1, January 1.
            days += 1;
            //November - 30 days, 334
            if (days > 334 && days <= 365)
                month = 12;
            //October - 31 days, 304
            if (days > 304 && days <= 334)
                month = 11;
            //September - 30 days, 273
            if (days > 273 && days <= 304)
                month = 10;
            //August - 31 days, 243
            if (days > 243 && days <= 273)
                month = 9;
            //July - 31 days, 212
            if (days > 212 && days <= 243)
                month = 8;
            //June - 30 days, 181
            if (days > 181 && days <= 212)
                month = 7;
            //May - 31 days, 151
            if (days > 151 && days <= 181)
                month = 6;
            //April - 30 days, 120
            if (days > 120 && days <= 151)
                month = 5;
            //March - 31 days, 90
            if (days > 90 && days <= 120)
                month = 4;
            //February - 28 days, 59
            if (days > 59 && days <= 90)
                month = 3;
            //January - 31 days, 31
            if (days > 31 && days <= 59)
                month = 2;
            //January - 31 days
            if (days <= 31)
                month = 1;

            // Stays the default 0001-01-01 when month is 0, which happens when the one-based day
            // exceeds 365.
            DateTime date = new DateTime();
            switch (month)
            {
                case 1:
                    // A negative input reaches month 1 with a day below 1, which makes the
                    // DateTime constructor throw.
                    date = new DateTime(year, month, days);
                    break;
                case 2:
                    // Each case subtracts the days in earlier months; for example one-based day 45
                    // falls in February and gives 45 - 31 = February 14.
                    date = new DateTime(year, month, (days - 31));
                    break;
                case 3:
                    date = new DateTime(year, month, (days - 59));
                    break;
                case 4:
                    date = new DateTime(year, month, (days - 90));
                    break;
                case 5:
                    date = new DateTime(year, month, (days - 120));
                    break;
                case 6:
                    date = new DateTime(year, month, (days - 151));
                    break;
                case 7:
                    date = new DateTime(year, month, (days - 181));
                    break;
                case 8:
                    date = new DateTime(year, month, (days - 212));
                    break;
                case 9:
                    date = new DateTime(year, month, (days - 243));
                    break;
                case 10:
                    date = new DateTime(year, month, (days - 273));
                    break;
                case 11:
                    date = new DateTime(year, month, (days - 304));
                    break;
                case 12:
                    date = new DateTime(year, month, (days - 334));
                    break;
            }

            return date;
        }
    }
}
