/// <summary>
/// Success codes that callers compare against the result field of replies. Every result enum of
/// the protocol has its success member at zero, so one zero constant serves them all.
/// </summary>
public static class ResultType
{
    public const int RESULT_SUCCESS = 0;
    public const int OkRt = 0;
}
