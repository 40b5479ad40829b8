/*
 * Reads and sets the system clock in UTC through a SystemTime struct that the Win32 GetSystemTime
 * and SetSystemTime calls fill or read. When ApplicationPath reports Linux, it reads
 * DateTime.UtcNow instead. The formatted helpers build a date or time string from separate
 * GetSystemTime calls and parse it back with Convert.ToDateTime under the current culture.
 * UnixTimeStamp counts whole seconds since the Unix epoch from the UTC clock.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalleDor
{
    public class GetAndSetSystemTime
    {
        /// <summary>
        /// Field order and the ushort width follow the Win32 SYSTEMTIME layout, which the two
        /// imports pass by reference.
        /// </summary>
        public struct SystemTime
        {
            public ushort Year;
            public ushort Month;
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Millisecond;
        }
        [DllImport("kernel32.dll", EntryPoint = "GetSystemTime", SetLastError = true)]
        public static extern void Win32GetSystemTime(ref SystemTime sysTime);

        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
        public static extern bool Win32SetSystemTime(ref SystemTime sysTime);

        /// <summary>
        /// Copies only the date and clock fields, so DayOfWeek and Millisecond are zero in the
        /// value handed to Win32, which reads it as UTC.
        /// </summary>
        public static void SetSystemTime(SystemTime st)
        {
            SystemTime updatedTime = new SystemTime();

            updatedTime.Year = st.Year;
            updatedTime.Month = st.Month;
            updatedTime.Day = st.Day;
            updatedTime.Hour = st.Hour;
            updatedTime.Minute = st.Minute;
            updatedTime.Second = st.Second;

            Win32SetSystemTime(ref updatedTime);
        }

        public static SystemTime GetSystemTime()
        {
            SystemTime updatedTime = new SystemTime();
            // On Linux the Win32 call is not used, and DayOfWeek and Millisecond are left zero.
            if (ApplicationPath.IsLinux)
            {
                DateTime n = DateTime.UtcNow;
                updatedTime.Year = (ushort)n.Year; updatedTime.Month = (ushort)n.Month; updatedTime.Day = (ushort)n.Day;
                updatedTime.Hour = (ushort)n.Hour; updatedTime.Minute = (ushort)n.Minute; updatedTime.Second = (ushort)n.Second;
            }
            else Win32GetSystemTime(ref updatedTime);
            return updatedTime;
        }

        // Returns a system time formatted as e.g. 1/12/2016
        public static DateTime GetCurrentSystemDateFormatted()
        {
            // For year 2016, month 1 and day 12 the text is 2016/1/12, which Convert.ToDateTime
            // parses with the current culture into midnight of that day.
            DateTime dtime =
                Convert.ToDateTime(GetSystemTime().Year + "/" + GetSystemTime().Month + "/" +
                GetSystemTime().Day);
            return dtime;
        }

        // Returns a system time formatted as e.g. 6:04:02
        public static DateTime GetCurrentSystemTimeFormatted()
        {
            // The text has no zero padding (6:4:2 for 06:04:02), and Convert.ToDateTime gives a
            // time-only string the current date.
            DateTime dtime =
                Convert.ToDateTime(GetSystemTime().Hour +
                ":" + GetSystemTime().Minute + ":" + GetSystemTime().Second);
            return dtime;
        }

        // Returns a system time e.g. 1/12/2016 6:04:02
        public static DateTime GetCurrentSystemDateAndTimeFormatted()
        {
            DateTime dtime =
                Convert.ToDateTime(GetSystemTime().Year + "/" + GetSystemTime().Month + "/" + GetSystemTime().Day + " " + GetSystemTime().Hour + ":" + GetSystemTime().Minute + ":" + GetSystemTime().Second);
            return dtime;
        }

        public static int UnixTimeStamp()
        {
            try
            {
                DateTime currentTime = System.DateTime.UtcNow;
                // Rebuilding the DateTime from its whole fields drops the fractional second before
                // the epoch is subtracted; the difference is cast to int seconds, and any
                // exception returns -1.
                int unixTime = (int)((new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, currentTime.Hour, currentTime.Minute, currentTime.Second) - new DateTime(1970, 1, 1)).TotalSeconds);
                return unixTime;
            }
            catch
            {
                return -1;
            }
        }
    }
}
