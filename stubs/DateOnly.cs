// Stand-in for System.DateOnly, which net48 lacks: only the members that the program and its
// data layer call.
using System.Globalization;

namespace System
{
    public struct DateOnly
    {
        private readonly DateTime _date;

        private DateOnly(DateTime date)
        {
            _date = date.Date;
        }

        public int Year => _date.Year;
        public int Month => _date.Month;
        public int Day => _date.Day;

        public static DateOnly FromDateTime(DateTime dateTime)
        {
            return new DateOnly(dateTime);
        }

        public static bool TryParseExact(string s, string[] formats, IFormatProvider provider, DateTimeStyles style, out DateOnly result)
        {
            bool parsed = DateTime.TryParseExact(s, formats, provider, style, out DateTime date);
            result = new DateOnly(date);
            return parsed;
        }

        /// <summary>
        /// Time specifiers in the format are taken from midnight here, whereas System.DateOnly
        /// throws FormatException for them.
        /// </summary>
        public string ToString(string format)
        {
            return _date.ToString(format);
        }

        public override string ToString()
        {
            return _date.ToString("d");
        }
    }
}
