namespace ProtoBuf
{
    /// <summary>
    /// Indicates the encoding used to represent length-prefixed data
    /// (such as Protocol Buffers data)
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// No length prefix; the data extends to the end of the available bytes
        /// </summary>
        None = 0,
        /// <summary>
        /// Google's "Base 128" encoding: 7 bits per byte with a continuation bit; 300 becomes [172,2]
        /// </summary>
        Base128 = 1,
        /// <summary>
        /// Fixed-length 32-bit integer, little-endian; 300 becomes [44,1,0,0]
        /// </summary>
        Fixed32 = 2,
        /// <summary>
        /// Fixed-length 32-bit integer, big-endian; 300 becomes [0,0,1,44]
        /// </summary>
        Fixed32BigEndian = 3
    }
}
