// Stand-in for vp_Timer: vp_TimeUtility.TimeToString, seconds written as two-digit units joined by a delimiter.
using System.Collections.Generic;

public static class vp_TimeUtility
{
    /// <summary>Example: 3725 s with hours, minutes and seconds gives "01:02:05"; without hours "02:05".</summary>
    public static string TimeToString(float seconds, bool showHours, bool showMinutes, bool showSeconds,
        bool showTenths, bool showHundredths, bool showMilliseconds, char delimiter = ':')
    {
        if (seconds < 0f) seconds = 0f;
        int whole = (int)seconds;
        var parts = new List<string>();
        if (showHours) parts.Add((whole / 3600).ToString("00"));
        if (showMinutes) parts.Add((whole / 60 % 60).ToString("00"));
        if (showSeconds) parts.Add((whole % 60).ToString("00"));
        int ms = (int)((seconds - whole) * 1000f);
        if (showTenths) parts.Add((ms / 100).ToString("0"));
        if (showHundredths) parts.Add((ms / 10).ToString("00"));
        if (showMilliseconds) parts.Add(ms.ToString("000"));
        return string.Join(delimiter.ToString(), parts);
    }
}
