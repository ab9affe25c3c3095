/*
 * Holds a day number and a year, each a 16-bit value.
 */
namespace FMHTool
{
    public class FMHDate
    {
        public short Day;
        public short Year;

        public FMHDate(short day, short year)
        {
            Day = day;
            Year = year;
        }
    }
}
