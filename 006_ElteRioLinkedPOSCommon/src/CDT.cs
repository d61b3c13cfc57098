/*
 * Returns the current local time, passes a date through unchanged and turns a 12-hour clock string
 * into a 24-hour hour. Both date methods read the license edition from CLicenseInfo.INSTANCE
 * before returning.
 */
namespace ElteRio.LinkedPOS.Common
{
    using System;

    public static class CDT
    {
        /// <summary>
        /// Returns local time from DateTime.Now, not UTC.
        /// </summary>
        public static DateTime GetCurrentDateTime()
        {
            var edition = CLicenseInfo.INSTANCE.Edition;
            return DateTime.Now;
        }

        /// <summary>
        /// Extension method that returns its argument as given, with no time zone or Kind
        /// conversion.
        /// </summary>
        public static DateTime GetDateTime(this DateTime _DateTime)
        {
            var edition = CLicenseInfo.INSTANCE.Edition;
            return _DateTime;
        }

        /// <summary>
        /// Returns the hour on a 24-hour clock, or -1 when the text cannot be read. "3:15 PM" gives
        /// 15, "12:30 PM" gives 12, and "12:30 AM" gives 0. The
        /// minutes are never read.
        /// </summary>
        public static int ParseTime(string _TimeString)
        {
            if (!string.IsNullOrWhiteSpace(_TimeString))
            {
                // Splits on single spaces only, so "3:15PM" gives one part and returns -1, while
                // "3:15  PM" leaves an empty second part and returns 3.
                string[] timeParts = _TimeString.Split(new [] { ' ' });
                if (timeParts != null && timeParts.Length >= 2)
                {
                    string[] hourMinute = timeParts[0].Split(new [] { ':' });
                    if (hourMinute != null && hourMinute.Length >= 2)
                    {
                        int hour = 0;
                        // Hours outside 1 to 12 are rejected, so "0:30 AM" and "13:00 PM" both
                        // return -1.
                        if (int.TryParse(hourMinute[0].Trim(), out hour) && hour > 0 && hour <= 12)
                        {
                            var tempTime = (timeParts[1].Trim());
                            // The match is exact and case-sensitive, so "3:15 pm" keeps hour 3.
                            if (tempTime == "PM" && hour < 12)
                            {
                                hour += 12;
                            }
                            else if (tempTime == "AM" && hour == 12)
                            {
                                hour = 0;
                            }

                            if (hour >= 0 && hour < 24)
                            {
                                return hour;
                            }
                        }
                    }
                }
            }

            return -1;
        }
    }
}
