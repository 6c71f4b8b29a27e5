/*
 * Holds a DateTime built by adding a count of seconds to the Unix epoch converted to local time.
 */
using System;

public class MyDateTime {

    public DateTime time;


    /// <summary>
    /// 按秒数计算一个日期
    /// </summary>
    public MyDateTime(int seconds) {
        DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        time = dt.AddSeconds(seconds);
        DateTime.SpecifyKind(time, DateTimeKind.Unspecified);

    }


}
