namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Success codes that callers compare against the result field of replies; every result enum
    /// of the protocol has its success member at zero.
    /// </summary>
    public static class ErrorCode
    {
        public const int ERR_SUCCEED = 0;
        public const int SUCCESS = 0;
    }
}
