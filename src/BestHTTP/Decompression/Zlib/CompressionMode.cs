namespace BestHTTP.Decompression.Zlib {
    /// <summary>
    /// Indicates whether the DeflateStream will compress or decompress.
    /// </summary>
	public enum CompressionMode
	{
        /// <summary>
        /// Indicates to the DeflateStream that it should compress incoming data.
        /// </summary>
		Compress,
        
        /// <summary>
        /// Indicates to the DeflateStream that it should decompress it's incoming data.
        /// </summary>
		Decompress
	}
}
