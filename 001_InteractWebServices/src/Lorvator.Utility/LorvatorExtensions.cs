using System;
using System.Globalization;

namespace Lorvator.Utility.LorvatorExtensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The short date as written in US English, e.g. 3/7/2014, whatever the current culture.
        /// </summary>
        public static string ToShortDateUSEnglishString(this DateTime date)
        {
            return date.ToString("d", CultureInfo.GetCultureInfo("en-US"));
        }
    }
}
